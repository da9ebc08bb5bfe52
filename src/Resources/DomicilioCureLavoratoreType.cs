/*
 * A worker address that adds Presso to the shared address fields.
 */
namespace Inail.Resources
{
    public class DomicilioCureLavoratoreType : IndirizzoLavoratoreType
    {
        public string Presso { get; set; }
    }
}
