// STAND-IN for the host's PDF stamping library (namespace Millennium.PdfStamperXml). PLAIN stand-in:
// PDF rendering is not rebuilt. StampTextFromXml does not read the template nor make a PDF; it
// writes the XML text it is given to the output path (UTF-8), so a file exists there afterwards.

using System;
using System.IO;
using System.Text;

namespace Millennium.PdfStamperXml
{
    public interface iPdfStamper
    {
        void StampTextFromXml(string xml, string templatePdfPath, string outputPdfPath, bool saveOnMw);
    }

    public class PdfStamperXml : iPdfStamper
    {
        /// <summary>
        /// Writes xml to outputPdfPath, replacing any file there. templatePdfPath and saveOnMw are
        /// not used by the stand-in.
        /// </summary>
        public void StampTextFromXml(string xml, string templatePdfPath, string outputPdfPath, bool saveOnMw)
        {
            File.WriteAllText(outputPdfPath, xml, new UTF8Encoding(false));
        }
    }
}
