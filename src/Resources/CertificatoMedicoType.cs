namespace Inail.Resources
{
    /// <summary>
    /// The whole certificate. The constructor builds the complete object graph, because the pages
    /// and the XML reader fill in a fresh certificate without creating any sub-object.
    /// </summary>
    public class CertificatoMedicoType
    {
        public CertificatoMedicoType()
        {
            Medico = new MedicoType();
            DatiCertificato = new DatiCertificatoType();
            DatoreLavoro = new DatoreLavoroType();
            Lavoratore = new LavoratoreType();
            Evento = new EventoType();
        }

        public MedicoType Medico { get; set; }

        public DatiCertificatoType DatiCertificato { get; set; }

        public DatoreLavoroType DatoreLavoro { get; set; }

        public LavoratoreType Lavoratore { get; set; }

        public EventoType Evento { get; set; }
    }
}
