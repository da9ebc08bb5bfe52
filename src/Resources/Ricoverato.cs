namespace Inail.Resources
{
    /// <summary>
    /// The worker is in hospital. The writers use GetValue() as element text and the readers
    /// recreate this type only from non-empty text, so the value must be a non-empty constant.
    /// </summary>
    public class Ricoverato : iRicovero
    {
        public string GetValue()
        {
            return "S";
        }
    }
}
