/*
 * Builds the Shell from its XAML and registers routes for pages that are opened by navigation
 * rather than through the Shell's own items, so GoToAsync with the page's class name opens it.
 */
using Renlelor.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Renlelor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AppShell : Shell
    {
        public AppShell()
        {
            InitializeComponent();
            // Pages opened by navigation; each one's Shell.PresentationMode decides whether it is modal.
            Routing.RegisterRoute(nameof(Aviso), typeof(Aviso));
            // Routes come from nameof, so renaming a page class renames its route too; callers
            // that pass the name as a plain string, as the tests do, must change with it.
            Routing.RegisterRoute(nameof(NewItemPage), typeof(NewItemPage));
            Routing.RegisterRoute(nameof(NenhumAgendamento), typeof(NenhumAgendamento));
            Routing.RegisterRoute(nameof(NenhumaCorrida), typeof(NenhumaCorrida));
            Routing.RegisterRoute(nameof(PedidoAceito), typeof(PedidoAceito));
            Routing.RegisterRoute(nameof(PedidoRecusado), typeof(PedidoRecusado));
            Routing.RegisterRoute(nameof(CorridaAtual), typeof(CorridaAtual));
        }
    }
}
