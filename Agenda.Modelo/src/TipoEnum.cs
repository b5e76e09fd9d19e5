/*
 * Holds the procedure-type enum, whose Description texts ToDescriptionString reads, and a name
 * check that works for any enum type.
 */
using System;
using System.ComponentModel;

namespace Agenda.Modelo
{
    public class TipoEnum
    {
        public enum TipoProcedimentoEnum
        {
            [Description("Consulta")]
            Consulta = 0,
            [Description("Terapia")]
            Terapia = 1,
            [Description("Exame")]
            Exame = 2,
            [Description("Coleta Domiciliar")]
            ColetaDomiciliar = 3,
            [Description("Vacina")]
            Vacina = 4,
        }

        /// <summary>
        /// Compares the trimmed, upper-cased names of tipoenum's enum type against senum. " exame "
        /// matches Exame, but "Coleta Domiciliar" misses ColetaDomiciliar because of the space.
        /// </summary>
        public static bool IsValidEnum(object tipoenum, string senum)
        {
            string[] nomes = Enum.GetNames(tipoenum.GetType());
            foreach (var s in nomes)
            {
                if (s.Trim().ToUpper() == senum.Trim().ToUpper())
                {
                    return true;
                }
            }
            return false;
        }
    }
}
