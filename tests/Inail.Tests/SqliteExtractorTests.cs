/*
 * Checks SqliteExtractor's lookups against the shipped data: the nation list, a nation by Belfiore
 * code, the ASLs of an ISTAT code, and a citizenship by nation description.
 */
using System.Linq;
using Xunit;

namespace Inail.Tests
{
    /// <summary>Reads the nations database that run.sh builds from src/Setup/Database/DBFile.sql.</summary>
    public class SqliteExtractorTests
    {
        private readonly SqliteExtractor extractor = new SqliteExtractor();

        [Fact]
        public void TheNationsAndTheAslsComeFromTheShippedData()
        {
            // Both the code and the description of the matching entry are "ITALIA".
            Assert.Contains(extractor.GetListNazioni(), n => n.CodiceBelfiore == "ITALIA" && n.Descrizione == "ITALIA");
            // Assert.Single fails unless exactly one nation has this code.
            Assert.Equal("FRANCIA", Assert.Single(extractor.GetNazioneFromBelfiore("Z110")).Descrizione);
            // Sorted first, so the test does not depend on the order the query returns.
            Assert.Equal(new[] { "RM01", "RM02", "RM03" }, extractor.GetAslFromIstat("058091").OrderBy(a => a));
            // The description is given in mixed case and still finds the citizenship.
            Assert.Equal("FRANCESE", extractor.GetCittadinanzaFromDescrizione("Francia"));
        }
    }
}
