/*
 * Drives the running app with Screen commands as a user would type them (routes, button texts and
 * "N=text" entries), then uses Until to wait for the page in view to change, because a command
 * returns before its asynchronous navigation ends. All the tests share the Head, so most first
 * navigate to a known root with "//" instead of relying on where the previous test left the Shell.
 */
using System.Linq;
using Renlelor;
using Renlelor.Services;
using Renlelor.Views;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Terminal;
using Xunit;
using static Head;

[Collection("head")]
public class JobTests
{
    readonly Head head;

    public JobTests(Head head) => this.head = head;

    static string Label(Page page, string name) => page.FindByName<Label>(name).Text;

    [Fact]
    public void Start_OpensOnLoginAndRunsTheService()
    {
        Assert.IsType<AppShell>(Application.Current.MainPage);
        // FirstPage was read right after LoadApplication, so this holds even after other tests
        // have navigated.
        Assert.IsType<LoginPage>(head.FirstPage);
        // The service runs again within its ten seconds, with no test calling it.
        var mark = Printed.ToString().Length;
        // The mark limits the search to output printed after this point, so an earlier run's
        // message cannot satisfy it.
        Until(() => Printed.ToString().Substring(mark).Contains("VERIFICANDO CONFIRMAÇÃO OPERADORA"), 12);
    }

    [Fact]
    public void Login_TakesTheUserToTheFirstFlyoutPage()
    {
        Screen.Command("//LoginPage");
        Until(() => Screen.Page is LoginPage);
        Screen.Command("Login");
        Until(() => Screen.Page is DadosAmbulancia);
    }

    [Fact]
    public void Aviso_ShowsTheDeviceIdAndMarksTheScreenBlocked()
    {
        AlertArguments alert = null;
        // Subscribes beside the head's printing subscriber, so the alert is both printed and
        // captured; the subscription is removed right after, so later alerts do not write to this
        // test's variable.
        MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (page, args) => alert = args);
        Screen.Command("//Pagina1");
        Screen.Command("Aviso");
        Until(() => Screen.Page is Aviso);
        Assert.Equal("BLOQUEIO", Globais.tela);
        Screen.Command("MOSTRAR IMEI");
        Until(() => alert != null);
        MessagingCenter.Unsubscribe<Page, AlertArguments>(this, Page.AlertSignalName);
        Assert.Equal(("NUMERO DO DISPOSITIVO", "tablet-01"), (alert.Title, alert.Message));
    }

    [Fact]
    public void DadosAmbulancia_ShowsTheDeviceAndCallAfterTheTick()
    {
        Globais.placa = "ABC-1234";
        Globais.origemAtual = "Rua A";
        Globais.idatendimento = "101";
        Screen.Command("//DadosAmbulancia");
        // Waits up to 15 seconds for all four labels together, so the test also passes on a page
        // that fills them in later.
        Until(() => Screen.Page is DadosAmbulancia page && (Label(page, "imei"), Label(page, "placa"),
            Label(page, "origem"), Label(page, "idatendimento")) == ("tablet-01", "ABC-1234", "Rua A", "101"), 15);
    }

    [Fact]
    public void NewItemPage_SaveStoresTheItemAndCancelStoresNothing()
    {
        Screen.Command("//Pagina1");
        // Cancel runs first, so the last item checked below is the one that Save added in the
        // second pass.
        foreach (var (button, stored) in new[] { ("Cancel", 0), ("Save", 1) })
        {
            var count = ItemStore.Items.Count;
            Screen.Command("NewItemPage");
            Until(() => Screen.Page is NewItemPage);
            Screen.Command("1=Oxigenio");
            Screen.Command("2=Trocar o cilindro");
            Screen.Command(button);
            Until(() => Screen.Page is Pagina1);
            // Compares with the count taken before each pass, because ItemStore keeps items from
            // earlier tests.
            Assert.Equal(count + stored, ItemStore.Items.Count);
        }
        var item = ItemStore.Items.Last();
        Assert.Equal(("Oxigenio", "Trocar o cilindro"), (item.Text, item.Description));
        Assert.NotEmpty(item.Id);
    }

    [Theory]
    [InlineData("NenhumAgendamento")]
    [InlineData("NenhumaCorrida")]
    public void Notices_ShowModallyAndVoltarClosesThem(string notice)
    {
        Screen.Command("//Pagina1");
        Screen.Command(notice);
        // A modal stack count of 1 confirms that the notice opened modally rather than being
        // pushed onto the Shell's stack.
        Until(() => Screen.Page.GetType().Name == notice && Shell.Current.Navigation.ModalStack.Count == 1);
        Screen.Command("VOLTAR");
        Until(() => Screen.Page is Pagina1 && Shell.Current.Navigation.ModalStack.Count == 0);
    }

    [Fact]
    public void PageTeste_CountsAppearancesAndShowsAFreshCopy()
    {
        Screen.Command("//PageTeste");
        Until(() => Screen.Page is PageTeste);
        var first = Screen.Page;
        var count = int.Parse(Label(first, "texto"));
        Screen.Command("proxima pagina");
        // copy != first proves that a new instance replaced the page, rather than the same one
        // appearing again.
        Until(() => Screen.Page is PageTeste copy && copy != first);
        Assert.True(int.Parse(Label(Screen.Page, "texto")) > count);
    }

    [Fact]
    public void PedidoAceito_VisualizarAtendimentoLeavesCorridaAtualInView()
    {
        Globais.origem = "Av. Paulista, 1000";
        Globais.destino = "Hospital das Clinicas";
        Screen.Command("//Pagina1");
        Screen.Command("PedidoAceito");
        Until(() => Screen.Page is PedidoAceito);
        Screen.Command("Visualizar Atendimento");
        // An empty modal stack confirms that no modal page is left over CorridaAtual.
        Until(() => Screen.Page is CorridaAtual && Shell.Current.Navigation.ModalStack.Count == 0);
        Assert.Equal(("Av. Paulista, 1000", "Hospital das Clinicas"), (Label(Screen.Page, "origem"), Label(Screen.Page, "destino")));
    }

    [Fact]
    public void PedidoRecusado_MarksTheScreenRefused()
    {
        Screen.Command("//Pagina1");
        Screen.Command("PedidoRecusado");
        Until(() => Screen.Page is PedidoRecusado);
        Assert.Equal("RECUSADO", Globais.tela);
    }

    [Theory]
    [InlineData("ComunicaoEmpresa", "AQUI TODOS OS DADOS DO ATENDIMENTO - EM PRODUÇÃO")]
    [InlineData("Configuracoes", "Configuracoes")]
    [InlineData("Pagina1", "Welcome to Xamarin.Forms!")]
    public void FlyoutPages_OpenWithTheirText(string route, string text)
    {
        Screen.Command("//" + route);
        Until(() => Screen.Page.GetType().Name == route && Screen.Text.Contains(text));
    }
}
