/*
 * Prognosis kind with a start date and an end date, both nullable.
 */
using System;

namespace Inail.Resources
{
    public class PrognosiNormale : iPrognosi
    {
        public DateTime? DataInizioPrognosi { get; set; }

        public DateTime? DataFinePrognosi { get; set; }
    }
}
