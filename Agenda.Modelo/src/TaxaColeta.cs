/*
 * Collection fee amount, set through the constructor as a double.
 */
namespace Agenda.Modelo
{
    public class TaxaColeta
    {
        public double valorColeta { get; set; }
        public TaxaColeta(double valorColeta)
        {
            this.valorColeta = valorColeta;
        }
    }
}
