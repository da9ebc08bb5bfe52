namespace Inail.Resources
{
    /// <summary>
    /// The employer's address. Unlike the worker addresses it spells Cap in mixed case and keeps
    /// the ISTAT code directly on itself; DatiComunali is used only by Page4.
    /// </summary>
    public class DomicilioType
    {
        public DomicilioType()
        {
            DatiComunali = new DatiComunaliType();
        }

        public string Indirizzo { get; set; }

        public string Cap { get; set; }

        public string CodiceISTAT { get; set; }

        public string Civico { get; set; }

        public string ASL { get; set; }

        public DatiComunaliType DatiComunali { get; set; }
    }
}
