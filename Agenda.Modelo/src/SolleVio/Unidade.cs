/*
 * One unit of an institution: code, name, phone and e-mail, a collection-fee flag and value, a
 * home-collection flag, opening and collection hours, facilities, logo, address, event type, and
 * display flags for marketplace and self-scheduling.
 */
using System.Collections.Generic;

namespace Agenda.Modelo.SolleVio
{
    public class Unidade
    {
            public string codigo { get; set; }
            public string nome { get; set; }
            public string telefone { get; set; }
            public string email { get; set; }
            public bool possuiTaxaColeta { get; set; }
            public bool coletaDomiciliar { get; set; }
            /// <summary>
            /// valorTaxaColeta is an int, while the reservation results report taxaColeta as a
            /// double, so a comparison between the two needs a conversion.
            /// </summary>
            public int valorTaxaColeta { get; set; }
            public List<Expediente> expedientes { get; set; }
            public List<ExpedienteColeta> expedientesColeta { get; set; }
            public List<string> facilidades { get; set; }
            public string logo { get; set; }
            public EnderecoUnidade endereco { get; set; }
            public string tipoEvento { get; set; }
            public bool exibeMarketplace { get; set; }
            public bool exibeAutoagendamento { get; set; }

    }
}
