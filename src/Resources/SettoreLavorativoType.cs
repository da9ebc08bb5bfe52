/*
 * Declares a six-value enumeration of single-letter codes I, A, S, X, Y, Z.
 */
namespace Inail.Resources
{
    public enum SettoreLavorativoType
    {
        I,
        A,
        S,
        X,
        Y,
        Z
    }
}
