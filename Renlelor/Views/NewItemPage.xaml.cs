/*
 * Page whose XAML bindings resolve against a new NewItemViewModel, created each time the page is
 * constructed.
 */
using Xamarin.Forms;
using Renlelor.Models;
using Renlelor.ViewModels;

namespace Renlelor.Views
{
    public partial class NewItemPage : ContentPage
    {
        public Item Item { get; set; }

        public NewItemPage()
        {
            InitializeComponent();

            BindingContext = new NewItemViewModel();
        }
    }
}
