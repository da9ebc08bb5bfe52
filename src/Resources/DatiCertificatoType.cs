using System;

namespace Inail.Resources
{
    /// <summary>
    /// Prognosi and Ricovero stay null until a page or the XML reader sets them.
    /// </summary>
    public class DatiCertificatoType
    {
        public string IdentificativoCertificatoUtente { get; set; }

        public string CodiceIstat { get; set; }

        /// <summary>
        /// Display and print only; not written to the XML.
        /// </summary>
        public string NomeComune { get; set; }

        public DateTime? DataVisita { get; set; }

        /// <summary>
        /// Read by the PDF builders only; nothing assigns it.
        /// </summary>
        public DateTime? DataRilascio_perPDF { get; set; }

        public SINOType? MalattiaInfettiva { get; set; }

        public DateTime? DataDecesso { get; set; }

        public SINOType? AutopsiaGiudiziaria { get; set; }

        public SINOType? RiscontroDiagnostico { get; set; }

        public SINOType? EsitoLesioni { get; set; }

        public string DescrizioneEsitoLesioni { get; set; }

        public SINOType? InabilitaPermanente { get; set; }

        public PCDType? TipoCertificato { get; set; }

        public string EsameObiettivo { get; set; }

        public string Diagnosi { get; set; }

        public iPrognosi Prognosi { get; set; }

        public string Prescrizioni { get; set; }

        public string OsservazioniMedico { get; set; }

        public SINOType? InvaliditaRiconosciute { get; set; }

        public string DescrizioneInvaliditaRiconosciute { get; set; }

        public iRicovero Ricovero { get; set; }
    }
}
