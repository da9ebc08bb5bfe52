/*
 * One phone number: international prefix and number, as unchecked strings.
 */
namespace Inail.Resources
{
    public class TelefonoType
    {
        public string PrefissoInternazionale { get; set; }

        public string Numero { get; set; }
    }
}
