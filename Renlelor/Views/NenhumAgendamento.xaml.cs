/*
 * Shell page that shows itself as an animated modal with its navigation bar hidden, and whose
 * handler pops the top modal page from the main page's navigation stack to close it.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Renlelor.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NenhumAgendamento : ContentPage
    {
        public NenhumAgendamento()
        {
            InitializeComponent();
            // Shell reads these attached properties when navigating to the page, so Shell
            // navigation presents it modally.
            Shell.SetPresentationMode(this, PresentationMode.ModalAnimated);
            Shell.SetNavBarIsVisible(this, false);
        }
        private async void TesteNavegacao(object sender, System.EventArgs e)
        {
            // Shown modally, so this closes it.
            await App.Current.MainPage.Navigation.PopModalAsync();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
        }
    }
}
