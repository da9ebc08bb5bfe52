namespace Inail.Resources
{
    /// <summary>
    /// Marker type: no prognosis is given.
    /// </summary>
    public class AssenzaPrognosi : iPrognosi
    {
    }
}
