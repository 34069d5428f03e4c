/*
 * Code-behind for a Xamarin.Forms page with no logic beyond loading its compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Renlelor.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Configuracoes : ContentPage
    {
        public Configuracoes()
        {
            // Named XAML elements exist only after this call.
            InitializeComponent();
        }
    }
}
