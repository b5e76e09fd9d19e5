/*
 * Catalogue entry for one vaccine, matching Exames field for field: id, type, standard-table
 * codes, search name, sex, price, home-collection flag, preparation, restrictions, questionnaires,
 * event type, and flags for marketplace, self-scheduling and eligibility.
 */
using System.Collections.Generic;

namespace Agenda.Modelo.SolleVio
{
    public class Vacinas
    {

        public string id { get; set; }
        public string tipo { get; set; }
        public List<string> codigosTabelaPadrao { get; set; }

        public string nomeBusca { get; set; }
        public string sexo { get; set; }
        public double preco { get; set; }
        public bool coletaDomiciliar { get; set; }
        public string preparo { get; set; }
        public List<Restricao> restricoes { get; set; }

        public List<Questionario> questionarios { get; set; }

        public string tipoEvento { get; set; }

        public bool exibeMarketplace { get; set; }

        public bool exibeAutoagendamento { get; set; }

        public bool elegivel { get; set; }

    }
}
