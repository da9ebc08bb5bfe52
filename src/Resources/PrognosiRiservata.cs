/*
 * Prognosis kind with a SINOType flag and a start date only.
 */
using System;

namespace Inail.Resources
{
    public class PrognosiRiservata : iPrognosi
    {
        public SINOType? PrognosiR { get; set; }

        public DateTime? DataInizioPrognosi { get; set; }
    }
}
