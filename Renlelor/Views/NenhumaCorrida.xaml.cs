/*
 * Shell page shown as an animated modal without a navigation bar, which its event handler
 * dismisses by popping the modal stack.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Renlelor.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NenhumaCorrida : ContentPage
    {
        public NenhumaCorrida()
        {
            InitializeComponent();
            // Set in the constructor so Shell sees it when navigating here.
            Shell.SetPresentationMode(this, PresentationMode.ModalAnimated);
            Shell.SetNavBarIsVisible(this, false);
        }

        private async void TesteNavegacao(object sender, EventArgs e)
        {
            // Pops whichever modal page is on top.
            await App.Current.MainPage.Navigation.PopModalAsync();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

        }
    }
}
