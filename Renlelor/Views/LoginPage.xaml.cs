/*
 * Login page code-behind that loads the compiled XAML, then sets a view model.
 */
using Renlelor.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Renlelor.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoginPage : ContentPage
    {
        public LoginPage()
        {
            InitializeComponent();

            // Each new page instance gets its own view model.
            BindingContext = new LoginViewModel();

        }
    }
}
