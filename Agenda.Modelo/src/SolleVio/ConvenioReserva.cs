/*
 * Payment data for a reservation: product id, ANS code, plan code and a particular flag.
 */
namespace Agenda.Modelo.SolleVio
{
    public class ConvenioReserva
    {
        public string idProduto { get; set; }

        public string codigoANS { get; set; }

        public bool particular { get; set; }

        public string codigoPlano { get; set; }
    }
}
