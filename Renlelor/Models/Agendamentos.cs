/*
 * One scheduled record of a call, which DadosAtendimento shows as a card; every field is a string,
 * including the start time.
 */
namespace Renlelor.Models
{
    public class Agendamentos
    {
        public string id { get; set; }
        public string paciente { get; set; }
        public string origem { get; set; }
        public string destino { get; set; }
        public string inicio { get; set; }
        public string status { get; set; }
        public string ocorrencia { get; set; }
    }
}
