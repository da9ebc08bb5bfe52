/*
 * Holds Telefono and Cellulare, both created in the constructor so their fields can be set
 * directly.
 */
namespace Inail.Resources
{
    public class RecapitiTelefoniciType
    {
        public RecapitiTelefoniciType()
        {
            Telefono = new TelefonoType();
            Cellulare = new TelefonoType();
        }

        public TelefonoType Telefono { get; set; }

        public TelefonoType Cellulare { get; set; }
    }
}
