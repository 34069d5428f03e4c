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
            Shell.SetPresentationMode(this, PresentationMode.Animated);
            // With the nav bar hidden, the VOLTAR button is the on-screen way back.
            Shell.SetNavBarIsVisible(this, false);
        }
        private async void TesteNavegacao(object sender, System.EventArgs e)
        {
            // Pops whatever modal is on top of the main page's stack, which is this page only if
            // it was pushed modally.
            await App.Current.MainPage.Navigation.PopModalAsync();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
        }
    }
}
