/*
 * Reads the Description attribute of an enum member through the field with its name, so
 * ColetaDomiciliar gives "Coleta Domiciliar"; a member without the attribute gives an empty
 * string.
 */
using System.ComponentModel;

namespace Agenda.Modelo
{
    public static class TipoEnumExtensions
    {
        public static string ToDescriptionString(this TipoEnum.TipoProcedimentoEnum val)
        {
            DescriptionAttribute[] attributes = (DescriptionAttribute[])val.GetType().GetField(val.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false);
            return attributes.Length > 0 ? attributes[0].Description : string.Empty;
        }
    }
}
