namespace Inail.Resources
{
    /// <summary>
    /// A nation from the nations table. The combo boxes bind to these members by name
    /// (CodiceNazione/Descrizione in Page1, ID/DESCRIPTION in Page3), so they must stay properties.
    /// </summary>
    public class NazioneCittadinanza
    {
        /// <summary>
        /// The empty entry appended to the list: every string is "" so lookups and
        /// SelectedValue.ToString() never meet null.
        /// </summary>
        public NazioneCittadinanza()
            : this("", "", "", "")
        {
        }

        /// <summary>The columns of a NazioneCittadinanza row; nothing reads the short and citizenship forms.</summary>
        public NazioneCittadinanza(string belfiore, string formatoBreve, string descrizione, string formatoCittadinanza)
        {
            CodiceBelfiore = belfiore;
            Descrizione = descrizione;
        }

        public string CodiceBelfiore { get; set; }

        public string Descrizione { get; set; }

        public string CodiceNazione => CodiceBelfiore;

        public string ID => CodiceBelfiore;

        public string DESCRIPTION => Descrizione;

        public string Denominazione => Descrizione;
    }
}
