/*
 * Declares a single-method contract whose implementers return a string from GetValue.
 */
namespace Inail.Resources
{
    public interface iRicovero
    {
        string GetValue();
    }
}
