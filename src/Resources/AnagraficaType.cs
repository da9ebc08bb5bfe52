/*
 * Holds a worker's personal data: names, tax code, birth date, sex, e-mail, PEC, citizenship and a
 * municipality block. Date and sex are nullable, so null marks a value not yet set.
 */
using System;

namespace Inail.Resources
{
    public class AnagraficaType
    {
        public AnagraficaType()
        {
            DatiComunali = new DatiComunaliType();
        }

        public string Nome { get; set; }

        public string Cognome { get; set; }

        public string CodiceFiscale { get; set; }

        public DateTime? DataNascita { get; set; }

        public FMType? Sesso { get; set; }

        public string Email { get; set; }

        /// <summary>
        /// Written as the element "Pec".
        /// </summary>
        public string PEC { get; set; }

        public string Cittadinanza { get; set; }

        public DatiComunaliType DatiComunali { get; set; }
    }
}
