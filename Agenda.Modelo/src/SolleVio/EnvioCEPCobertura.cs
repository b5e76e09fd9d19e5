/*
 * Answer to a postal-code coverage check, with atende as its single yes-or-no result.
 */
namespace Agenda.Modelo.SolleVio
{
    public class EnvioCEPCobertura
    {

        public bool atende { get; set; }

    }

}
