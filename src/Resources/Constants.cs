namespace Inail.Resources
{
    public static class Constants
    {
        /// <summary>
        /// The code the nations data hold for Italy.
        /// </summary>
        public const string ITALY = "ITALIA";

        public const string EMPTY = "";
    }
}
