using System;
using System.Collections.Generic;
using Renlelor.Models;
using Xamarin.Forms;
using Newtonsoft.Json;
using System.Net.Http;
using Plugin.DeviceInfo;
using System.Linq;

namespace Renlelor.Services
{
    /// <summary>
    /// Periodic background task that polls a server for messages addressed to this device and
    /// copies the fields of the last message returned into the shared Globais state.
    /// </summary>
    public class AguardaConfirmacaoService : Matcha.BackgroundService.IPeriodicTask
    {
        /// <summary>
        /// One static client is reused by every run, so each poll does not build a new HttpClient.
        /// </summary>
        private static readonly HttpClient sharedClient = new HttpClient();
        /// <summary>
        /// Assigned a new instance each time BuscaMensagensAguarda runs.
        /// </summary>
        HttpClient client;

        private Uri usuarioUri;

        /// <summary>
        /// Time between runs, as required by IPeriodicTask.
        /// </summary>
        public TimeSpan Interval { get; set; }
        public AguardaConfirmacaoService(int seconds)
        {
            // For example, passing 30 sets an interval of 30 seconds.
            Interval = TimeSpan.FromSeconds(seconds);
        }

        /// <summary>
        /// Runs one poll through BuscaMensagens, which logs and swallows its own exceptions, so the
        /// job reports true after each poll.
        /// </summary>
        public async System.Threading.Tasks.Task<bool> StartJob()
        {
            Console.WriteLine("VERIFICANDO CONFIRMAÇÃO OPERADORA");
            await BuscaMensagens();
            return true;
        }

        private async System.Threading.Tasks.Task BuscaMensagensAguarda()
        {
            try
            {
                client = new HttpClient();
                client.BaseAddress = new Uri("http://cloud.example:9980");
                client.DefaultRequestHeaders.Add("X-DreamFactory-API-Key", "YOUR_DREAMFACTORY_API_KEY");



                // The filter matches both the current Globais.idmensagem and this device's id, so
                // only that message for this device is requested.
                HttpResponseMessage response = client.GetAsync("api/v2/Renlelor/_table/Mensagens?&filter=(id=" + Globais.idmensagem + ")and(imei=" + CrossDeviceInfo.Current.Id + ")").Result;

                if (response.IsSuccessStatusCode)
                {
                    usuarioUri = response.Headers.Location;

                    var content = await response.Content.ReadAsStringAsync();
                    List<Mensagem> mensagem = JsonConvert.DeserializeObject<List<Mensagem>>(content);
                    // The message count is reset to zero here and is not set from the list, unlike
                    // in BuscaMensagens.
                    Globais.numeromensagens = 0;


                    Console.WriteLine("ID MENSAGEM: " + Globais.idmensagem);
                    Console.WriteLine("status aceite pedido: " + Globais.aceiteoperadora);


                    // Each message overwrites the same Globais fields, so the last one in the list
                    // wins, and an empty list leaves earlier values untouched.
                    foreach (var msg in mensagem)
                    {

                        Globais.mensagem = msg.mensagem;
                        Globais.destino = msg.destino;
                        Globais.origem = msg.origem;
                        Globais.origemlat = msg.origemlat;
                        Globais.origemlng = msg.origemlng;
                        Globais.destinolat = msg.destinolat;
                        Globais.destinolng = msg.destinolng;
                        Globais.aceiteoperadora = msg.aceiteoperadora;
                        // Storing the id means the next query of this method filters by the last
                        // message read.
                        Globais.idmensagem = msg.id;
                    }
                }

            }
            catch (Exception)
            {
                // Any exception from the request, parsing or loop is caught here and logged with
                // this same text.
                Console.WriteLine("Dispositivo sem internet");

            }

        }
        private async System.Threading.Tasks.Task BuscaMensagens()
        {
            try
            {

                Console.WriteLine("Buscando mensagens");
                try
                {
                    // The device id is sent as the imei query parameter, so the server returns
                    // only this device's messages.
                    string url =  "http://app.example/api/mensagemconfirmacao.php?imei=" + CrossDeviceInfo.Current.Id;

                    Console.WriteLine(url);


                    HttpResponseMessage response = await sharedClient.GetAsync(url);

                    // A non-success status throws an HttpRequestException here, which the inner
                    // catch handles and logs by its message.
                    response.EnsureSuccessStatusCode(); // Throw in not success
                    string responseBody = await response.Content.ReadAsStringAsync();

                    if (response.IsSuccessStatusCode)
                    {
                        Console.WriteLine("Busca de Mensagens bem sucedida");


                        Console.WriteLine("Resposta: " + responseBody);

                        List<Mensagem> mensagem = JsonConvert.DeserializeObject<List<Mensagem>>(responseBody);
                        Globais.numeromensagens = 0;
                        // The count shown to the rest of the app is the number of messages
                        // returned; for example, three messages set it to 3.
                        Globais.numeromensagens = mensagem.Count();
                        Console.WriteLine("Numero de notificacoes = " + Globais.numeromensagens);

                        Console.WriteLine("ID MENSAGEM: " + Globais.idmensagem);
                        Console.WriteLine("status aceite pedido: " + Globais.aceiteoperadora);


                        // As in BuscaMensagensAguarda, later messages overwrite earlier ones: with
                        // ids 5 and 7 in that order, Globais.idmensagem ends as 7.
                        foreach (var msg in mensagem)
                        {

                            Globais.mensagem = msg.mensagem;
                            Globais.destino = msg.destino;
                            Globais.origem = msg.origem;
                            Globais.origemlat = msg.origemlat;
                            Globais.origemlng = msg.origemlng;
                            Globais.destinolat = msg.destinolat;
                            Globais.destinolng = msg.destinolng;
                            Globais.aceiteoperadora = msg.aceiteoperadora;
                            Globais.idmensagem = msg.id;
                        }
                    }
                    else
                    {
                        Console.WriteLine("Erro ao buscar mensagens: " + response.StatusCode.ToString() + " pedido  " + url);
                    }
                }
                catch (Exception a)
                {
                    // Failures from the request, the status check, deserialization or the loop all
                    // end here, and the poll simply waits for the next run.
                    Console.WriteLine("Exceção capturada ao Buscar Mensagens: " + a.Message);
                }
            }
            catch (HttpRequestException error)
            {
                System.Console.WriteLine("\nException Caught! 540");
                System.Console.WriteLine("Message :{0} ", error.Message);
            }
        }


    }
}
