/*
 * Request kinds numbered implicitly from 0 in declared order, so UNIDADES is 0 and STATUS is 6.
 */
namespace Agenda.Modelo.SolleVio
{
   public enum TipoSolicitacao {
        UNIDADES, UNIDADES_EXAMES, UNIDADES_VACINAS, UNIDADES_CONVENIOS, UNIDADES_EXAMES_HORARIOS, UNIDADES_VACINAS_HORARIOS, STATUS
    };
}
