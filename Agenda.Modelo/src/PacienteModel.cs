/*
 * Patient summary whose string getters cut the stored text through SubstringOutOfBound to fixed
 * widths. The widths run from 1 character for PacSexo and Particular up to 100 for PacNome and
 * PacEmail. Setters store values whole, and PacNasc is a plain nullable date. The convenio and
 * plano ids and descriptions sit beside the patient's own fields as flat properties.
 */
using System;

namespace Agenda.Modelo
{
    public class PacienteModel
    {
        private string _pacId;
        private string _pacNome;
        private string _pacEmail;
        private string _pacSexo;
        private string _convenioId;
        private string _convenioDescricao;
        private string _particular;
        private string _planoId;
        private string _planoDescricao;
        public string PacId
        {
            get => _pacId.SubstringOutOfBound(0, 10);
            set => _pacId = value;
        }
        public string PacNome
        {
            get => _pacNome.SubstringOutOfBound(0, 100);
            set => _pacNome = value;
        }
        public string PacEmail 
        {
            get => _pacEmail.SubstringOutOfBound(0, 100);
            set => _pacEmail = value; 
        }
        public string PacSexo 
        { 
            // Only the first character is returned, so a stored "Masculino" reads as "M"; null or
            // blank text comes back as stored.
            get => _pacSexo.SubstringOutOfBound(0, 1);
            set => _pacSexo = value;
        }
        public DateTime? PacNasc { get; set; }
        public string ConvenioId 
        { 
            get => _convenioId.SubstringOutOfBound(0, 3);
            set => _convenioId = value; 
        }
        public string ConvenioDescricao 
        { 
            get => _convenioDescricao.SubstringOutOfBound(0, 20);
            set => _convenioDescricao = value; 
        }
        public string Particular 
        { 
            get => _particular.SubstringOutOfBound(0, 1);
            set => _particular = value; 
        }
        public string PlanoId
        { 
            get => _planoId.SubstringOutOfBound(0, 3);
            set => _planoId = value; 
        }
        public string PlanoDescricao 
        { 
            // Ten characters: a stored "Enfermaria Plus" reads as "Enfermaria".
            get => _planoDescricao.SubstringOutOfBound(0, 10);
            set => _planoDescricao = value; 
        }
    }
}
