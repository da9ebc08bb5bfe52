namespace Inail.Resources
{
    /// <summary>
    /// Municipality data, shared by every address of the certificate.
    /// NomeComune and SiglaProvincia are for display and print only; they are not written to the XML.
    /// </summary>
    public class DatiComunaliType
    {
        public string CodiceISTAT { get; set; }

        public string Nazione { get; set; }

        public string ComuneEstero { get; set; }

        public string NomeComune { get; set; }

        public string SiglaProvincia { get; set; }
    }
}
