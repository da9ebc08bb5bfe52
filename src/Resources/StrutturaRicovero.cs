namespace Inail.Resources
{
    /// <summary>
    /// The worker is in hospital at the given facility.
    /// </summary>
    public class StrutturaRicovero : iRicovero
    {
        private readonly string value;

        public StrutturaRicovero(string value)
        {
            this.value = value;
        }

        public string GetValue()
        {
            return value;
        }
    }
}
