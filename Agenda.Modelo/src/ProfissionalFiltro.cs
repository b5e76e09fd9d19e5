/*
 * Optional professional search fields with a virtual validar that subclasses extend. Blank fields
 * pass, a filled field is held to its limit, and the method throws at the first breach.
 */
using System;

namespace Agenda.Modelo
{
    public class ProfissionalFiltro
    {
        public string NomeProfissional { get; set; }
        public string Conselho { get; set; }
        public string ConselhoNumero { get; set; }
        public string ConselhoUF { get; set; }

        public virtual void validar()
        {
            if (!string.IsNullOrWhiteSpace(NomeProfissional) && NomeProfissional.Length > 50)
            {
                throw new Exception("O parâmetro 'Nome do Profissional' deve ter no máximo 50 dígitos.");
            }
            if (!string.IsNullOrWhiteSpace(ConselhoNumero) && ConselhoNumero.Length > 10)
            {
                throw new Exception("O parâmetro 'número de conselho' deve ter no máximo 10 dígitos.");
            }
            // UF needs exactly two characters when given: "SP" passes, while "S" and "SPA" throw.
            if (!string.IsNullOrWhiteSpace(ConselhoUF) && ConselhoUF.Length != 2)
            {
                throw new Exception("O parâmetro 'UF do conselho' deve ter 2 dígitos.");
            }
        }
    }
}
