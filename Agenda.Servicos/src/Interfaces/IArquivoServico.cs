/*
 * Two void operations that take an ArquivoModel and a patient id; the second also takes two
 * scheduling ids.
 */
using Agenda.Modelo;

namespace Agenda.Servicos.Interfaces
{
    public interface IArquivoServico
    {
        void anexar(ArquivoModel model, long paciente);
        void anexarQuest(ArquivoModel model, long agendamentoExterno, long agendamentoSmart, long paciente );
    }
}
