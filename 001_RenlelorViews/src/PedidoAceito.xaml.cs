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
            // The job page is pushed before this modal is popped.
            await Navigation.PushAsync(new Views.CorridaAtual());
            await Navigation.PopModalAsync();
        }

        protected async override void OnDisappearing()
        {
            base.OnDisappearing();

            try
            {
              // Leaving also pops one page; any exception here is discarded.
              await  Navigation.PopAsync();
            }
            catch (Exception)
            {
            }
            
        }
    }
}
