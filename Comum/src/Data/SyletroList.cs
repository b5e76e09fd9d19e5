/*
 * Wrappers that each hold one list of Syletro items under a single property, one wrapper per item
 * kind. Each list has the element type that the matching converter's ParseList takes. None of them
 * creates its list, so an unset property stays null and would make that ParseList throw.
 */
using Comum.Data.VO;
using System.Collections.Generic;

namespace Comum.Data.Contracts
{
    public class ConvenioSyletroList
    {
        public List<ConvenioSyletro> ListDeConvenios { get; set; }
    }

    public class PlanoSyletroList
    {
        public List<PlanoSyletro> ListDePlanos { get; set; }
    }

    public class EspecialidadeSyletroList
    {
        public List<EspecialidadeSyletro> ListDeEspecialidades { get; set; }
    }

    public class MedicoSyletroList
    {
        public List<MedicoSyletro> ListDeMedicos { get; set; }
    }

    public class ExameSyletroList
    {
        public List<ExameSyletro> ListDeExames { get; set; }
    }

    public class SinonimoSyletroList
    {
        public List<SinonimoSyletro> ListDeSinonimos { get; set; }
    }

    public class UnidadeSyletroList
    {
        public List<UnidadeSyletro> ListDeUnidades { get; set; }
    }

    public class PacienteSyletroList
    {
        public List<PacienteSyletro> ListDePacientes { get; set; }
    }
}
