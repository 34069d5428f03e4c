/*
 * Sets an AppShell as the main page when the app is built; only once the app starts does it
 * register the confirmation-polling service with the background aggregator and start it.
 */
using Matcha.BackgroundService;
using Renlelor.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Renlelor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class App : Application
    {
        public App()
        {
            InitializeComponent();

            MainPage = new AppShell();
        }

        protected override void OnStart()
        {
            // Checks every ten seconds for the operator's confirmation messages.
            BackgroundAggregatorService.Add(() => new AguardaConfirmacaoService(10));
            BackgroundAggregatorService.StartBackgroundService();
        }
    }
}
