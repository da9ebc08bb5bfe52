// STAND-IN for the host's practice database: shared reading and writing of the one XML data file
// (practice.xml) that the other stand-ins (Millewin, the MilleBridge adapters, CapManager) use in
// its place. The file is read afresh on every call, so edits and appended certificates show at once.
//
// Format (element names are the stand-in's own; attributes named like a bean member fill it):
//   <practice>
//     <utenti>
//       <utente username="..." password="..." Nome="..." Cognome="..." CodiceFiscale="...">
//         <opzione tipo="Utente" chiave="..." valore="..."/>            (per-user options)
//       </utente>
//     </utenti>
//     <comuni>
//       <comune CodiceIstat="058091" Nome="ROMA" Provincia="RM" CodiceCatastale="H501">
//         <cap>00184</cap> ...
//       </comune>
//     </comuni>
//     <pazienti>
//       <paziente id="1001" Nome=".." Cognome=".." CodiceFiscale=".." DataNascita="1980-01-01"
//                 CodiceComuneNascita="058091" ComuneNascita="ROMA" ProvinciaNascita="RM"
//                 Sesso="MASCHILE|FEMMINILE" Email=".." Telefono=".." Cellulare="..">
//         <residenza CodiceIstat=".." Cap=".." Via=".." Numero=".." Provincia=".."/>   (town by ISTAT)
//         <domicilio .../>  <appartenenza Provincia="RM" Codice="01"/>  <assistenza .../>
//         <problema IdProblemaMw="P1" Icd9="847.0" Descrizione="..">
//           <sovp Tipo="Soggettivo|Oggettivo" DataOpen="2026-11-01" Descrizione=".."/>
//         </problema>
//       </paziente>
//     </pazienti>
//     <certificati>  (InserisciCertificatoConAllegato appends <certificato .../> here)
//   </practice>
// A missing attribute reads as null.

using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Eu.Dedalus.MilleCommons.Beans;
using Utility;

namespace HostStubs
{
    internal static class PracticeData
    {

        /// <summary>Reads the whole data file; returns its root element.</summary>
        internal static XElement Load(DBConnectionParams pars)
        {
            return XDocument.Load(pars.DataFile).Root;
        }

        /// <summary>Reads the data file, applies the change to its root and writes it back.</summary>
        internal static void Update(DBConnectionParams pars, Action<XElement> change)
        {
            XDocument document = XDocument.Load(pars.DataFile);
            change(document.Root);
            document.Save(pars.DataFile);
        }

        /// <summary>The attribute's value, or null when it is missing.</summary>
        internal static string Text(XElement element, string attribute)
        {
            if (element == null)
                return null;
            XAttribute a = element.Attribute(attribute);
            return a == null ? null : a.Value;
        }

        /// <summary>A date attribute ("yyyy-MM-dd", time optional), or null when missing or empty.</summary>
        internal static DateTime? Date(XElement element, string attribute)
        {
            string text = Text(element, attribute);
            if (string.IsNullOrEmpty(text))
                return null;
            return XmlConvert.ToDateTime(text, XmlDateTimeSerializationMode.Unspecified);
        }

        internal static string Format(DateTime value)
        {
            return XmlConvert.ToString(value, XmlDateTimeSerializationMode.Unspecified);
        }

        /// <summary>Makes the child element if it is missing.</summary>
        internal static XElement Child(XElement parent, string name)
        {
            XElement child = parent.Element(name);
            if (child == null)
            {
                child = new XElement(name);
                parent.Add(child);
            }
            return child;
        }

        internal static IEnumerable<XElement> Comuni(XElement root)
        {
            return root.Elements("comuni").Elements("comune");
        }

        internal static Comune ReadComune(XElement comune)
        {
            return new Comune(
                Text(comune, "Nome") ?? string.Empty,
                Text(comune, "Provincia"),
                Text(comune, "CodiceCatastale"),
                Text(comune, "CodiceIstat"));
        }

        /// <summary>The town with that ISTAT code (compared as text, leading zeros kept), or null.</summary>
        internal static Comune FindComuneByIstat(XElement root, string codiceIstat)
        {
            if (string.IsNullOrWhiteSpace(codiceIstat))
                return null;
            string wanted = codiceIstat.Trim();
            XElement found = Comuni(root).FirstOrDefault(c => Text(c, "CodiceIstat") == wanted);
            return found == null ? null : ReadComune(found);
        }

        internal static XElement FindPaziente(XElement root, string id)
        {
            if (id == null)
                return null;
            return root.Elements("pazienti").Elements("paziente").FirstOrDefault(p => Text(p, "id") == id);
        }

        internal static XElement FindUtente(XElement root, string username)
        {
            if (username == null)
                return null;
            return root.Elements("utenti").Elements("utente")
                .FirstOrDefault(u => string.Equals(Text(u, "username"), username, StringComparison.OrdinalIgnoreCase));
        }
    }
}
