/*
 * Groups the worker's personal data and three addresses. The constructor creates all four, so
 * every sub-object of a new worker is non-null and can be filled in directly.
 */
namespace Inail.Resources
{
    public class LavoratoreType
    {
        public LavoratoreType()
        {
            Anagrafica = new AnagraficaType();
            ResidenzaLavoratore = new ResidenzaLavoratoreType();
            DomicilioLavoratore = new DomicilioLavoratoreType();
            DomicilioCureLavoratore = new DomicilioCureLavoratoreType();
        }

        public AnagraficaType Anagrafica { get; set; }

        public ResidenzaLavoratoreType ResidenzaLavoratore { get; set; }

        public DomicilioLavoratoreType DomicilioLavoratore { get; set; }

        public DomicilioCureLavoratoreType DomicilioCureLavoratore { get; set; }
    }
}
