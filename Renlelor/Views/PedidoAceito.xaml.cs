using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Renlelor.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PedidoAceito : ContentPage
    {
        public PedidoAceito()
        {
          
            InitializeComponent();
            // Opened as a modal without animation or nav bar, so it closes via PopModalAsync.
            Shell.SetPresentationMode(this, PresentationMode.ModalNotAnimated);
            Shell.SetNavBarIsVisible(this, false);
        }
       
        async void VizualizarAtendimento(System.Object sender, System.EventArgs e)
        {
            // This modal is closed before the job page is pushed: pushed over it, Shell would
            // stack the page as a modal too, and closing this modal would take it away again.
            await Navigation.PopModalAsync();
            await Shell.Current.Navigation.PushAsync(new Views.CorridaAtual());
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            try
            {
              // Leaving also takes this notice off the stack, and no other page; any exception here is discarded.
              Navigation.RemovePage(this);
            }
            catch (Exception)
            {
            }
            
        }
    }
}
