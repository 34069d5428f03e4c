// Stand-in for the app's two HTTP APIs (app.example and api-atendimento.example, which can't be
// had here): answers both paths from dados.json, read anew on each request. The app reaches it
// through the http_proxy setting.
using System.Text.Json.Nodes;

var app = WebApplication.Create(args);
var dados = Path.Combine(app.Environment.ContentRootPath, "dados.json");

app.MapGet("/api/atendimentos.php", (string id) => Busca("atendimentos", "id", id));
app.MapGet("/api/mensagemconfirmacao.php", (string imei) => Busca("mensagens", "imei", imei));
app.Run();

// The records of the table whose field holds the value asked for.
JsonArray Busca(string tabela, string campo, string valor) =>
    new JsonArray(JsonNode.Parse(File.ReadAllText(dados))[tabela].AsArray()
        .Where(registro => (string)registro[campo] == valor).Select(registro => registro.DeepClone()).ToArray());
