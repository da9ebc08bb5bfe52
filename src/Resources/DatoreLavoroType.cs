/*
 * Employer data whose constructor creates Domicilio, so a new employer's address is never null;
 * SettoreLavorativo stays null until set.
 */
namespace Inail.Resources
{
    public class DatoreLavoroType
    {
        public DatoreLavoroType()
        {
            Domicilio = new DomicilioType();
        }

        public string RagioneSociale { get; set; }

        public string MansioneAttuale { get; set; }

        public DomicilioType Domicilio { get; set; }

        public SettoreLavorativoType? SettoreLavorativo { get; set; }
    }
}
