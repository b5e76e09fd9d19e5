/*
 * Booking payload with times, professional, location, patient, procedure, insurer, home-collection
 * address and child exam items. IsValid gathers all field errors into one multi-line message.
 * IsValidSaveXml writes a supplied XmlDocument to a uniquely named file in a fixed directory and
 * records that name, which getFile returns only after such a call succeeds on the same instance.
 */
using System;
using System.Text;
using System.Xml;

namespace Agenda.Modelo
{
    public class AgendamentoModelo
    {
        public string AgmCodExterno { get; set; }
        public DateTime AgmHini { get; set; }       
        public DateTime AgmHfim { get; set; }
        public DateTime AgmDtmrc { get; set; }

        public int AgmMed { get; set; }
        public string AgmLoc { get; set; }
        public int AgmPac { get; set; }
        public string AgmSmk { get; set; }

        public string AgmExt { get; set; }

        public string AgmUsrLogin { get; set; }
        public string AgmObs { get; set; }
        public int? AgmNum { get; set; }
        public string AgmStat { get; set; }

        public string AgmCnvCod { get; set; }
        public string AgmPln { get; set; }

        public decimal AgmPrecoTxServicoDomiciliar { get; set; }

        public string Logradouro { get; set; }
        public string Complemento { get; set; }
        public string Bairro { get; set; }
        public string CEP { get; set; }
        public string Cidade { get; set; }
        public string Estado { get; set; }
        public int? Numero { get; set; }

        public AgendamentoItem[] AgendamentoSmkFilho { get; set; }

        /// <summary>
        /// Set only by IsValidSaveXml; null until then.
        /// </summary>
        private string file { get; set; }
        private string token { get; set; }

        /// <summary>
        /// Every check runs and appends its own line, so erro lists all failures at once and is ""
        /// on success.
        /// </summary>
        public bool IsValid(out string erro)
        {
            erro = "";

            StringBuilder sb = new StringBuilder();
            if (string.IsNullOrWhiteSpace(AgmLoc))
                sb.AppendLine("Local obrigatório.");

            // AgmExt is optional: null, empty or up to 3 characters passes, and "ABCD" fails.
            if (!string.IsNullOrEmpty(AgmExt) && AgmExt.Length > 3)
                sb.AppendLine("Valor Inválido.");

            if (AgmMed == 0)
                sb.AppendLine("Médico inválido.");
            

            if (AgmPac == 0)
                sb.AppendLine("Paciente inválido.");


            // Only an unset time (DateTime.MinValue) fails, so any later date, past or future,
            // passes.
            if (AgmHini <= DateTime.MinValue)
                sb.AppendLine("Data de inicio inválida.");

            if (AgmHfim <= DateTime.MinValue)
                sb.AppendLine("Data fim inválida.");
            

            if (string.IsNullOrWhiteSpace(AgmUsrLogin))
                sb.AppendLine("Data de inicio não pode ser menor que a atual.");

            // Equal start and end pass; only an end earlier than the start fails.
            if (AgmHfim < AgmHini)
                sb.AppendLine("A Data final não pode ser menor que a data Inicial.");

            if (string.IsNullOrWhiteSpace(AgmLoc))
                sb.AppendLine("Local obrigatório.");

            if (string.IsNullOrWhiteSpace(Logradouro))
                sb.AppendLine("Logradouro obrigatório.");

            if (string.IsNullOrWhiteSpace(Bairro))
                sb.AppendLine("Bairro obrigatório.");

            if (string.IsNullOrWhiteSpace(CEP))
                sb.AppendLine("CEP obrigatório.");

            if (string.IsNullOrWhiteSpace(Cidade))
                sb.AppendLine("Cidade obrigatório.");

            if (string.IsNullOrWhiteSpace(Estado))
                sb.AppendLine("Estado obrigatório.");

            // A null Numero passes; only an explicit 0 fails.
            if (Numero == 0)
                sb.AppendLine("Numero inválido.");


            if (sb.Length > 0)
            {
                erro = sb.ToString();
                return false;
            }
            return true;
        }

        /// <summary>
        /// When xml is null, it returns false and writes nothing. Otherwise it returns true after
        /// saving, and any exception from Save propagates to the caller.
        /// </summary>
        public bool IsValidSaveXml(out string erro, XmlDocument xml)
        {
            erro = "";

            StringBuilder sb = new StringBuilder();          

            if (xml == null)
                sb.AppendLine("Xml inválido.");
          

            if (sb.Length > 0)
            {
                erro = sb.ToString();
                return false;
            }

            // The name starts from a new GUID. While a file with that name exists, a new GUID is
            // drawn and its characters 1 to 4 are prepended before retrying.
            string token = Guid.NewGuid().ToString();
            string arquivo = GerarNomeArquivoXml(token);

            while (System.IO.File.Exists(@"C:\Smart\temp\" + arquivo))
            {
                token = Guid.NewGuid().ToString();
                arquivo = GerarNomeArquivoXml(token.Substring(1, 4) + token);
            }
            xml.Save(@"C:\Smart\temp\" + arquivo);

            // Stored only after Save returns, so getFile names a file that was written.
            this.file = arquivo;
            return true;
        }

        /// <summary>
        /// Builds "ALNORA" + the upper-cased input + "_" + a timestamp down to milliseconds +
        /// ".xml"; for example, input "ab" yields ALNORAAB_&lt;timestamp&gt;.xml.
        /// </summary>
        private string GerarNomeArquivoXml(string arquivo)
        {
            arquivo = "ALNORA" + arquivo.ToUpper() + "_" + DateTime.Now.ToString("yyyyMMddhhmmssfff") + ".xml";
            return arquivo;
        }

        /// <summary>
        /// Returns null until IsValidSaveXml succeeds.
        /// </summary>
        public string getFile()
        {
            return this.file;
        }
    }
}
