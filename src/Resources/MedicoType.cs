/*
 * Names and tax code of the certificate's doctor, as plain strings with no checks.
 */
namespace Inail.Resources
{
    public class MedicoType
    {
        public string Nome { get; set; }

        public string Cognome { get; set; }

        public string CodiceFiscale { get; set; }
    }
}
