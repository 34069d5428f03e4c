/*
 * Displays a shared appearance count; its button returns navigation to the root page, then pushes
 * a new copy of this page.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Renlelor.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PageTeste : ContentPage
    {
        public PageTeste()
        {

            InitializeComponent();
        }

        async void testeBnt(System.Object sender, System.EventArgs e)
        {
            await Navigation.PopToRootAsync();
            Navigation.PushAsync(new PageTeste());
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // The counter lives in Globais, so it keeps rising across copies and each return to
            // this page.
            Globais.idtest++;
            texto.Text = Globais.idtest.ToString();
        }
    }
}
