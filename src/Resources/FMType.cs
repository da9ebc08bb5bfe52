/*
 * Declares a two-value enumeration whose members are M and F.
 */
namespace Inail.Resources
{
    public enum FMType
    {
        M,
        F
    }
}
