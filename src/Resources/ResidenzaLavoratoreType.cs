/*
 * A worker address with nothing beyond the shared address fields.
 */
namespace Inail.Resources
{
    public class ResidenzaLavoratoreType : IndirizzoLavoratoreType
    {
    }
}
