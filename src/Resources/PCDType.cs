/*
 * Declares a six-value enumeration: P, C, D and their RT-prefixed counterparts.
 */
namespace Inail.Resources
{
    public enum PCDType
    {
        P,
        C,
        D,
        RTP,
        RTC,
        RTD
    }
}
