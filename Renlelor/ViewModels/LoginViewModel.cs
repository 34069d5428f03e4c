using Renlelor.Views;
using Xamarin.Forms;

namespace Renlelor.ViewModels
{
    public class LoginViewModel
    {
        public Command LoginCommand { get; }

        public LoginViewModel()
        {
            // "//" makes the first flyout page the root, in place of the login screen.
            LoginCommand = new Command(async () => await Shell.Current.GoToAsync("//" + nameof(DadosAmbulancia)));
        }
    }
}
