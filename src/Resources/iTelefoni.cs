/*
 * Declares a single GetValue method that returns a string.
 */
namespace Inail.Resources
{
    public interface iTelefoni
    {
        string GetValue();
    }
}
