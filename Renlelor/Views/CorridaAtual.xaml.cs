/*
 * Shows the current call: each time the page appears, it copies the message, origin and
 * destination from Globais into its labels, so a change shows on the next appearance.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Renlelor.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CorridaAtual : ContentPage
    {
        public CorridaAtual()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // The call that AguardaConfirmacaoService stored last.
            mensagem.Text = Globais.mensagem;
            origem.Text = Globais.origem;
            destino.Text = Globais.destino;
        }
    }
}
