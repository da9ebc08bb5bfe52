/*
 * Checks that the shipped XSD rejects a version 2.0 certificate once the worker's surname is
 * removed, and that the validation error names the missing element.
 */
using System;
using System.IO;
using System.Xml.Linq;
using System.Xml.Schema;
using Inail.Resources;
using Xunit;

namespace Inail.Tests
{
    /// <summary>The shipped Resources/Inail.xsd (a valid certificate: see the Genera test).</summary>
    public class InailXsdTests
    {
        [Fact]
        public void ACertificateWithoutAMandatoryElementIsNotValid()
        {
            // The certificate has no prognosis; GetXML's XmlDocument is re-parsed as an XDocument
            // so LINQ to XML can edit and validate it.
            XDocument doc = XDocument.Parse(new XMLparser("2.0").GetXML(XMLparserTests.Certificato(new AssenzaPrognosi())).OuterXml);
            // Removes only the worker's surname, so any validation failure comes from that
            // element.
            doc.Root.Element("Certificato_Medico").Element("Lavoratore").Element("Anagrafica").Element("Cognome").Remove();

            // Validated as frmCompilaINAIL.btnBinDoc_Click does: any validation event throws.
            XmlSchemaSet schemas = new XmlSchemaSet();
            schemas.Add("", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", "Inail.xsd"));
            // Assert.Throws matches the exact type, which is the plain Exception thrown by the
            // handler.
            Exception e = Assert.Throws<Exception>(() => doc.Validate(schemas, (o, args) => { throw new Exception(args.Message); }));
            // The schema message names the missing element.
            Assert.Contains("Cognome", e.Message);
        }
    }
}
