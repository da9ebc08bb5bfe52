/*
 * Declares a two-value enumeration with members S and N.
 */
namespace Inail.Resources
{
    public enum SINOType
    {
        S,
        N
    }
}
