namespace Inail.Resources
{
    /// <summary>
    /// What the three worker addresses have in common. CAP is upper case here (the employer's
    /// DomicilioType spells it Cap); the XML element is "Cap" in both cases.
    /// </summary>
    public abstract class IndirizzoLavoratoreType
    {
        protected IndirizzoLavoratoreType()
        {
            DatiComunali = new DatiComunaliType();
        }

        public string Indirizzo { get; set; }

        public string CAP { get; set; }

        public string Civico { get; set; }

        public string ASL { get; set; }

        public DatiComunaliType DatiComunali { get; set; }
    }
}
