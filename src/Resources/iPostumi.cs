/*
 * Declares a single-method contract whose implementers return a string from GetPostumi.
 */
namespace Inail.Resources
{
    public interface iPostumi
    {
        string GetPostumi();
    }
}
