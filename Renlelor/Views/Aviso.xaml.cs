/*
 * Xamarin.Forms page that marks the shared Globais.tela value as "BLOQUEIO" when it is built and
 * each time it appears; its button shows the device identifier in an alert.
 */
using System;

using Plugin.DeviceInfo;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Renlelor.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Aviso : ContentPage
    {
        public Aviso()
        {
            InitializeComponent();
            Globais.tela = "BLOQUEIO";
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Repeated here because the constructor runs once, but the page may appear many times.
            Globais.tela = "BLOQUEIO";
        }
        async void Button_OnClicked(object sender, EventArgs e)
        {
            // EnviaMsg is async void, so this handler returns before the alert is dismissed.
            EnviaMsg();
        }

        private async void MensagemTela()
        {
            await DisplayAlert(Globais.tela, "", "ok");
        }

        public async void EnviaMsg()
        {
            // The identifier from Plugin.DeviceInfo becomes the alert's message text.
            var result = CrossDeviceInfo.Current.Id;
            await DisplayAlert("NUMERO DO DISPOSITIVO", result, "Ok");
        }
    }
}
