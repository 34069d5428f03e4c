/*
 * Code-behind for a Xamarin.Forms page whose content comes entirely from its compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Renlelor.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ComunicaoEmpresa : ContentPage
    {
        public ComunicaoEmpresa()
        {
            // Builds the controls declared in the XAML.
            InitializeComponent();
        }
    }
}
