/*
 * Procedure kinds numbered from 1, so an unset default value of 0 matches no named member.
 */
namespace Agenda.Modelo
{
    public enum TipoProcedimento
    {
        CONSULTA = 1,
        EXAME = 2,
        COLETA_DOMICILIAR = 3,
        VACINA = 4,
        TERAPIA = 5
    }
}
