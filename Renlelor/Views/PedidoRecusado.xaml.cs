/*
 * Page shown with animated Shell presentation; constructing it, before it is shown, sets the
 * shared Globais.tela value to "RECUSADO".
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Renlelor.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PedidoRecusado : ContentPage
    {
        public PedidoRecusado()
        {
            InitializeComponent();
            Shell.SetPresentationMode(this, PresentationMode.Animated);
            Globais.tela = "RECUSADO";
        }
    }
}
