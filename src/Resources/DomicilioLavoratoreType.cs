namespace Inail.Resources
{
    public class DomicilioLavoratoreType : IndirizzoLavoratoreType
    {
        public DomicilioLavoratoreType()
        {
            // Page1 reads and writes the phone numbers without a null check.
            RecapitoTelefonico = new RecapitiTelefoniciType();
        }

        /// <summary>
        /// Written as the element "RecapitiTelefonici".
        /// </summary>
        public RecapitiTelefoniciType RecapitoTelefonico { get; set; }
    }
}
