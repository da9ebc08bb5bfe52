/*
 * Converts medical certificate objects to XML and back. For output, GetCertificatoMedicoXml has
 * GetCertificatoMedico build one certificate element from five parts produced by the GetPart
 * methods. Each part creates its elements through the shared xmlDocument field and CreateXmlNode,
 * and the finished text is filtered by RemoveInvalidXmlChars and parsed again. For input,
 * GetCertificatiMediciFromXml loads a separate document, selects every certificate node and fills
 * one CertificatoMedicoType per node through GetNodeValue and the ConvertTo helpers. Optional
 * values are written only when set, and on reading, an absent or unrecognized value becomes null,
 * so such values are not written back out.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Text;
using Inail.Resources;

namespace Inail
{
    /// <summary>
    /// Classe X la gestione dei certificati in formato XML
    /// </summary>
    internal class XmlHandler
    {
        #region FIELDS

        /// <summary>
        /// The document that owns every element built for output. A node must be created by the
        /// document it is appended to, so each GetPart method and CreateXmlNode create their
        /// elements through this field. GetCertificatiMediciFromXml uses its own XmlDocument and
        /// never touches it.
        /// </summary>
        private XmlDocument xmlDocument;

        /// <summary>
        /// Set by the constructor and read only by GetPartDatiCertificato, where a match with one
        /// fixed value removes the certificate identifier element, so this id changes the shape of
        /// the output.
        /// </summary>
        private string ResourceId = string.Empty;

        #endregion

        /// <summary>
        /// Stores the resource id and starts the output document with only an XML declaration. The
        /// certificate root is added later by GetCertificatoMedicoXml.
        /// </summary>
        public XmlHandler(string ResId)
        {
            ResourceId = ResId;

            xmlDocument = new XmlDocument();
            // The declaration has to be the document's first child, so it is appended here before
            // any element exists. Version and encoding come from EncodedStrings.Get, and
            // standalone is passed as null, so no standalone attribute is written.
            xmlDocument.AppendChild(xmlDocument.CreateXmlDeclaration(EncodedStrings.Get(-1564888834 ^ -1564879838), EncodedStrings.Get(1051718504 ^ 1051694990), null));
        }

        /// <summary>
        /// Restituisce il certificato medico in formato XML
        /// </summary>
        /// <param name="CertificatoMedico">Sorgente Dati</param>        
        /// <returns>Certificato Medico Xml Document</returns>
        public XmlDocument GetCertificatoMedicoXml(CertificatoMedicoType CertificatoMedico)
        {
            // Creazione root element
            XmlElement root = xmlDocument.CreateElement(EncodedStrings.Get(430860933 ^ 430840681));
            // The root gets one attribute whose name and value both come from EncodedStrings.Get.
            root.SetAttribute(EncodedStrings.Get(1117368654 ^ 1117373276), EncodedStrings.Get(-1990645869 ^ -1990644491));
            // Builds the whole certificate subtree from the data. A required field that is null
            // throws here, because CreateXmlNode trims its text.
            XmlElement cert = GetCertificatoMedico(CertificatoMedico);
            root.AppendChild(cert);
            // Only now does the root become the document element, after the declaration. An
            // XmlDocument holds a single document element.
            xmlDocument.AppendChild(root);
            // The tree is serialized through InnerXml, which includes the declaration. That text
            // is filtered by RemoveInvalidXmlChars and parsed back with LoadXml, which replaces
            // the whole content of the same document. The returned object is therefore the parsed
            // form of the filtered text, not the tree built above.
            xmlDocument.LoadXml(RemoveInvalidXmlChars(xmlDocument.InnerXml));
            // The caller receives the field itself, not a copy, so it shares the object this
            // instance built.
            return xmlDocument;
        }

        /// <summary>
        /// Removes every character that IsLegalXmlChar rejects. For example, a vertical tab
        /// (0x0B) or a NUL taken from a user field is dropped, while tab, line feed and carriage
        /// return are kept. The input must not be null, because xml.Length is read first.
        /// </summary>
        public static string RemoveInvalidXmlChars(string xml)
        {
            // Characters are only ever dropped, so the input length is the largest size the output
            // can reach and is used as the capacity.
            StringBuilder sb = new StringBuilder(xml.Length);
            string stringValue = xml;

            // A surrogate pair is kept as the one character above U+FFFF that it encodes.
            for (int i = 0; i < stringValue.Length; i++)
            {
                // IsSurrogatePair(string, int) is true only when position i holds a high surrogate
                // and i+1 holds a low one. A lone surrogate (0xD800 to 0xDFFF) falls through to
                // IsLegalXmlChar, which rejects it, so it is dropped. For example, a high
                // surrogate as the last character has no partner, fails this test and is removed.
                if (char.IsSurrogatePair(stringValue, i))
                {
                    // Appends the two code units that start at i. The post-increment plus the
                    // loop's own increment moves past both, so the low surrogate is not checked a
                    // second time.
                    sb.Append(stringValue, i++, 2);
                }
                else if (IsLegalXmlChar(stringValue[i]))
                {
                    // The char is widened to int for the check. A single char never exceeds
                    // 0xFFFF, so from here only the ranges below 0x10000 can match.
                    sb.Append(stringValue[i]);
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Tests a code point against the characters XML 1.0 allows: tab (9), line feed (10),
        /// carriage return (13), and the ranges 0x20 to 0xD7FF, 0xE000 to 0xFFFD and 0x10000 to
        /// 0x10FFFF. Because &amp;&amp; binds tighter than ||, each pair of bounds is tested as one
        /// range. For example, 0x0B, 0xFFFE, 0xFFFF and any value from 0xD800 to 0xDFFF return
        /// false, while 0x7F falls in the 0x20 to 0xD7FF range and returns true.
        /// </summary>
        public static bool IsLegalXmlChar(int value)
        {
            return
                value == 9 ||
                value == 10 ||
                value == 13 ||
                value >= 0x20 && value <= 0xD7FF ||
                value >= 0xE000 && value <= 0xFFFD ||
                value >= 0x10000 && value <= 0x10FFFF;
        }

        #region CERTIFICATO MEDICO

        /// <summary>
        /// Builds the certificate element from five parts in a fixed order: doctor, certificate
        /// data, employer, worker, event. The children appear in the order of these calls, so
        /// reordering the calls changes the element sequence of the output.
        /// </summary>
        private XmlElement GetCertificatoMedico(CertificatoMedicoType CertificatoMedico)
        {
            XmlElement cert = xmlDocument.CreateElement(EncodedStrings.Get(1773563485 << 3 ^ 1303576782));
            // Each part is created by the same xmlDocument, so appending it here needs no import.
            cert.AppendChild(GetPartMedico(CertificatoMedico));
            cert.AppendChild(GetPartDatiCertificato(CertificatoMedico));
            cert.AppendChild(GetPartDatoreLavoro(CertificatoMedico));
            cert.AppendChild(GetPartLavoratore(CertificatoMedico));
            cert.AppendChild(GetPartEvento(CertificatoMedico));
            return cert;
        }

        /// <summary>
        /// Estrae dettaglio Medico
        /// </summary>
        private XmlElement GetPartMedico(CertificatoMedicoType CertificatoMedico)
        {
            // The doctor part always has exactly three children, and all three source values must
            // be non-null.
            XmlElement medico = xmlDocument.CreateElement(EncodedStrings.Get(-437575379 ^ -437562525));

            // The fiscal code is upper-cased with ToUpper, which uses the current culture, before
            // CreateXmlNode trims it. Surname and name are only trimmed.
            medico.AppendChild(CreateXmlNode(EncodedStrings.Get(1578476254 ^ 1578487936), CertificatoMedico.Medico.CodiceFiscale.ToUpper()));
            medico.AppendChild(CreateXmlNode(EncodedStrings.Get(-1358017868 ^ -1358014476), CertificatoMedico.Medico.Cognome));
            medico.AppendChild(CreateXmlNode(EncodedStrings.Get(207311873 ^ 207309049), CertificatoMedico.Medico.Nome));

            return medico;
        }

        /// <summary>
        /// Writes the certificate data part. Nullable values are written only when they have a
        /// value, and most strings only when they are not null or empty. The ISTAT code, objective
        /// exam, diagnosis, and the identifier unless it is skipped, are appended without a check,
        /// so they must be non-null. Enum values are written by member name through ToString; for
        /// example, SINOType.S becomes the text S.
        /// </summary>
        private XmlElement GetPartDatiCertificato(CertificatoMedicoType CertificatoMedico)
        {
            /*
             * Inizializza gli elementi di base
             */
            XmlElement datiCert = xmlDocument.CreateElement(EncodedStrings.Get(unchecked(560339628 - -322377134) ^ 882721318));

            // When ResourceId equals the fixed value from EncodedStrings.Get, the user certificate
            // identifier is left out. For any other id it is written and must be non-null.
            if (ResourceId != EncodedStrings.Get(1738434582 << 6 ^ -409328752))
                datiCert.AppendChild(CreateXmlNode(EncodedStrings.Get(1051718504 ^ 1051689462), CertificatoMedico.DatiCertificato.IdentificativoCertificatoUtente));

            // Always written, even when empty, which gives an element with no text.
            datiCert.AppendChild(CreateXmlNode(EncodedStrings.Get(2004155603 ^ 2004127283), CertificatoMedico.DatiCertificato.CodiceIstat));

            // The visit date is formatted with a pattern from EncodedStrings.Get. ConvertToDate
            // reads back only a year at positions 0 to 3, a month at 5 to 6 and a day at 8 to 9,
            // so a round trip depends on the pattern producing that layout.
            if (CertificatoMedico.DatiCertificato.DataVisita != null)
                datiCert.AppendChild(CreateXmlNode(EncodedStrings.Get(649456360 >> 2 ^ 162334784), CertificatoMedico.DatiCertificato.DataVisita.Value.ToString(EncodedStrings.Get(-1345954859 ^ -1345967929))));

            // Skipped when null. Null is also what ConvertToSINOType returns for text it does not
            // recognize, so such a value disappears on the next write.
            if (CertificatoMedico.DatiCertificato.MalattiaInfettiva != null)
                datiCert.AppendChild(CreateXmlNode(EncodedStrings.Get(unchecked(-(-214869386)) ^ 214881952), CertificatoMedico.DatiCertificato.MalattiaInfettiva.Value.ToString()));

            // The date of death follows the same rule as the visit date: it is formatted only when
            // it has a value.
            if (CertificatoMedico.DatiCertificato.DataDecesso != null)
                datiCert.AppendChild(CreateXmlNode(EncodedStrings.Get(unchecked(-(-1001898173)) ^ 1001894893), CertificatoMedico.DatiCertificato.DataDecesso.Value.ToString(EncodedStrings.Get(-2037823589 ^ -2037828471))));

            if (CertificatoMedico.DatiCertificato.AutopsiaGiudiziaria != null)
                datiCert.AppendChild(CreateXmlNode(EncodedStrings.Get(1051095354 ^ 1051066960), CertificatoMedico.DatiCertificato.AutopsiaGiudiziaria.Value.ToString()));

            if (CertificatoMedico.DatiCertificato.RiscontroDiagnostico != null)
                datiCert.AppendChild(CreateXmlNode(EncodedStrings.Get(1773563485 << 3 ^ 1303576956), CertificatoMedico.DatiCertificato.RiscontroDiagnostico.Value.ToString()));


            // The description of the injury outcome is written only when the outcome is present
            // and is S. For any other value the description is left out even if it is filled in.
            if (CertificatoMedico.DatiCertificato.EsitoLesioni != null)
            {
                datiCert.AppendChild(CreateXmlNode(EncodedStrings.Get(2139060290 << 5 ^ -269517952), CertificatoMedico.DatiCertificato.EsitoLesioni.Value.ToString()));
                if (CertificatoMedico.DatiCertificato.EsitoLesioni.Value == SINOType.S)
                {
                    datiCert.AppendChild(CreateXmlNode(EncodedStrings.Get(378780972 ^ 378785520), CertificatoMedico.DatiCertificato.DescrizioneEsitoLesioni));
                }
            }

            // Written by member name, S or N, only when set.
            if (CertificatoMedico.DatiCertificato.InabilitaPermanente != null)
                datiCert.AppendChild(CreateXmlNode(EncodedStrings.Get(unchecked(927181633 - -1253482674) ^ -2114306051), CertificatoMedico.DatiCertificato.InabilitaPermanente.Value.ToString()));

            // The certificate type is written by member name, so PCDType.RTC becomes RTC. These
            // are the same texts ConvertToPCDType compares against when reading.
            if (CertificatoMedico.DatiCertificato.TipoCertificato != null)
                datiCert.AppendChild(CreateXmlNode(EncodedStrings.Get(unchecked(-373317712 - -509743714) ^ 136431146), CertificatoMedico.DatiCertificato.TipoCertificato.Value.ToString()));

            // The objective exam and the diagnosis are always written, even when empty. A null
            // value throws in CreateXmlNode.
            datiCert.AppendChild(CreateXmlNode(EncodedStrings.Get(2004155603 ^ 2004125833), CertificatoMedico.DatiCertificato.EsameObiettivo));

            datiCert.AppendChild(CreateXmlNode(EncodedStrings.Get(-2063419502 ^ -2063432194), CertificatoMedico.DatiCertificato.Diagnosi));


            // Tratta Prognosi
            if (CertificatoMedico.DatiCertificato.Prognosi != null)
            {
                // The prognosis is matched on its exact runtime type with GetType() ==. A subclass
                // of any of the three types matches none of the branches, and no prognosis element
                // is written for it.
                if (CertificatoMedico.DatiCertificato.Prognosi.GetType() == typeof(PrognosiNormale))
                {
                    // A normal prognosis gets a wrapper element that holds the start and end
                    // dates, each written only when set. The wrapper is appended even if both
                    // dates are null.
                    XmlElement prognosiNormaleEl = xmlDocument.CreateElement(EncodedStrings.Get(-1511246074 ^ -1511242884));
                    PrognosiNormale prognosi = (PrognosiNormale)CertificatoMedico.DatiCertificato.Prognosi;

                    if (prognosi.DataInizioPrognosi != null)
                        prognosiNormaleEl.AppendChild(CreateXmlNode(EncodedStrings.Get(-1401119868 >> 1 ^ -700565154), prognosi.DataInizioPrognosi.Value.ToString(EncodedStrings.Get(-1483407124 ^ -1483377666))));

                    if (prognosi.DataFinePrognosi != null)
                        prognosiNormaleEl.AppendChild(CreateXmlNode(EncodedStrings.Get(unchecked(1951941320 + -1445529219) ^ 506415233), prognosi.DataFinePrognosi.Value.ToString(EncodedStrings.Get(-1647562071 ^ 1827790482 ^ -247619799))));

                    datiCert.AppendChild(prognosiNormaleEl);
                }
                else if (CertificatoMedico.DatiCertificato.Prognosi.GetType() == typeof(PrognosiRiservata))
                {
                    // A reserved prognosis wraps its flag and an optional start date. No end date
                    // is written for this kind.
                    XmlElement prognosiRiservataEl = xmlDocument.CreateElement(EncodedStrings.Get(-1401119868 >> 1 ^ -700565206));
                    PrognosiRiservata prognosi = (PrognosiRiservata)CertificatoMedico.DatiCertificato.Prognosi;

                    // PrognosiR is read through .Value with no null check, so it must hold a value
                    // for this kind of prognosis; otherwise InvalidOperationException is thrown.
                    prognosiRiservataEl.AppendChild(CreateXmlNode(EncodedStrings.Get(unchecked(-(587184951)) ^ -587189817), prognosi.PrognosiR.Value.ToString()));
                    if (prognosi.DataInizioPrognosi != null)
                        prognosiRiservataEl.AppendChild(CreateXmlNode(EncodedStrings.Get(107364292 >> 2 ^ 26868589), prognosi.DataInizioPrognosi.Value.ToString(EncodedStrings.Get(499998916 >> 2 ^ 124988195))));

                    datiCert.AppendChild(prognosiRiservataEl);
                }
                else if (CertificatoMedico.DatiCertificato.Prognosi.GetType() == typeof(AssenzaPrognosi))
                {
                    // Absence of prognosis is written as one element with a fixed text from
                    // EncodedStrings.Get, not as a wrapper. When reading, AssenzaPrognosi is
                    // chosen only when a node holds an exact fixed text.
                    datiCert.AppendChild(CreateXmlNode(EncodedStrings.Get(unchecked(-346794250 - -1777770169) ^ 1430945931), EncodedStrings.Get(-832593070 ^ 49780577 ^ -861403011)));
                }
            }

            // Prescriptions and the doctor's observations are left out when null or empty, unlike
            // the exam and diagnosis above.
            if (!string.IsNullOrEmpty(CertificatoMedico.DatiCertificato.Prescrizioni))
                datiCert.AppendChild(CreateXmlNode(EncodedStrings.Get(-763599160 ^ -763601786), CertificatoMedico.DatiCertificato.Prescrizioni));

            if (!string.IsNullOrEmpty(CertificatoMedico.DatiCertificato.OsservazioniMedico))
                datiCert.AppendChild(CreateXmlNode(EncodedStrings.Get(-1913513898 >> 1 ^ -956728979), CertificatoMedico.DatiCertificato.OsservazioniMedico));

            // This follows the same rule as the injury outcome: the description is added only when
            // the value is S.
            if (CertificatoMedico.DatiCertificato.InvaliditaRiconosciute != null)
            {
                datiCert.AppendChild(CreateXmlNode(EncodedStrings.Get(~-1848637955 ^ 1848610668), CertificatoMedico.DatiCertificato.InvaliditaRiconosciute.Value.ToString()));
                if (CertificatoMedico.DatiCertificato.InvaliditaRiconosciute.Value == SINOType.S)
                {
                    datiCert.AppendChild(CreateXmlNode(EncodedStrings.Get(-2037823589 ^ -2037829115), CertificatoMedico.DatiCertificato.DescrizioneInvaliditaRiconosciute));
                }
            }

            // Tratta Ricovero
            if (CertificatoMedico.DatiCertificato.Ricovero != null)
            {
                // The two kinds of hospitalization write the text from GetValue under two
                // different element names. As with the prognosis, the exact-type test does not
                // match subclasses.
                if (CertificatoMedico.DatiCertificato.Ricovero.GetType() == typeof(Ricoverato))
                {
                    // On reading, any non-empty text at the first hospitalization path creates a
                    // new Ricoverato without arguments, so this written text itself is not
                    // restored.
                    datiCert.AppendChild(CreateXmlNode(EncodedStrings.Get(~227839422 ^ -227866715), CertificatoMedico.DatiCertificato.Ricovero.GetValue()));
                }
                else if (CertificatoMedico.DatiCertificato.Ricovero.GetType() == typeof(StrutturaRicovero))
                {
                    // On reading, the text found at the second path is passed to the
                    // StrutturaRicovero constructor.
                    datiCert.AppendChild(CreateXmlNode(EncodedStrings.Get(-1016987997 >> 2 ^ -254277036), CertificatoMedico.DatiCertificato.Ricovero.GetValue()));
                }
            }

            // Returned to GetCertificatoMedico, which appends it second, after the doctor part.
            return datiCert;
        }

        /// <summary>
        /// The employer part can end up with no children at all. Company name and current duty are
        /// optional, and the address element is added only when GetPartDatoreLavoroDomicilio
        /// returns one.
        /// </summary>
        private XmlElement GetPartDatoreLavoro(CertificatoMedicoType CertificatoMedico)
        {
            XmlElement datoreLavoro = xmlDocument.CreateElement(EncodedStrings.Get(2083670159 ^ 2083667629));

            if (!string.IsNullOrEmpty(CertificatoMedico.DatoreLavoro.RagioneSociale))
                datoreLavoro.AppendChild(CreateXmlNode(EncodedStrings.Get(2004155603 ^ 2004126445), CertificatoMedico.DatoreLavoro.RagioneSociale));

            // A null return means every address field was null or empty, and in that case nothing
            // is appended.
            XmlElement domicilio = GetPartDatoreLavoroDomicilio(CertificatoMedico);
            if (domicilio != null)
                datoreLavoro.AppendChild(domicilio);

            if (!string.IsNullOrEmpty(CertificatoMedico.DatoreLavoro.MansioneAttuale))
                datoreLavoro.AppendChild(CreateXmlNode(EncodedStrings.Get(1117368654 ^ 1117374224), CertificatoMedico.DatoreLavoro.MansioneAttuale));

            return datoreLavoro;
        }

        /// <summary>
        /// Adds each employer address field only when it is not null or empty, and returns null
        /// instead of an empty element. DatoreLavoro.Domicilio itself must be non-null.
        /// </summary>
        private XmlElement GetPartDatoreLavoroDomicilio(CertificatoMedicoType CertificatoMedico)
        {
            XmlElement domicilio = xmlDocument.CreateElement(EncodedStrings.Get(~227839422 ^ -227867455));

            if (!string.IsNullOrEmpty(CertificatoMedico.DatoreLavoro.Domicilio.Indirizzo))
                domicilio.AppendChild(CreateXmlNode(EncodedStrings.Get(unchecked(-(-445018740)) ^ 445010122), CertificatoMedico.DatoreLavoro.Domicilio.Indirizzo));

            if (!string.IsNullOrEmpty(CertificatoMedico.DatoreLavoro.Domicilio.Cap))
                domicilio.AppendChild(CreateXmlNode(EncodedStrings.Get(-1584985832 << 4 ^ 410052374), CertificatoMedico.DatoreLavoro.Domicilio.Cap));

            if (!string.IsNullOrEmpty(CertificatoMedico.DatoreLavoro.Domicilio.CodiceISTAT))
                domicilio.AppendChild(CreateXmlNode(EncodedStrings.Get(unchecked(-(279498288)) ^ -279493840), CertificatoMedico.DatoreLavoro.Domicilio.CodiceISTAT));

            if (!string.IsNullOrEmpty(CertificatoMedico.DatoreLavoro.Domicilio.Civico))
                domicilio.AppendChild(CreateXmlNode(EncodedStrings.Get(-689962380 >> 4 ^ -43092345), CertificatoMedico.DatoreLavoro.Domicilio.Civico));

            if (!string.IsNullOrEmpty(CertificatoMedico.DatoreLavoro.Domicilio.ASL))
                domicilio.AppendChild(CreateXmlNode(EncodedStrings.Get(~-587642196 ^ 587633793), CertificatoMedico.DatoreLavoro.Domicilio.ASL));

            // HasChildNodes is true once any of the five fields has been appended. For example, an
            // address with only a postal code gives an element with one child.
            if (domicilio.HasChildNodes)
                return domicilio;
            else
                return null;
        }

        /// <summary>
        /// The worker part always has four children in this order: personal data, residence,
        /// domicile and care domicile. The last two are appended even when they hold no values.
        /// </summary>
        private XmlElement GetPartLavoratore(CertificatoMedicoType CertificatoMedico)
        {
            XmlElement lavoratore = xmlDocument.CreateElement(EncodedStrings.Get(1319781555 ^ 1319788113));

            lavoratore.AppendChild(GetPartLavoratoreAnagrafica(CertificatoMedico));
            lavoratore.AppendChild(GetPartLavoratoreResidenzaLavoratore(CertificatoMedico));
            lavoratore.AppendChild(GetPartLavoratoreDomicilioLavoratore(CertificatoMedico));
            lavoratore.AppendChild(GetPartLavoratoreDomicilioCureLavoratore(CertificatoMedico));

            return lavoratore;
        }

        /// <summary>
        /// Fiscal code, surname, name and citizenship are always written and must be non-null. Sex
        /// and birth date are written only when set, and email and PEC only when not empty. Unlike
        /// the doctor's fiscal code, this one is not upper-cased.
        /// </summary>
        private XmlElement GetPartLavoratoreAnagrafica(CertificatoMedicoType CertificatoMedico)
        {
            XmlElement anagrafica = xmlDocument.CreateElement(EncodedStrings.Get(unchecked(560339628 - -322377134) ^ 882722538));

            anagrafica.AppendChild(CreateXmlNode(EncodedStrings.Get(184891842 ^ 184896412), CertificatoMedico.Lavoratore.Anagrafica.CodiceFiscale));
            anagrafica.AppendChild(CreateXmlNode(EncodedStrings.Get(259999758 ^ 260003150), CertificatoMedico.Lavoratore.Anagrafica.Cognome));
            anagrafica.AppendChild(CreateXmlNode(EncodedStrings.Get(unchecked(-1268206853 - -357193077) ^ -911010680), CertificatoMedico.Lavoratore.Anagrafica.Nome));

            // Written by member name, F or M. ConvertToFMType maps back only the two exact texts
            // it knows.
            if (CertificatoMedico.Lavoratore.Anagrafica.Sesso != null)
                anagrafica.AppendChild(CreateXmlNode(EncodedStrings.Get(-1016987997 >> 2 ^ -254254098), CertificatoMedico.Lavoratore.Anagrafica.Sesso.Value.ToString()));

            // Formatted with a pattern from EncodedStrings.Get and read back by ConvertToDate,
            // which uses fixed positions.
            if (CertificatoMedico.Lavoratore.Anagrafica.DataNascita != null)
                anagrafica.AppendChild(CreateXmlNode(EncodedStrings.Get(2139060290 << 5 ^ -269517176), CertificatoMedico.Lavoratore.Anagrafica.DataNascita.Value.ToString(EncodedStrings.Get(-1057644132 ^ -1057631602))));

            // Citizenship comes after the birth date and before the municipal data, which fixes
            // the child order.
            anagrafica.AppendChild(CreateXmlNode(EncodedStrings.Get(2139060290 << 5 ^ -269535458), CertificatoMedico.Lavoratore.Anagrafica.Cittadinanza));

            // The municipal data element is always appended, and its nation child is always
            // written inside it.
            anagrafica.AppendChild(GetPartLavoratoreAnagraficaDatiComunali(CertificatoMedico));

            if (!string.IsNullOrEmpty(CertificatoMedico.Lavoratore.Anagrafica.Email))
                anagrafica.AppendChild(CreateXmlNode(EncodedStrings.Get(-1564888834 ^ -1564870026), CertificatoMedico.Lavoratore.Anagrafica.Email));

            if (!string.IsNullOrEmpty(CertificatoMedico.Lavoratore.Anagrafica.PEC))
                anagrafica.AppendChild(CreateXmlNode(EncodedStrings.Get(-791737798 ^ -791708456), CertificatoMedico.Lavoratore.Anagrafica.PEC));

            return anagrafica;
        }

        /// <summary>
        /// The ISTAT code and the foreign municipality are optional. The nation is required and
        /// must be non-null, because it is trimmed.
        /// </summary>
        private XmlElement GetPartLavoratoreAnagraficaDatiComunali(CertificatoMedicoType CertificatoMedico)
        {
            XmlElement datiComunali = xmlDocument.CreateElement(EncodedStrings.Get(2083670159 ^ 2083667555));

            if (!string.IsNullOrEmpty(CertificatoMedico.Lavoratore.Anagrafica.DatiComunali.CodiceISTAT))
                datiComunali.AppendChild(CreateXmlNode(EncodedStrings.Get(-1708947196 ^ -1708917788), CertificatoMedico.Lavoratore.Anagrafica.DatiComunali.CodiceISTAT));

            datiComunali.AppendChild(CreateXmlNode(EncodedStrings.Get(1933616404 ^ 1933622956), CertificatoMedico.Lavoratore.Anagrafica.DatiComunali.Nazione));

            if (!string.IsNullOrEmpty(CertificatoMedico.Lavoratore.Anagrafica.DatiComunali.ComuneEstero))
                datiComunali.AppendChild(CreateXmlNode(EncodedStrings.Get(1372446475 << 3 ^ -1905356976), CertificatoMedico.Lavoratore.Anagrafica.DatiComunali.ComuneEstero));

            return datiComunali;
        }

        /// <summary>
        /// Street, postal code, municipal data and street number are written without a check, so
        /// all of them must be non-null. Only ASL is optional.
        /// </summary>
        private XmlElement GetPartLavoratoreResidenzaLavoratore(CertificatoMedicoType CertificatoMedico)
        {
            XmlElement residenzaLavoratore = xmlDocument.CreateElement(EncodedStrings.Get(unchecked(93262391 + 293159707) ^ 386409078));

            residenzaLavoratore.AppendChild(CreateXmlNode(EncodedStrings.Get(-726926219 ^ -1969419417 ^ 1580651948), CertificatoMedico.Lavoratore.ResidenzaLavoratore.Indirizzo));
            residenzaLavoratore.AppendChild(CreateXmlNode(EncodedStrings.Get(-2007577491 ^ -2007581957), CertificatoMedico.Lavoratore.ResidenzaLavoratore.CAP));

            // The municipal data sits between the postal code and the street number, which fixes
            // the child order.
            residenzaLavoratore.AppendChild(GetPartLavoratoreResidenzaLavoratoreDatiComunali(CertificatoMedico));

            residenzaLavoratore.AppendChild(CreateXmlNode(EncodedStrings.Get(unchecked(2113433273 + -393885680) ^ 1719550057), CertificatoMedico.Lavoratore.ResidenzaLavoratore.Civico));

            if (!string.IsNullOrEmpty(CertificatoMedico.Lavoratore.ResidenzaLavoratore.ASL))
                residenzaLavoratore.AppendChild(CreateXmlNode(EncodedStrings.Get(-1647562071 ^ 1827790482 ^ -247607831), CertificatoMedico.Lavoratore.ResidenzaLavoratore.ASL));

            return residenzaLavoratore;
        }

        /// <summary>
        /// Every domicile field is optional, so this element can be empty. GetPartLavoratore still
        /// appends it.
        /// </summary>
        private XmlElement GetPartLavoratoreDomicilioLavoratore(CertificatoMedicoType CertificatoMedico)
        {
            XmlElement domicilioLavoratore = xmlDocument.CreateElement(EncodedStrings.Get(-43087195 ^ -43057685));

            if (!string.IsNullOrEmpty(CertificatoMedico.Lavoratore.DomicilioLavoratore.Indirizzo))
                domicilioLavoratore.AppendChild(CreateXmlNode(EncodedStrings.Get(901272117 ^ -1227550569 ^ -2089983972), CertificatoMedico.Lavoratore.DomicilioLavoratore.Indirizzo));

            if (!string.IsNullOrEmpty(CertificatoMedico.Lavoratore.DomicilioLavoratore.CAP))
                domicilioLavoratore.AppendChild(CreateXmlNode(EncodedStrings.Get(499998916 >> 2 ^ 124989095), CertificatoMedico.Lavoratore.DomicilioLavoratore.CAP));

            // Municipal data is added only when the nation is not empty, so an ISTAT code without
            // a nation is not written. The DatiComunali object must exist for this test to run.
            if (!string.IsNullOrEmpty(CertificatoMedico.Lavoratore.DomicilioLavoratore.DatiComunali.Nazione))
                domicilioLavoratore.AppendChild(GetPartLavoratoreDomicilioLavoratoreDatiComunali(CertificatoMedico));

            if (!string.IsNullOrEmpty(CertificatoMedico.Lavoratore.DomicilioLavoratore.Civico))
                domicilioLavoratore.AppendChild(CreateXmlNode(EncodedStrings.Get(-726926219 ^ -1969419417 ^ 1580630450), CertificatoMedico.Lavoratore.DomicilioLavoratore.Civico));

            if (!string.IsNullOrEmpty(CertificatoMedico.Lavoratore.DomicilioLavoratore.ASL))
                domicilioLavoratore.AppendChild(CreateXmlNode(EncodedStrings.Get(-1401119868 >> 1 ^ -700552176), CertificatoMedico.Lavoratore.DomicilioLavoratore.ASL));

            // Phone contacts are written only when the object exists. Inside, the phone and the
            // mobile are each dropped when their number is empty, so the wrapper can still end up
            // with no children.
            if (CertificatoMedico.Lavoratore.DomicilioLavoratore.RecapitoTelefonico != null)
                domicilioLavoratore.AppendChild(GetPartLavoratoreDomicilioLavoratoreRecapitoTelefonico(CertificatoMedico.Lavoratore.DomicilioLavoratore.RecapitoTelefonico));

            return domicilioLavoratore;
        }

        /// <summary>
        /// Follows the same rules as the worker's domicile: every field is optional, and municipal
        /// data depends on the nation. It adds an optional Presso field and has no phone contacts.
        /// </summary>
        private XmlElement GetPartLavoratoreDomicilioCureLavoratore(CertificatoMedicoType CertificatoMedico)
        {
            XmlElement domicilioCureLavoratore = xmlDocument.CreateElement(EncodedStrings.Get(-1584985832 << 4 ^ 410052344));

            if (!string.IsNullOrEmpty(CertificatoMedico.Lavoratore.DomicilioCureLavoratore.Indirizzo))
                domicilioCureLavoratore.AppendChild(CreateXmlNode(EncodedStrings.Get(unchecked(1951941320 + -1445529219) ^ 506404603), CertificatoMedico.Lavoratore.DomicilioCureLavoratore.Indirizzo));

            if (!string.IsNullOrEmpty(CertificatoMedico.Lavoratore.DomicilioCureLavoratore.CAP))
                domicilioCureLavoratore.AppendChild(CreateXmlNode(EncodedStrings.Get(-1345954859 ^ -1345966781), CertificatoMedico.Lavoratore.DomicilioCureLavoratore.CAP));

            if (!string.IsNullOrEmpty(CertificatoMedico.Lavoratore.DomicilioCureLavoratore.DatiComunali.Nazione))
                domicilioCureLavoratore.AppendChild(GetPartLavoratoreDomicilioCureLavoratoreDatiComunali(CertificatoMedico));

            if (!string.IsNullOrEmpty(CertificatoMedico.Lavoratore.DomicilioCureLavoratore.Civico))
                domicilioCureLavoratore.AppendChild(CreateXmlNode(EncodedStrings.Get(1104607249 ^ 1088448131 ^ 20375602), CertificatoMedico.Lavoratore.DomicilioCureLavoratore.Civico));

            if (!string.IsNullOrEmpty(CertificatoMedico.Lavoratore.DomicilioCureLavoratore.ASL))
                domicilioCureLavoratore.AppendChild(CreateXmlNode(EncodedStrings.Get(588792133 ^ 588800151), CertificatoMedico.Lavoratore.DomicilioCureLavoratore.ASL));

            if (!string.IsNullOrEmpty(CertificatoMedico.Lavoratore.DomicilioCureLavoratore.Presso))
                domicilioCureLavoratore.AppendChild(CreateXmlNode(EncodedStrings.Get(1346260201 ^ 1346248101), CertificatoMedico.Lavoratore.DomicilioCureLavoratore.Presso));

            return domicilioCureLavoratore;
        }

        /// <summary>
        /// Landline comes before mobile. The wrapper is returned even when both helpers return
        /// null, so it can be empty.
        /// </summary>
        private XmlElement GetPartLavoratoreDomicilioLavoratoreRecapitoTelefonico(RecapitiTelefoniciType recapitiTelefonici)
        {
            XmlElement recapitiTelefoniciEl = xmlDocument.CreateElement(EncodedStrings.Get(69540715 ^ 69561537));

            XmlElement telefonoEl = getPartLavoratoreDomicilioLavoratoreRecapitoTelefonicoTelefono(recapitiTelefonici);
            if (telefonoEl != null)
                recapitiTelefoniciEl.AppendChild(telefonoEl);

            XmlElement cellulareEl = getPartLavoratoreDomicilioLavoratoreRecapitoTelefonicoCellulare(recapitiTelefonici);
            if (cellulareEl != null)
                recapitiTelefoniciEl.AppendChild(cellulareEl);

            return recapitiTelefoniciEl;
        }

        private XmlElement getPartLavoratoreDomicilioLavoratoreRecapitoTelefonicoTelefono(RecapitiTelefoniciType recapitiTelefonici)
        {
            // Se valore telefono non valorizzato esce e non aggiunge l'elemento
            if (string.IsNullOrEmpty(recapitiTelefonici.Telefono.Numero))
                return null;

            XmlElement telefonoEl = xmlDocument.CreateElement(EncodedStrings.Get(312421320 ^ 312412762));
            // Once the number has text, the prefix is written without a check, so
            // Telefono.PrefissoInternazionale must be non-null whenever Telefono.Numero is set.
            telefonoEl.AppendChild(CreateXmlNode(EncodedStrings.Get(-1210851219 >> 6 ^ -18925485), recapitiTelefonici.Telefono.PrefissoInternazionale));
            telefonoEl.AppendChild(CreateXmlNode(EncodedStrings.Get(1051718504 ^ 1051691882), recapitiTelefonici.Telefono.Numero));

            return telefonoEl;
        }

        private XmlElement getPartLavoratoreDomicilioLavoratoreRecapitoTelefonicoCellulare(RecapitiTelefoniciType recapitiTelefonici)
        {
            // Se valore cellulare non valorizzato esce e non aggiunge l'elemento
            if (string.IsNullOrEmpty(recapitiTelefonici.Cellulare.Numero))
                return null;

            XmlElement cellulareEl = xmlDocument.CreateElement(EncodedStrings.Get(207311873 ^ 207320343));
            // The same rule holds for the mobile: its prefix must be non-null whenever its number
            // is set. Cellulare itself must exist for the check above.
            cellulareEl.AppendChild(CreateXmlNode(EncodedStrings.Get(unchecked(-(-1974503039)) ^ 1974530477), recapitiTelefonici.Cellulare.PrefissoInternazionale));
            cellulareEl.AppendChild(CreateXmlNode(EncodedStrings.Get(790506192 ^ 790516434), recapitiTelefonici.Cellulare.Numero));

            return cellulareEl;
        }

        /// <summary>
        /// Residence municipal data: the ISTAT code and the foreign municipality are optional, and
        /// the nation is always written and must be non-null.
        /// </summary>
        private XmlElement GetPartLavoratoreResidenzaLavoratoreDatiComunali(CertificatoMedicoType CertificatoMedico)
        {
            XmlElement datiComunali = xmlDocument.CreateElement(EncodedStrings.Get(unchecked(-(-214869386)) ^ 214881126));

            if (!string.IsNullOrEmpty(CertificatoMedico.Lavoratore.ResidenzaLavoratore.DatiComunali.CodiceISTAT))
                datiComunali.AppendChild(CreateXmlNode(EncodedStrings.Get(unchecked(-(279498288)) ^ -279493840), CertificatoMedico.Lavoratore.ResidenzaLavoratore.DatiComunali.CodiceISTAT));

            datiComunali.AppendChild(CreateXmlNode(EncodedStrings.Get(588792133 ^ 588798717), CertificatoMedico.Lavoratore.ResidenzaLavoratore.DatiComunali.Nazione));

            if (!string.IsNullOrEmpty(CertificatoMedico.Lavoratore.ResidenzaLavoratore.DatiComunali.ComuneEstero))
                datiComunali.AppendChild(CreateXmlNode(EncodedStrings.Get(-435017021 ^ -435003957), CertificatoMedico.Lavoratore.ResidenzaLavoratore.DatiComunali.ComuneEstero));

            return datiComunali;
        }

        /// <summary>
        /// Called only after the domicile's nation was found to be non-empty, so the nation child
        /// here always has text.
        /// </summary>
        private XmlElement GetPartLavoratoreDomicilioLavoratoreDatiComunali(CertificatoMedicoType CertificatoMedico)
        {
            XmlElement datiComunali = xmlDocument.CreateElement(EncodedStrings.Get(790506192 ^ 790518844));

            if (!string.IsNullOrEmpty(CertificatoMedico.Lavoratore.DomicilioLavoratore.DatiComunali.CodiceISTAT))
                datiComunali.AppendChild(CreateXmlNode(EncodedStrings.Get(-1708947196 ^ -1708917788), CertificatoMedico.Lavoratore.DomicilioLavoratore.DatiComunali.CodiceISTAT));

            datiComunali.AppendChild(CreateXmlNode(EncodedStrings.Get(326436795 ^ 326441987), CertificatoMedico.Lavoratore.DomicilioLavoratore.DatiComunali.Nazione));

            if (!string.IsNullOrEmpty(CertificatoMedico.Lavoratore.DomicilioLavoratore.DatiComunali.ComuneEstero))
                datiComunali.AppendChild(CreateXmlNode(EncodedStrings.Get(1117368654 ^ 1117374022), CertificatoMedico.Lavoratore.DomicilioLavoratore.DatiComunali.ComuneEstero));

            return datiComunali;
        }

        /// <summary>
        /// The care domicile uses the same check: this runs only once its nation is non-empty.
        /// </summary>
        private XmlElement GetPartLavoratoreDomicilioCureLavoratoreDatiComunali(CertificatoMedicoType CertificatoMedico)
        {
            XmlElement datiComunali = xmlDocument.CreateElement(EncodedStrings.Get(-1210851219 >> 6 ^ -18925203));

            if (!string.IsNullOrEmpty(CertificatoMedico.Lavoratore.DomicilioCureLavoratore.DatiComunali.CodiceISTAT))
                datiComunali.AppendChild(CreateXmlNode(EncodedStrings.Get(unchecked(-904910819 - 1754836113) ^ 1635191148), CertificatoMedico.Lavoratore.DomicilioCureLavoratore.DatiComunali.CodiceISTAT));

            datiComunali.AppendChild(CreateXmlNode(EncodedStrings.Get(unchecked(2015818623 + 17618844) ^ 2033438883), CertificatoMedico.Lavoratore.DomicilioCureLavoratore.DatiComunali.Nazione));

            if (!string.IsNullOrEmpty(CertificatoMedico.Lavoratore.DomicilioCureLavoratore.DatiComunali.ComuneEstero))
                datiComunali.AppendChild(CreateXmlNode(EncodedStrings.Get(-1584985832 << 4 ^ 410052232), CertificatoMedico.Lavoratore.DomicilioCureLavoratore.DatiComunali.ComuneEstero));

            return datiComunali;
        }

        /// <summary>
        /// Writes the event part. Date and time are written only when set, the place and the
        /// findings always, the municipal data always, and the remaining strings only when not
        /// empty. The order of these appends fixes the child sequence of the event element.
        /// </summary>
        private XmlElement GetPartEvento(CertificatoMedicoType CertificatoMedico)
        {
            XmlElement evento = xmlDocument.CreateElement(EncodedStrings.Get(2004155603 ^ 2004142831));

            // The event date is formatted with a pattern from EncodedStrings.Get. ConvertToDate
            // reads it back from fixed positions.
            if (CertificatoMedico.Evento.DataEvento != null)
                evento.AppendChild(CreateXmlNode(EncodedStrings.Get(-435017021 ^ -435006767), CertificatoMedico.Evento.DataEvento.Value.ToString(EncodedStrings.Get(840470662 ^ 840491924))));

            // Only the time of day of OraEvento matters. When reading, ConvertToTime takes the
            // hour, minute and second from positions 0, 3 and 6 and sets the date to the current
            // day, so a round trip depends on the time pattern matching that layout.
            if (CertificatoMedico.Evento.OraEvento != null)
                evento.AppendChild(CreateXmlNode(EncodedStrings.Get(-349431591 ^ -349413133), CertificatoMedico.Evento.OraEvento.Value.ToString(EncodedStrings.Get(-1823552193 ^ -1823558273))));

            // The place of the event is always written and must be non-null.
            evento.AppendChild(CreateXmlNode(EncodedStrings.Get(1738434582 << 6 ^ -409305644), CertificatoMedico.Evento.LuogoEvento));

            // Built inline rather than by a helper, and appended even when it holds only the
            // nation, which must be non-null.
            XmlElement datiComunali = xmlDocument.CreateElement(EncodedStrings.Get(1933616404 ^ 1933628408));
            if (!string.IsNullOrEmpty(CertificatoMedico.Evento.DatiComunali.CodiceISTAT))
                datiComunali.AppendChild(CreateXmlNode(EncodedStrings.Get(unchecked(-1831667770 + -192174403) ^ -2023822237), CertificatoMedico.Evento.DatiComunali.CodiceISTAT));
            datiComunali.AppendChild(CreateXmlNode(EncodedStrings.Get(unchecked(-1831667770 + -192174403) ^ -2023848645), CertificatoMedico.Evento.DatiComunali.Nazione));
            if (!string.IsNullOrEmpty(CertificatoMedico.Evento.DatiComunali.ComuneEstero))
                datiComunali.AppendChild(CreateXmlNode(EncodedStrings.Get(840470662 ^ 840492942), CertificatoMedico.Evento.DatiComunali.ComuneEstero));
            // Placed after the place and before the street, which fixes its position among the
            // event's children.
            evento.AppendChild(datiComunali);

            if (!string.IsNullOrEmpty(CertificatoMedico.Evento.Indirizzo))
                evento.AppendChild(CreateXmlNode(EncodedStrings.Get(1766309268 ^ 1766301482), CertificatoMedico.Evento.Indirizzo));

            if (!string.IsNullOrEmpty(CertificatoMedico.Evento.Civico))
                evento.AppendChild(CreateXmlNode(EncodedStrings.Get(-1017645307 >> 4 ^ -63632944), CertificatoMedico.Evento.Civico));

            // The date and time of leaving work follow the same rules as the event's date and
            // time.
            if (CertificatoMedico.Evento.DataAbbandonoLavoro != null)
                evento.AppendChild(CreateXmlNode(EncodedStrings.Get(1319781555 ^ 1319779549), CertificatoMedico.Evento.DataAbbandonoLavoro.Value.ToString(EncodedStrings.Get(2104414986 ^ 2104401944))));

            if (CertificatoMedico.Evento.OraAbbandonoLavoro != null)
                evento.AppendChild(CreateXmlNode(EncodedStrings.Get(-2063419502 ^ -2063413494), CertificatoMedico.Evento.OraAbbandonoLavoro.Value.ToString(EncodedStrings.Get(unchecked(974366527 - -1370826352) ^ -1949780497))));

            if (!string.IsNullOrEmpty(CertificatoMedico.Evento.CauseCircostanze))
                evento.AppendChild(CreateXmlNode(EncodedStrings.Get(1689437110 >> 2 ^ 422365229), CertificatoMedico.Evento.CauseCircostanze));

            // The last child. Accertamenti must be non-null.
            evento.AppendChild(CreateXmlNode(EncodedStrings.Get(unchecked(482670205 - -953662923) ^ 1436339372), CertificatoMedico.Evento.Accertamenti));

            return evento;
        }

        #endregion

        #region XML_PRIVATE

        /// <summary>
        /// Crea un nuovo XmlNode
        /// </summary>
        /// <param name="name">Nome del nodo</param>
        /// <param name="textNode">Testo del nodo</param>
        private XmlNode CreateXmlNode(string name, string textNode)
        {
            XmlElement newElement;
            // Every text element in the output is created here from the shared document, so it can
            // be appended anywhere in that document.
            newElement = this.xmlDocument.CreateElement(name);
            // Trim removes leading and trailing white space and is called on textNode directly, so
            // a null value throws NullReferenceException. InnerText stores literal text, so
            // characters such as < and & are escaped when serialized instead of being read as
            // markup.
            newElement.InnerText = textNode.Trim();
            return newElement;
        }

        #endregion

        #region XML_METHODS

        /// <summary>
        /// Estrae da file XML sorgente
        /// </summary>
        /// <param name="xmlSource">File XML sorgente</param>
        /// <returns>Lista di Certificati Medici</returns>
        public List<CertificatoMedicoType> GetCertificatiMediciFromXml(string xmlSource)
        {
            // One entry per selected certificate node. The list comes back empty when the
            // selection matches nothing.
            List<CertificatoMedicoType> lstCertificatoMedico = new List<CertificatoMedicoType>();

            XmlDocument doc = new XmlDocument();
            // With XmlResolver set to null, Load does not fetch external resources such as DTDs or
            // external entities. It must be set before Load to have any effect.
            doc.XmlResolver = null;
            // Load treats xmlSource as a path or URI, not as XML text. Malformed XML throws
            // XmlException out of this method.
            doc.Load(xmlSource);
            // No namespaces are added to this manager, so the XPath expressions can only match
            // elements that are in no namespace.
            XmlNamespaceManager NS = new XmlNamespaceManager(doc.NameTable);

            // Each node that matches this XPath becomes one certificate, and every field path
            // below is evaluated relative to it.
            XmlNodeList cert = doc.SelectNodes(EncodedStrings.Get(unchecked(927181633 - -1253482674) ^ -2114309389));

            foreach (XmlNode nodeCert in cert)
            {
                // The nested parts such as Medico, DatiCertificato and Lavoratore are assigned
                // into directly, so they must already exist after construction. Otherwise the
                // first assignment throws NullReferenceException.
                CertificatoMedicoType certificatoMedicoType = new CertificatoMedicoType();

                #region PARTE MEDICO

                // GetNodeValue returns null for a missing node and an empty string for an empty
                // one. Both are stored unchanged, and the write methods treat them alike wherever
                // they check with IsNullOrEmpty.
                certificatoMedicoType.Medico.CodiceFiscale = GetNodeValue(nodeCert, EncodedStrings.Get(~1105937636 ^ -1105935797), NS);
                certificatoMedicoType.Medico.Cognome = GetNodeValue(nodeCert, EncodedStrings.Get(2104414986 ^ 2104404598), NS);
                certificatoMedicoType.Medico.Nome = GetNodeValue(nodeCert, EncodedStrings.Get(-1357050440 ^ -1357024220), NS);

                #endregion

                #region PARTE DATI CERTIFICATO

                // Read whatever ResourceId is, so the identifier is filled even for the id whose
                // output leaves it out.
                certificatoMedicoType.DatiCertificato.IdentificativoCertificatoUtente = GetNodeValue(nodeCert, EncodedStrings.Get(207311873 ^ 207302071), NS);
                certificatoMedicoType.DatiCertificato.CodiceIstat = GetNodeValue(nodeCert, EncodedStrings.Get(unchecked(-(-445018740)) ^ 444991596), NS);
                // Dates go through ConvertToDate. A missing or empty value gives null, but a
                // malformed one gives DateTime(1,1,1), so on the next write it is still treated as
                // present and set.
                certificatoMedicoType.DatiCertificato.DataVisita = ConvertToDate(GetNodeValue(nodeCert, EncodedStrings.Get(2104414986 ^ 2104404312), NS));
                // Yes/no fields accept only the two exact texts ConvertToSINOType checks. Any
                // other text, including a different case, becomes null.
                certificatoMedicoType.DatiCertificato.MalattiaInfettiva = ConvertToSINOType(GetNodeValue(nodeCert, EncodedStrings.Get(unchecked(-(-1974503039)) ^ 1974533365), NS));
                certificatoMedicoType.DatiCertificato.DataDecesso = ConvertToDate(GetNodeValue(nodeCert, EncodedStrings.Get(1773563485 << 3 ^ 1303578680), NS));
                certificatoMedicoType.DatiCertificato.AutopsiaGiudiziaria = ConvertToSINOType(GetNodeValue(nodeCert, EncodedStrings.Get(unchecked(-2069375963 - -1935138376) ^ -134231705), NS));
                certificatoMedicoType.DatiCertificato.RiscontroDiagnostico = ConvertToSINOType(GetNodeValue(nodeCert, EncodedStrings.Get(69540715 ^ 69558335), NS));
                certificatoMedicoType.DatiCertificato.EsitoLesioni = ConvertToSINOType(GetNodeValue(nodeCert, EncodedStrings.Get(-1401119868 >> 1 ^ -700567148), NS));
                certificatoMedicoType.DatiCertificato.DescrizioneEsitoLesioni = GetNodeValue(nodeCert, EncodedStrings.Get(1773563485 << 3 ^ 1303580282), NS);
                // The certificate type accepts six exact texts, and any other value becomes null.
                certificatoMedicoType.DatiCertificato.TipoCertificato = ConvertToPCDType(GetNodeValue(nodeCert, EncodedStrings.Get(unchecked(367050433 + -565763281) ^ -198731184), NS));
                certificatoMedicoType.DatiCertificato.EsameObiettivo = GetNodeValue(nodeCert, EncodedStrings.Get(901272117 ^ -1227550569 ^ -2089993920), NS);
                certificatoMedicoType.DatiCertificato.Diagnosi = GetNodeValue(nodeCert, EncodedStrings.Get(unchecked(2113433273 + -393885680) ^ 1719552747), NS);
                // The start and end dates of a normal prognosis are read first, and the kind of
                // prognosis is chosen from which values are present.
                System.Nullable<DateTime> DatiCertificatoPrognosiInizio = ConvertToDate(GetNodeValue(nodeCert, EncodedStrings.Get(419771895 ^ 655536711 ^ 1041759060), NS));
                System.Nullable<DateTime> DatiCertificatoPrognosiFine = ConvertToDate(GetNodeValue(nodeCert, EncodedStrings.Get(-1194187646 >> 2 ^ -298519444), NS));

                // A normal prognosis needs both dates to be non-null. A present but unreadable
                // date still counts, because it becomes DateTime(1,1,1) rather than null. For
                // example, a start text of abc is non-empty but only 3 characters long, so it
                // becomes DateTime(1,1,1) and, together with an end date, still builds a
                // PrognosiNormale.
                if (DatiCertificatoPrognosiInizio != null && DatiCertificatoPrognosiFine != null)
                {
                    PrognosiNormale prognosi = new PrognosiNormale();
                    prognosi.DataInizioPrognosi = DatiCertificatoPrognosiInizio;
                    prognosi.DataFinePrognosi = DatiCertificatoPrognosiFine;
                    certificatoMedicoType.DatiCertificato.Prognosi = prognosi;
                }
                else
                {
                    // Otherwise the start date is read again from a second path, overwriting the
                    // value read above. A normal-prognosis start date that has no end date is
                    // therefore discarded.
                    DatiCertificatoPrognosiInizio = ConvertToDate(GetNodeValue(nodeCert, EncodedStrings.Get(-1611022285 ^ -1611022973), NS));
                    if (DatiCertificatoPrognosiInizio != null)
                    {
                        PrognosiRiservata prognosi = new PrognosiRiservata();
                        // The reserved flag is converted like any other yes/no value, so unknown
                        // text leaves it null.
                        prognosi.PrognosiR = ConvertToSINOType(GetNodeValue(nodeCert, EncodedStrings.Get(440695248 ^ 440666060), NS));
                        prognosi.DataInizioPrognosi = DatiCertificatoPrognosiInizio;
                        certificatoMedicoType.DatiCertificato.Prognosi = prognosi;
                    }
                    else
                    if (GetNodeValue(nodeCert, EncodedStrings.Get(unchecked(-1831667770 + -192174403) ^ -2023825163), NS) == EncodedStrings.Get(-1708947196 ^ -1708935862))
                    {
                        // This is reached only when no reserved start date was found, and only
                        // when the node holds exactly the fixed text. Otherwise Prognosi is not
                        // assigned here.
                        certificatoMedicoType.DatiCertificato.Prognosi = new AssenzaPrognosi();
                    }
                }
                certificatoMedicoType.DatiCertificato.Prescrizioni = GetNodeValue(nodeCert, EncodedStrings.Get(~1105937636 ^ -1105934941), NS);
                certificatoMedicoType.DatiCertificato.OsservazioniMedico = GetNodeValue(nodeCert, EncodedStrings.Get(-240314055 ^ 1837376972 ^ -1675017727), NS);
                certificatoMedicoType.DatiCertificato.InvaliditaRiconosciute = ConvertToSINOType(GetNodeValue(nodeCert, EncodedStrings.Get(-1101077734 ^ -1101095898), NS));
                certificatoMedicoType.DatiCertificato.DescrizioneInvaliditaRiconosciute = GetNodeValue(nodeCert, EncodedStrings.Get(~1105937636 ^ -1105935209), NS);
                certificatoMedicoType.DatiCertificato.InabilitaPermanente = ConvertToSINOType(GetNodeValue(nodeCert, EncodedStrings.Get(467226095 ^ 467218973), NS));
                // Any non-empty text at the first path selects Ricoverato, and that text is not
                // kept. The second path is read only when the first is null or empty, and its
                // text, if non-empty, goes to StrutturaRicovero. With both paths empty, Ricovero
                // is not assigned.
                System.String DatiCertificatoRicoveroOspedaliero = GetNodeValue(nodeCert, EncodedStrings.Get(unchecked(-(587184951)) ^ -587152139), NS);
                if (string.IsNullOrEmpty(DatiCertificatoRicoveroOspedaliero))
                {
                    DatiCertificatoRicoveroOspedaliero = GetNodeValue(nodeCert, EncodedStrings.Get(-1485040318 >> 6 ^ -23236575), NS);
                    if (!string.IsNullOrEmpty(DatiCertificatoRicoveroOspedaliero))
                    {
                        certificatoMedicoType.DatiCertificato.Ricovero = new StrutturaRicovero(DatiCertificatoRicoveroOspedaliero);
                    }
                }
                else
                {
                    certificatoMedicoType.DatiCertificato.Ricovero = new Ricoverato();
                }

                #endregion

                #region PARTE DATORE DI LAVORO

                certificatoMedicoType.DatoreLavoro.RagioneSociale = GetNodeValue(nodeCert, EncodedStrings.Get(-1832893736 ^ -1832861086), NS);
                // The employer address is built as a new object and assigned as a whole. Absent
                // fields stay null, which GetPartDatoreLavoroDomicilio treats the same as empty.
                DomicilioType datoreLavoroDomicilio = new DomicilioType();
                datoreLavoroDomicilio.Indirizzo = GetNodeValue(nodeCert, EncodedStrings.Get(unchecked(-370656782 - 1937122488) ^ 1987220942), NS);
                datoreLavoroDomicilio.Cap = GetNodeValue(nodeCert, EncodedStrings.Get(999890695 ^ 1450785731 ^ 1843439100), NS);
                datoreLavoroDomicilio.CodiceISTAT = GetNodeValue(nodeCert, EncodedStrings.Get(-2108327866 ^ -2108294858), NS);
                datoreLavoroDomicilio.Civico = GetNodeValue(nodeCert, EncodedStrings.Get(440695248 ^ 440727656), NS);
                datoreLavoroDomicilio.ASL = GetNodeValue(nodeCert, EncodedStrings.Get(-666854736 ^ -666887354), NS);
                // Replaces whatever Domicilio the constructor created, unlike the worker's address
                // parts, which are filled in place.
                certificatoMedicoType.DatoreLavoro.Domicilio = datoreLavoroDomicilio;
                certificatoMedicoType.DatoreLavoro.MansioneAttuale = GetNodeValue(nodeCert, EncodedStrings.Get(~395484253 ^ -395452020), NS);

                #endregion

                #region PARTE LAVORATORE

                certificatoMedicoType.Lavoratore.Anagrafica.CodiceFiscale = GetNodeValue(nodeCert, EncodedStrings.Get(unchecked(734186490 + 1864727989) ^ -1696019515), NS);
                certificatoMedicoType.Lavoratore.Anagrafica.Cognome = GetNodeValue(nodeCert, EncodedStrings.Get(-1990645869 ^ -1990613721), NS);
                certificatoMedicoType.Lavoratore.Anagrafica.Nome = GetNodeValue(nodeCert, EncodedStrings.Get(unchecked(-(-445018740)) ^ 445051014), NS);
                // Sex accepts two exact texts. Anything else becomes null, and
                // GetPartLavoratoreAnagrafica then skips the element.
                certificatoMedicoType.Lavoratore.Anagrafica.Sesso = ConvertToFMType(GetNodeValue(nodeCert, EncodedStrings.Get(-763599160 ^ -763566622), NS));
                certificatoMedicoType.Lavoratore.Anagrafica.DataNascita = ConvertToDate(GetNodeValue(nodeCert, EncodedStrings.Get(440695248 ^ 440728244), NS));
                // The nested municipal data objects are filled in place, so they must exist after
                // construction.
                certificatoMedicoType.Lavoratore.Anagrafica.DatiComunali.CodiceISTAT = GetNodeValue(nodeCert, EncodedStrings.Get(43771092 >> 5 ^ 1334412), NS);
                certificatoMedicoType.Lavoratore.Anagrafica.DatiComunali.Nazione = GetNodeValue(nodeCert, EncodedStrings.Get(682349199 << 6 ^ 720644042), NS);
                certificatoMedicoType.Lavoratore.Anagrafica.DatiComunali.ComuneEstero = GetNodeValue(nodeCert, EncodedStrings.Get(-1823552193 ^ -1823585955), NS);
                certificatoMedicoType.Lavoratore.Anagrafica.Email = GetNodeValue(nodeCert, EncodedStrings.Get(1117368654 ^ 1117336970), NS);
                certificatoMedicoType.Lavoratore.Anagrafica.PEC = GetNodeValue(nodeCert, EncodedStrings.Get(790506192 ^ 790539822), NS);
                certificatoMedicoType.Lavoratore.Anagrafica.Cittadinanza = GetNodeValue(nodeCert, EncodedStrings.Get(1689437110 >> 2 ^ 422327769), NS);
                certificatoMedicoType.Lavoratore.ResidenzaLavoratore.Indirizzo = GetNodeValue(nodeCert, EncodedStrings.Get(1051095354 ^ 1051128902), NS);
                certificatoMedicoType.Lavoratore.ResidenzaLavoratore.CAP = GetNodeValue(nodeCert, EncodedStrings.Get(-1210851219 >> 6 ^ -18888111), NS);
                certificatoMedicoType.Lavoratore.ResidenzaLavoratore.DatiComunali.CodiceISTAT = GetNodeValue(nodeCert, EncodedStrings.Get(184891842 ^ 184926170), NS);
                certificatoMedicoType.Lavoratore.ResidenzaLavoratore.DatiComunali.Nazione = GetNodeValue(nodeCert, EncodedStrings.Get(-1485040318 >> 6 ^ -23234849), NS);
                certificatoMedicoType.Lavoratore.ResidenzaLavoratore.DatiComunali.ComuneEstero = GetNodeValue(nodeCert, EncodedStrings.Get(378780972 ^ 378747864), NS);
                certificatoMedicoType.Lavoratore.ResidenzaLavoratore.Civico = GetNodeValue(nodeCert, EncodedStrings.Get(~-587642196 ^ 587608635), NS);
                certificatoMedicoType.Lavoratore.ResidenzaLavoratore.ASL = GetNodeValue(nodeCert, EncodedStrings.Get(~395484253 ^ -395451372), NS);
                certificatoMedicoType.Lavoratore.DomicilioLavoratore.Indirizzo = GetNodeValue(nodeCert, EncodedStrings.Get(378780972 ^ 378747602), NS);
                certificatoMedicoType.Lavoratore.DomicilioLavoratore.CAP = GetNodeValue(nodeCert, EncodedStrings.Get(unchecked(1695818960 + 1517074037) ^ -1082109161), NS);
                certificatoMedicoType.Lavoratore.DomicilioLavoratore.DatiComunali.CodiceISTAT = GetNodeValue(nodeCert, EncodedStrings.Get(-1358017868 ^ -1357987282), NS);
                certificatoMedicoType.Lavoratore.DomicilioLavoratore.DatiComunali.Nazione = GetNodeValue(nodeCert, EncodedStrings.Get(unchecked(1813657548 - 2139720287) ^ -326097823), NS);
                certificatoMedicoType.Lavoratore.DomicilioLavoratore.DatiComunali.ComuneEstero = GetNodeValue(nodeCert, EncodedStrings.Get(unchecked(2015818623 + 17618844) ^ 2033402477), NS);
                certificatoMedicoType.Lavoratore.DomicilioLavoratore.Civico = GetNodeValue(nodeCert, EncodedStrings.Get(1933616404 ^ 1933585662), NS);
                certificatoMedicoType.Lavoratore.DomicilioLavoratore.ASL = GetNodeValue(nodeCert, EncodedStrings.Get(unchecked(-(-42124564)) ^ 42094380), NS);
                // parte che riguarda il recapito telefonico
                string recapitiTelPrefIntCell = GetNodeValue(nodeCert, EncodedStrings.Get(unchecked(-(-1974503039)) ^ 1974471935), NS);
                string recapitiTelNumCell = GetNodeValue(nodeCert, EncodedStrings.Get(107364292 >> 2 ^ 26805465), NS);
                string recapitiTelPrefIntTel = GetNodeValue(nodeCert, EncodedStrings.Get(-791737798 ^ -791707254), NS);
                string recapitiTelNumTel = GetNodeValue(nodeCert, EncodedStrings.Get(1578476254 ^ 1578446472), NS);

                // The contacts object is created only when at least one of the four values is
                // non-empty. For example, with only a mobile number present, it holds that number
                // and three nulls, and writing it back later emits only the mobile element,
                // provided its prefix is not null. With all four values missing,
                // RecapitoTelefonico is not assigned.
                if (!string.IsNullOrEmpty(recapitiTelPrefIntCell) ||
                    !string.IsNullOrEmpty(recapitiTelPrefIntTel) ||
                    !string.IsNullOrEmpty(recapitiTelNumCell) ||
                    !string.IsNullOrEmpty(recapitiTelNumTel))
                {
                    // Cellulare and Telefono are assigned into directly, so they must exist after
                    // RecapitiTelefoniciType is constructed.
                    RecapitiTelefoniciType recapitiTelefonici = new RecapitiTelefoniciType();
                    recapitiTelefonici.Cellulare.PrefissoInternazionale = recapitiTelPrefIntCell;
                    recapitiTelefonici.Cellulare.Numero = recapitiTelNumCell;
                    recapitiTelefonici.Telefono.PrefissoInternazionale = recapitiTelPrefIntTel;
                    recapitiTelefonici.Telefono.Numero = recapitiTelNumTel;
                    // aggiunge recapitiTelefonici
                    certificatoMedicoType.Lavoratore.DomicilioLavoratore.RecapitoTelefonico = recapitiTelefonici;
                }
                // The care-domicile fields are read like the domicile's. Presso is kept as plain
                // text.
                certificatoMedicoType.Lavoratore.DomicilioCureLavoratore.Indirizzo = GetNodeValue(nodeCert, EncodedStrings.Get(unchecked(-(-685073991)) ^ 685107867), NS);
                certificatoMedicoType.Lavoratore.DomicilioCureLavoratore.CAP = GetNodeValue(nodeCert, EncodedStrings.Get(-1564888834 ^ -1564918330), NS);
                certificatoMedicoType.Lavoratore.DomicilioCureLavoratore.DatiComunali.CodiceISTAT = GetNodeValue(nodeCert, EncodedStrings.Get(-1708947196 ^ -1708981108), NS);
                certificatoMedicoType.Lavoratore.DomicilioCureLavoratore.DatiComunali.Nazione = GetNodeValue(nodeCert, EncodedStrings.Get(-1611022285 ^ -1611051471), NS);
                certificatoMedicoType.Lavoratore.DomicilioCureLavoratore.DatiComunali.ComuneEstero = GetNodeValue(nodeCert, EncodedStrings.Get(-615933669 ^ -615966865), NS);
                certificatoMedicoType.Lavoratore.DomicilioCureLavoratore.Civico = GetNodeValue(nodeCert, EncodedStrings.Get(unchecked(-1725522131 - 659022192) ^ 1910387533), NS);
                certificatoMedicoType.Lavoratore.DomicilioCureLavoratore.ASL = GetNodeValue(nodeCert, EncodedStrings.Get(unchecked(-(279498288)) ^ -279462250), NS);
                certificatoMedicoType.Lavoratore.DomicilioCureLavoratore.Presso = GetNodeValue(nodeCert, EncodedStrings.Get(-813796138 ^ -813761728), NS);

                #endregion

                #region PARTE EVENTO

                // The event's municipal data follows the same null, empty or text rule as the
                // other strings.
                certificatoMedicoType.Evento.DatiComunali.CodiceISTAT = GetNodeValue(nodeCert, EncodedStrings.Get(unchecked(367050433 + -565763281) ^ -198742500), NS);
                certificatoMedicoType.Evento.DatiComunali.Nazione = GetNodeValue(nodeCert, EncodedStrings.Get(unchecked(-(-812243840)) ^ 812207022), NS);
                certificatoMedicoType.Evento.DatiComunali.ComuneEstero = GetNodeValue(nodeCert, EncodedStrings.Get(901272117 ^ -1227550569 ^ -2089954614), NS);
                certificatoMedicoType.Evento.Indirizzo = GetNodeValue(nodeCert, EncodedStrings.Get(-43087195 ^ -43116023), NS);
                certificatoMedicoType.Evento.Civico = GetNodeValue(nodeCert, EncodedStrings.Get(unchecked(-(-148997845)) ^ 148968965), NS);
                certificatoMedicoType.Evento.DataEvento = ConvertToDate(GetNodeValue(nodeCert, EncodedStrings.Get(unchecked(-(-748082346)) ^ 748045380), NS));
                // Times go through ConvertToTime, which sets the date to the current day.
                certificatoMedicoType.Evento.OraEvento = ConvertToTime(GetNodeValue(nodeCert, EncodedStrings.Get(588792133 ^ 588828753), NS));
                certificatoMedicoType.Evento.LuogoEvento = GetNodeValue(nodeCert, EncodedStrings.Get(1689437110 >> 2 ^ 422322645), NS);
                certificatoMedicoType.Evento.DataAbbandonoLavoro = ConvertToDate(GetNodeValue(nodeCert, EncodedStrings.Get(326436795 ^ 326473435), NS));
                certificatoMedicoType.Evento.OraAbbandonoLavoro = ConvertToTime(GetNodeValue(nodeCert, EncodedStrings.Get(655549259 ^ 1593717839 ^ 2045527708), NS));
                certificatoMedicoType.Evento.CauseCircostanze = GetNodeValue(nodeCert, EncodedStrings.Get(378780972 ^ 378744034), NS);
                certificatoMedicoType.Evento.Accertamenti = GetNodeValue(nodeCert, EncodedStrings.Get(1117368654 ^ 1117332302), NS);

                #endregion

                // Certificates are added in the order in which the selection returned the nodes.
                lstCertificatoMedico.Add(certificatoMedicoType);
            }

            // An exception while reading any node leaves this method, so no partial list is
            // returned.
            return lstCertificatoMedico;
        }

        /// <summary>
        /// Restituice il valore del nodo identificato dal parametro xmlPath
        /// </summary>
        /// <remarks>Ritorna null se il nodo non esiste</remarks>
        private string GetDocumentNodeValue(XmlDocument xmlDocToLoad, string xmlPath, XmlNamespaceManager NS)
        {
            // Performs the same lookup as GetNodeValue, but on a whole document, and swallows
            // every exception from the selection. Any failure, such as an invalid XPath, returns
            // null exactly as a missing node does, so the two cases cannot be told apart.
            try
            {
                XmlNode nodeToSelect = xmlDocToLoad.SelectSingleNode(xmlPath, NS);
                if (nodeToSelect != null)
                {
                    // An empty string is kept apart from null: the node exists but has no text.
                    // InnerText joins all descendant text, so for an element with children it
                    // returns their combined text.
                    if (!String.IsNullOrEmpty(nodeToSelect.InnerText))
                    {
                        return nodeToSelect.InnerText;
                    }
                    else
                    {
                        return String.Empty;
                    }
                }
                else
                {
                    return null;
                }
            }
            catch
            {
            }

            // Reached only after an exception has been caught.
            return null;
        }

        /// <summary>
        /// Evaluates xmlPath relative to nodePar and returns the node's InnerText. It returns
        /// String.Empty when the node exists without text, and null when nothing matches. It
        /// catches nothing, so an invalid XPath throws XPathException out of
        /// GetCertificatiMediciFromXml. When several nodes match, only the first is used.
        /// </summary>
        private string GetNodeValue(XmlNode nodePar, string xmlPath, XmlNamespaceManager NS)
        {
            // Uses the namespace manager passed in. Without registered prefixes, the path can only
            // match elements that are in no namespace.
            XmlNode nodeToSelect = nodePar.SelectSingleNode(xmlPath, NS);
            if (nodeToSelect != null)
            {
                if (!String.IsNullOrEmpty(nodeToSelect.InnerText))
                {
                    return nodeToSelect.InnerText;
                }
                else
                {
                    return String.Empty;
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Converte una DataStringa in un DateTime
        /// </summary>
        private DateTime? ConvertToDate(string strDate)
        {
            DateTime? result;
            result = null;
            // There are three outcomes. Null or empty input gives null, a readable value gives
            // that day at midnight, and anything else gives DateTime(1,1,1).
            if (!String.IsNullOrEmpty(strDate))
            {
                // The value needs at least ten characters: a four-digit year plus two-digit month
                // and day with two separators. Any characters after index 9, such as a time part,
                // are ignored.
                if (strDate.Length > 9)
                {
                    try
                    {
                        // The fields sit at fixed positions: year at 0 to 3, month at 5 to 6 and
                        // day at 8 to 9. The characters at 4 and 7 are never checked, so any
                        // separator is accepted.
                        int year = Convert.ToInt32(strDate.Substring(0, 4));
                        int month = Convert.ToInt32(strDate.Substring(5, 2));
                        int day = Convert.ToInt32(strDate.Substring(8, 2));
                        // The result has its time set to midnight and no time zone kind.
                        result = new DateTime(year, month, day);
                    }
                    catch
                    {
                        // Convert.ToInt32 throws FormatException on non-digit text, and the
                        // DateTime constructor throws ArgumentOutOfRangeException for an
                        // impossible date such as month 13 or day 31 of a 30-day month. Both cases
                        // end here with DateTime(1,1,1).
                        result = new DateTime(1, 1, 1);
                    }
                }
                else
                {
                    // A non-empty value shorter than ten characters is treated as malformed, not
                    // as missing.
                    result = new DateTime(1, 1, 1);
                }
            }
            return result;
        }

        /// <summary>
        /// Converte una Stringa in un DateTime
        /// </summary>
        private DateTime? ConvertToTime(string strTime)
        {
            DateTime? result;
            result = null;
            if (!String.IsNullOrEmpty(strTime))
            {
                // The value needs at least eight characters: two digits each for hour, minute and
                // second, with separators at positions 2 and 5 that are never checked.
                if (strTime.Length > 7)
                {
                    try
                    {
                        // For example, a value starting 14:05:30 gives hour 14, minute 5 and
                        // second 30. An hour of 24 or a minute of 60 makes the constructor throw,
                        // and the catch below returns DateTime(1,1,1).
                        int hour = Convert.ToInt32(strTime.Substring(0, 2));
                        int min = Convert.ToInt32(strTime.Substring(3, 2));
                        int sec = Convert.ToInt32(strTime.Substring(6, 2));
                        // The date comes from DateTime.Now at the moment of reading, so the same
                        // text read on different days gives different DateTime values. Only the
                        // time of day carries information.
                        DateTime dataOdierna = DateTime.Now;
                        result = new DateTime(dataOdierna.Year, dataOdierna.Month, dataOdierna.Day, hour, min, sec);
                    }
                    catch
                    {
                        // Non-digit text or an out-of-range hour, minute or second ends here.
                        result = new DateTime(1, 1, 1);
                    }
                }
                else
                {
                    result = new DateTime(1, 1, 1);
                }
            }
            return result;
        }

        /// <summary>
        /// Converte una Stringa in un SINOType
        /// </summary>
        /// <returns>SINOType?</returns>
        private SINOType? ConvertToSINOType(string strWl)
        {
            SINOType? result;
            result = null;
            // Null and empty both give null without any comparison.
            if (!String.IsNullOrEmpty(strWl))
            {
                // The comparison is exact and case-sensitive against two fixed texts. Any other
                // text, including one with surrounding spaces, gives null, and GetNodeValue does
                // not trim.
                if (strWl == EncodedStrings.Get(-431832891 << 1 ^ -863650364))
                {
                    result = SINOType.S;
                }
                else if (strWl == EncodedStrings.Get(-1622489058 ^ 1244101390 ^ -714268358))
                {
                    result = SINOType.N;
                }
            }
            return result;
        }

        /// <summary>
        /// Converte una Stringa in un PCDType
        /// </summary>
        /// <returns>PCDType?</returns>
        private PCDType? ConvertToPCDType(string strPCD)
        {
            PCDType? result;
            result = null;
            // Null, empty or unknown text gives null.
            if (!String.IsNullOrEmpty(strPCD))
            {
                // Six fixed texts map in turn to P, C, D, RTC, RTD and RTP. The first exact match
                // wins.
                if (strPCD == EncodedStrings.Get(1972803082 >> 1 ^ 986437941))
                {
                    result = PCDType.P;
                }
                else if (strPCD == EncodedStrings.Get(207311873 ^ 207341111))
                {
                    result = PCDType.C;
                }
                else if (strPCD == EncodedStrings.Get(-1017645307 >> 4 ^ -63574708))
                {
                    result = PCDType.D;
                }
                else if (strPCD == EncodedStrings.Get(~395484253 ^ -395447840))
                {
                    result = PCDType.RTC;
                }
                else if (strPCD == EncodedStrings.Get(-431832891 << 1 ^ -863693882))
                {
                    result = PCDType.RTD;
                }
                else if (strPCD == EncodedStrings.Get(-813796138 ^ -813767040))
                {
                    result = PCDType.RTP;
                }
            }
            return result;
        }

        /// <summary>
        /// Converte una Stringa in un SettoreLavorativoType
        /// </summary>
        /// <returns>SettoreLavorativoType?</returns>
        private SettoreLavorativoType? ConvertToSettoreLavorativoType(string strSettoreLavorativo)
        {
            SettoreLavorativoType? result;
            result = null;
            // Null, empty or unknown text gives null.
            if (!String.IsNullOrEmpty(strSettoreLavorativo))
            {
                // Six fixed texts map in turn to I, A, S, X, Y and Z, using the same exact
                // comparison as the other converters.
                if (strSettoreLavorativo == EncodedStrings.Get(-1016987997 >> 2 ^ -254262374))
                {
                    result = SettoreLavorativoType.I;
                }
                else if (strSettoreLavorativo == EncodedStrings.Get(-349431591 ^ -349427671))
                {
                    result = SettoreLavorativoType.A;
                }
                else if (strSettoreLavorativo == EncodedStrings.Get(-689962380 >> 4 ^ -43107223))
                {
                    result = SettoreLavorativoType.S;
                }
                else if (strSettoreLavorativo == EncodedStrings.Get(312421320 ^ 312416064))
                {
                    result = SettoreLavorativoType.X;
                }
                else if (strSettoreLavorativo == EncodedStrings.Get(unchecked(-(-148997845)) ^ 149011069))
                {
                    result = SettoreLavorativoType.Y;
                }
                else if (strSettoreLavorativo == EncodedStrings.Get(2083670159 ^ 2083681367))
                {
                    result = SettoreLavorativoType.Z;
                }
            }
            return result;
        }

        /// <summary>
        /// Converte una Stringa in un FMType
        /// </summary>
        /// <returns>FMType?</returns>
        private FMType? ConvertToFMType(string strSex)
        {
            FMType? result;
            result = null;
            // Null, empty or unknown text gives null.
            if (!String.IsNullOrEmpty(strSex))
            {
                // Two fixed texts map to F and M. Any other value, in any case, stays null, so
                // GetPartLavoratoreAnagrafica writes no element for it.
                if (strSex == EncodedStrings.Get(-2088977400 ^ -2088969764))
                {
                    result = FMType.F;
                }
                else if (strSex == EncodedStrings.Get(588792133 ^ 588784779))
                {
                    result = FMType.M;
                }
            }
            return result;
        }

        #endregion
    }
}
