using System;

namespace Inail.Resources
{
    public class EventoType
    {
        public EventoType()
        {
            DatiComunali = new DatiComunaliType();
            // No page sets it, yet both XML writers trim it without a null check.
            Accertamenti = string.Empty;
        }

        public DateTime? DataEvento { get; set; }

        public DateTime? OraEvento { get; set; }

        public string LuogoEvento { get; set; }

        public DatiComunaliType DatiComunali { get; set; }

        public string Indirizzo { get; set; }

        public string Civico { get; set; }

        public DateTime? DataAbbandonoLavoro { get; set; }

        public DateTime? OraAbbandonoLavoro { get; set; }

        public string CauseCircostanze { get; set; }

        public string Accertamenti { get; set; }

        /// <summary>
        /// Display and print only; separate from DatiComunali.NomeComune and not written to the XML.
        /// </summary>
        public string NomeComuneEvento { get; set; }
    }
}
