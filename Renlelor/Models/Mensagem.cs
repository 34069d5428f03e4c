/*
 * The shape of one confirmation message record; most fields match Globais fields of the same
 * names, and the coordinates stay strings.
 */
namespace Renlelor.Models
{
    public class Mensagem
    {
        public string id { get; set; }
        public string mensagem { get; set; }
        public string origem { get; set; }
        public string destino { get; set; }
        public string origemlat { get; set; }
        public string origemlng { get; set; }
        public string destinolat { get; set; }
        public string destinolng { get; set; }
        public string aceiteoperadora { get; set; }
    }
}
