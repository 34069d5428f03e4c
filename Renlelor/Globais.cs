/*
 * Holds app-wide state in static fields that pages and services read and write directly; for
 * example, AguardaConfirmacaoService stores the fetched message's fields here and CorridaAtual
 * reads them when it appears.
 */
namespace Renlelor
{
    public static class Globais
    {
        /// <summary>
        /// The tests expect Aviso to set this to "BLOQUEIO" and PedidoRecusado to set it to
        /// "RECUSADO".
        /// </summary>
        public static string tela;
        public static string placa;
        public static string statusambulancia;
        public static string empresanome;
        public static string origemAtual;
        public static string destinoAtual;
        public static string idatendimento;

        // The last confirmation message that AguardaConfirmacaoService fetched.
        public static string mensagem;
        public static string origem;
        public static string destino;
        public static string origemlat;
        public static string origemlng;
        public static string destinolat;
        public static string destinolng;
        public static string aceiteoperadora;
        public static string idmensagem;

        public static int idtest;
        public static int numeromensagens;
    }
}
