/*
 * SenzaPrognosi implements iPrognosi with no members; AssenzaTelefoni.GetValue returns "S", set by
 * its constructor.
 */
namespace Inail.Resources
{
    public class SenzaPrognosi : iPrognosi
    {
    }

    public class AssenzaTelefoni : iTelefoni
    {
        private string value;

        public AssenzaTelefoni()
        {
            value = "S";
        }

		public string GetValue()
		{
			return value;
		}
	}
}
