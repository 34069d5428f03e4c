/*
 * Tests the app's two API calls against the server that Head starts: the schedule fetch in
 * DadosAtendimento and the message fetch in AguardaConfirmacaoService, each once with data and
 * once with the proxy pointed at a closed port. The failure cases search only the console output
 * printed after a saved mark, because Printed builds up across every test, and they restore the
 * proxy in finally so later tests still reach the server.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Renlelor;
using Renlelor.Models;
using Renlelor.Services;
using Renlelor.Views;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Terminal;
using Xunit;
using static Head;

/// <summary>
/// Shares one Head with JobTests; xUnit runs the tests of one collection one at a time, which these
/// need because they share Globais, the Shell and the proxy.
/// </summary>
[Collection("head")]
public class ApiTests
{
    // DadosAtendimento fetches when it is made, so each case shows a new one on the Shell.
    static DadosAtendimento ShowDadosAtendimento()
    {
        // Resets the Shell to the Pagina1 root so the push below lands on a known stack.
        Screen.Command("//Pagina1");
        DadosAtendimento page = null;
        // The push goes through the main thread, where the head runs all page code; page is
        // assigned inside the lambda so the wait below can compare against it.
        Device.BeginInvokeOnMainThread(() => Shell.Current.Navigation.PushAsync(page = new DadosAtendimento()));
        Until(() => Screen.Page == page);
        return page;
    }

    [Fact]
    public void DadosAtendimento_ShowsOneCardPerRecordOfTheCall()
    {
        Globais.idatendimento = "101";
        var list = ShowDadosAtendimento().FindByName<CollectionView>("lstAgenda");
        Until(() => list.ItemsSource != null);
        var cards = ((IEnumerable<Agendamentos>)list.ItemsSource).ToList();
        Assert.Equal(new[] { "REMOCAO", "RETORNO" }, cards.Select(card => card.ocorrencia));
        Assert.Equal(("Maria da Silva", "Rua das Flores, 120", "Hospital Santa Casa", "2026-12-13 08:30", "EM ANDAMENTO"),
            (cards[0].paciente, cards[0].origem, cards[0].destino, cards[0].inicio, cards[0].status));
    }

    [Fact]
    public void DadosAtendimento_WithNoServerLogsTheErrorAndShowsNoCards()
    {
        Globais.idatendimento = "101";
        var mark = Printed.ToString().Length;
        var address = Proxy.Address;
        Proxy.Address = Closed;
        try
        {
            var page = ShowDadosAtendimento();
            Until(() => Printed.ToString().Substring(mark).Contains("Erro ao buscar agendamento"));
            Assert.Null(page.FindByName<CollectionView>("lstAgenda").ItemsSource);
        }
        finally { Proxy.Address = address; }
    }

    [Fact]
    public async Task AguardaConfirmacaoService_StoresTheLastMessageOfTheDevice()
    {
        // Cleared first, so the assertions can only pass if this call stored the values.
        Globais.mensagem = Globais.origem = Globais.destino = null;
        Assert.True(await new AguardaConfirmacaoService(10).StartJob());
        Assert.Equal(("Atendimento confirmado", "Av. Paulista, 1000", "Hospital das Clinicas", "1", "8"),
            (Globais.mensagem, Globais.origem, Globais.destino, Globais.aceiteoperadora, Globais.idmensagem));
        Assert.Equal(("-23.5614", "-46.6559", "-23.5577", "-46.6690"), (Globais.origemlat, Globais.origemlng, Globais.destinolat, Globais.destinolng));
    }

    [Fact]
    public async Task AguardaConfirmacaoService_WithNoServerLogsTheErrorAndGoesOn()
    {
        var mark = Printed.ToString().Length;
        var address = Proxy.Address;
        Proxy.Address = Closed;
        try { Assert.True(await new AguardaConfirmacaoService(10).StartJob()); }
        finally { Proxy.Address = address; }
        Assert.Contains("Exceção capturada ao Buscar Mensagens", Printed.ToString().Substring(mark));
    }
}
