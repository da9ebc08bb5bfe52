namespace Inail.Resources
{
    /// <summary>
    /// Marker for the prognosis choice; callers tell the kinds apart by their exact type.
    /// </summary>
    public interface iPrognosi
    {
    }
}
