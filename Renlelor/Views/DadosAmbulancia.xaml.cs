using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Plugin.DeviceInfo;

namespace Renlelor.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DadosAmbulancia : ContentPage
    {
        // The timer of the current appearance; the timers of earlier appearances stop at their next tick.
        object timerAtual;

        public DadosAmbulancia()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            //crossdeviceinfo retornar dados de imei atual do tablet
            var imeiGet = CrossDeviceInfo.Current.Id;

            Globais.tela = "DADOS AMBULANCIA";
            // The first tick comes only after ten seconds, so the labels stay blank until then.
            var timer = timerAtual = new object();
            Device.StartTimer(new TimeSpan(0, 0, 10), () =>
            { if (timer != timerAtual) return false;
              Device.BeginInvokeOnMainThread(() =>
            { 
                  // Label updates go through BeginInvokeOnMainThread because the controls belong
                  // to the UI thread.
                  imei.Text = imeiGet.ToString(); //IMEI ATUAL DO TABLET
                  placa.Text = Globais.placa; //PLACA ATUAL DA AMBULANCIA
                  status.Text = Globais.statusambulancia; //STATUS ATUAL DA AMBULANCIA
                  empresanome.Text = Globais.empresanome; //EMPRESA NOME
                  origem.Text = Globais.origemAtual; //ORIGEM DA CHAMADA ATUAL
                  destino.Text = Globais.destinoAtual; //DESTINO DA CHAMADA ATUAL
                  idatendimento.Text = Globais.idatendimento; //CODIGO DO ATENDIMENTO ATUAL
            });
            // Returning true keeps the timer firing every ten seconds while the page is in view.
            return true;
            });
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            timerAtual = null;
        }
    }
}
