/*
 * Converts a CertificatoMedicoType object tree into an XmlDocument with an ElencoCertificati root
 * holding one Certificato_Medico, and reads such XML files back into a list of those objects.
 * GetXML calls GetCertificato, which fans out into one builder per section; each builder creates
 * nodes from the shared doc field and uses CreateFoglia for text leaves. Optional values are
 * written only when present, so null or empty fields produce no element. Deserialize does the
 * reverse with relative XPath lookups through getValueFromNode, turning text back into dates,
 * times and enums with the ConvertStringTo helpers. The finished document is serialized, stripped
 * of characters XML cannot hold, and parsed again before it is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using Inail.Resources;

namespace Inail
{ 
    /// <summary>
    /// Each instance owns one XmlDocument that GetXML fills, so writing depends on instance state,
    /// while Deserialize works on its own local document and leaves doc alone.
    /// </summary>
    class XMLparser
    {
        /// <summary>
        /// Every element the builders create comes from this document, which XmlDocument requires
        /// before nodes can be appended to one another; the constructor gives it its XML
        /// declaration.
        /// </summary>
        private XmlDocument doc;
        /// <summary>
        /// Only ever compared with "1.4", to decide whether IdentificativoCertificatoUtente is
        /// written; it does not set the Versione attribute of the root.
        /// </summary>
        private string versione;
        
        /// <summary>
        /// Only stores the version and prepares the empty document, so GetXML can be called
        /// straight after construction.
        /// </summary>
        public XMLparser(string versioneXsd)
        {
            this.versione = versioneXsd;

            this.doc = new XmlDocument();
            // The declaration becomes the document's first child, ahead of the root that GetXML
            // appends later.
            this.doc.AppendChild(this.doc.CreateXmlDeclaration("1.0", "UTF-8", null));

        }

                
        /// <summary>
        /// Builds the full tree under ElencoCertificati and returns the same doc instance, not a
        /// copy, so later changes by the caller show in this object's field.
        /// </summary>
        public XmlDocument GetXML(CertificatoMedicoType cert)
        {
            XmlElement eCertificato = doc.CreateElement("ElencoCertificati");
            // The attribute is always "2.0", whatever version string was passed to the
            // constructor.
            eCertificato.SetAttribute("Versione", "2.0");

            XmlElement eCertMedico = GetCertificato(cert);

            eCertificato.AppendChild(eCertMedico);

            // XmlDocument accepts a single document element, so one instance serves a single
            // GetXML call.
            doc.AppendChild(eCertificato);

            // Serializing with InnerXml and reparsing with LoadXml replaces the whole content,
            // declaration included, with text that has had every character outside the XML
            // character ranges removed by RemoveXmlInvalidChar.
            doc.LoadXml(RemoveXmlInvalidChar(doc.InnerXml));
            return doc;
        }

        public static string RemoveXmlInvalidChar(string xml)
        {
            // The result is never longer than the input, so its length is enough capacity for the
            // buffer.
            StringBuilder buffer = new StringBuilder(xml.Length);
            // A surrogate pair is kept as the one character above U+FFFF that it encodes.
            for (int i = 0; i < xml.Length; i++)
            {
                // True only when xml[i] is a high surrogate and xml[i + 1] exists and is a low
                // surrogate, so reading two units here cannot run past the end.
                if (char.IsSurrogatePair(xml, i))
                {
                    // The post-increment passes i as the start and then moves i onto the low
                    // surrogate; the loop's own increment then steps past it. For "a", a pair,
                    // "b": at i = 1 both units are copied, i becomes 2, and the next pass reads
                    // "b" at 3.
                    buffer.Append(xml, i++, 2);
                }
                else if (IsValidXmlChar(xml[i]))
                {
                    // A lone surrogate in 0xD800–0xDFFF falls in none of the allowed ranges and is
                    // dropped here, as are 0x0–0x8, 0xB, 0xC, 0xE–0x1F, 0xFFFE and 0xFFFF.
                    buffer.Append(xml[i]);
                }
            }
            return buffer.ToString();
        }

        /// <summary>
        /// Gets whether a specified Unicode scalar value is considered a valid XML character by the W3C.
        /// </summary>
        /// <param name="character">A Unicode scalar value.</param>
        /// <returns>True if the value is an allowed XML character, otherwise false.</returns>
        public static bool IsValidXmlChar(int character)
        {
            //tab, LF and CR are the only valid control characters in XML
            if (character == 0x9 || character == 0xA || character == 0xD)
                return true;

            // This range stops just below the surrogate block, so a single surrogate unit passed
            // on its own is rejected.
            if (character >= 0x20 && character <= 0xD7FF)
                return true;

            // Ends at 0xFFFD, leaving out 0xFFFE and 0xFFFF. A char passed from
            // RemoveXmlInvalidChar is at most 0xFFFF, so the last range below only matters to
            // callers passing full code points.
            if (character >= 0xE000 && character <= 0xFFFD)
                return true;

            //anything from 0x10000 up to 0x10FFFF is valid, anything else is invalid
            return character >= 0x10000 && character <= 0x10FFFF;
        }

        
        /// <summary>
        /// The five sections are appended in a fixed order, which sets their order in the output;
        /// Deserialize looks them up by path, so reading does not depend on that order.
        /// </summary>
        private XmlElement GetCertificato(CertificatoMedicoType cert)
        {
            XmlElement eCertificato = doc.CreateElement("Certificato_Medico");
           
            eCertificato.AppendChild(GetMedico(cert));
            eCertificato.AppendChild(GetDatiCertificato(cert));
            eCertificato.AppendChild(GetDatoreLavoro(cert));
            eCertificato.AppendChild(GetLavoratore(cert));
            eCertificato.AppendChild(GetEvento(cert));

            return eCertificato;

        }


        /// <summary>
        /// All three values are written unconditionally, so each must be non-null, since
        /// CreateFoglia trims its value.
        /// </summary>
        private XmlElement GetMedico(CertificatoMedicoType cert)
        {
            XmlElement eMedico = doc.CreateElement("Medico");

            // The doctor's tax code is upper-cased with the current culture; the worker's tax code
            // in GetAnagrafica is written as it is.
            eMedico.AppendChild(CreateFoglia("CodiceFiscale", cert.Medico.CodiceFiscale.ToUpper()));
            eMedico.AppendChild(CreateFoglia("Cognome", cert.Medico.Cognome));
            eMedico.AppendChild(CreateFoglia("Nome", cert.Medico.Nome));

            return eMedico;
        }

        /// <summary>
        /// Writes the certificate data with optional flags and dates skipped when unset, one of
        /// three prognosis shapes chosen by the runtime type of Prognosi, and one of two
        /// hospitalisation shapes chosen the same way.
        /// </summary>
        private XmlElement GetDatiCertificato(CertificatoMedicoType cert)
        {
            XmlElement eDatiCert = doc.CreateElement("DatiCertificato");

            /*2.1 identificativo certificato utente*/
            if (versione != "1.4")
            {
                // Written for any version string other than exactly "1.4", null included, and its
                // value must then be non-null.
                eDatiCert.AppendChild(CreateFoglia("IdentificativoCertificatoUtente", cert.DatiCertificato.IdentificativoCertificatoUtente));
            }

            // Unconditional, so CodiceIstat must be set.
            eDatiCert.AppendChild(CreateFoglia("CodiceISTAT", cert.DatiCertificato.CodiceIstat));


            // Dates are written as yyyy-MM-dd, the layout ConvertStringToDateTime reads back by
            // fixed positions.
            if (cert.DatiCertificato.DataVisita.HasValue)
            {
                eDatiCert.AppendChild(CreateFoglia("DataVisita", cert.DatiCertificato.DataVisita.Value.ToString("yyyy-MM-dd")));
            }

            if (cert.DatiCertificato.MalattiaInfettiva.HasValue)
            {
                // An enum's ToString gives its member name, so SINOType.S becomes "S", which
                // ConvertStringToSiNO maps back to the same value.
                eDatiCert.AppendChild(CreateFoglia("MalattiaInfettiva", cert.DatiCertificato.MalattiaInfettiva.Value.ToString()));
            }

            if (cert.DatiCertificato.DataDecesso.HasValue)
                eDatiCert.AppendChild(CreateFoglia("DataDecesso", cert.DatiCertificato.DataDecesso.Value.ToString("yyyy-MM-dd")));
            
            if (cert.DatiCertificato.AutopsiaGiudiziaria.HasValue){
                eDatiCert.AppendChild(CreateFoglia("AutopsiaGiudiziaria", cert.DatiCertificato.AutopsiaGiudiziaria.Value.ToString()));
            }

            if (cert.DatiCertificato.RiscontroDiagnostico.HasValue)
            {
                eDatiCert.AppendChild(CreateFoglia("RiscontroDiagnostico", cert.DatiCertificato.RiscontroDiagnostico.Value.ToString()));
            }


            if (cert.DatiCertificato.EsitoLesioni.HasValue)
            {
                eDatiCert.AppendChild(CreateFoglia("EsitoLesioni", cert.DatiCertificato.EsitoLesioni.Value.ToString()));

                // The description is written only when the value is S, right after
                // EsitoLesioni. ConvertStringToSiNO on the reading side makes no such check
                // and reads the description whatever the value.
                if (cert.DatiCertificato.EsitoLesioni.Value == SINOType.S)
                {
                    eDatiCert.AppendChild(CreateFoglia("DescrizioneEsitoLesioni", cert.DatiCertificato.DescrizioneEsitoLesioni));
                }
            }

            if (cert.DatiCertificato.InabilitaPermanente.HasValue)
            {
                eDatiCert.AppendChild(CreateFoglia("InabilitaPermanente", cert.DatiCertificato.InabilitaPermanente.Value.ToString()));
            }

            if (cert.DatiCertificato.TipoCertificato.HasValue)
            {
                // PCDType members come out as their names, P, C or D, the three letters
                // ConvertStringToPCD accepts.
                eDatiCert.AppendChild(CreateFoglia("TipoCertificato", cert.DatiCertificato.TipoCertificato.Value.ToString()));
            }
            // EsameObiettivo and the Diagnosi below are written unconditionally and must be
            // non-null.
            eDatiCert.AppendChild(CreateFoglia("EsameObiettivo", cert.DatiCertificato.EsameObiettivo));

            eDatiCert.AppendChild(CreateFoglia("Diagnosi", cert.DatiCertificato.Diagnosi));

            // prognosi
            if (cert.DatiCertificato.Prognosi != null)
            {
                // Compares exact runtime types, so a subclass of PrognosiNormale matches no
                // branch, and a Prognosi of any other type writes no prognosis element at all.
                if (cert.DatiCertificato.Prognosi.GetType() == typeof(PrognosiNormale))
                {
                    XmlElement ePrognosiNormale = doc.CreateElement("PrognosiNormale");

                    PrognosiNormale prognosi = (PrognosiNormale)cert.DatiCertificato.Prognosi;

                    // Either date may be left out here, but Deserialize only rebuilds a
                    // PrognosiNormale when both are present; with one missing it tries the other
                    // prognosis shapes instead.
                    if (prognosi.DataInizioPrognosi.HasValue)
                    {
                        ePrognosiNormale.AppendChild(CreateFoglia("DataInizioPrognosi", prognosi.DataInizioPrognosi.Value.ToString("yyyy-MM-dd")));
                    }
                    if (prognosi.DataFinePrognosi.HasValue)
                    {
                        ePrognosiNormale.AppendChild(CreateFoglia("DataFinePrognosi", prognosi.DataFinePrognosi.Value.ToString("yyyy-MM-dd")));
                    }
                    eDatiCert.AppendChild(ePrognosiNormale);
                }
                else if (cert.DatiCertificato.Prognosi.GetType() == typeof(PrognosiRiservata))
                {
                    XmlElement ePrognosiRiservata = doc.CreateElement("PrognosiRiservata");

                    PrognosiRiservata prognosi = (PrognosiRiservata)cert.DatiCertificato.Prognosi;

                    // PrognosiR is read with .Value, so it must have a value whenever a
                    // PrognosiRiservata is written, or an InvalidOperationException is thrown.
                    ePrognosiRiservata.AppendChild(CreateFoglia("PrognosiR", prognosi.PrognosiR.Value.ToString()));

                    if (prognosi.DataInizioPrognosi.HasValue){
                        ePrognosiRiservata.AppendChild(CreateFoglia("DataInizioPrognosi", prognosi.DataInizioPrognosi.Value.ToString("yyyy-MM-dd")));
                    }
                    eDatiCert.AppendChild(ePrognosiRiservata);
                }
                else if (cert.DatiCertificato.Prognosi.GetType() == typeof(AssenzaPrognosi)){
                    // Written as an element with empty text; Deserialize recognises
                    // AssenzaPrognosi only when that element exists and is empty.
                    eDatiCert.AppendChild(CreateFoglia("AssenzaPrognosi", ""));

                }
               
            }

            // An empty string is treated like null here, so a blank Prescrizioni produces no
            // element; the same holds for OsservazioniMedico below.
            if (!(String.IsNullOrEmpty(cert.DatiCertificato.Prescrizioni)))
            {
                eDatiCert.AppendChild(CreateFoglia("Prescrizioni", cert.DatiCertificato.Prescrizioni));
            }

            if (!(String.IsNullOrEmpty(cert.DatiCertificato.OsservazioniMedico)))
            {
                eDatiCert.AppendChild(CreateFoglia("OsservazioniMedico", cert.DatiCertificato.OsservazioniMedico));
            }
            if (cert.DatiCertificato.InvaliditaRiconosciute.HasValue)
            {
                eDatiCert.AppendChild(CreateFoglia("InvaliditaRiconosciute", cert.DatiCertificato.InvaliditaRiconosciute.Value.ToString()));

                // As with EsitoLesioni, the description goes out only when the value is S.
                if (cert.DatiCertificato.InvaliditaRiconosciute.Value == SINOType.S)
                {
                    // When the value is S, the description is written unconditionally and must be
                    // non-null.
                    eDatiCert.AppendChild(CreateFoglia("DescrizioneInvaliditaRiconosciute", cert.DatiCertificato.DescrizioneInvaliditaRiconosciute));
                }
            }

            //ricovero
            if (cert.DatiCertificato.Ricovero != null)
            {
                // The element text comes from the object's GetValue; on reading, a non-empty
                // Ricoverato only recreates an empty Ricoverato and its text is not kept.
                if (cert.DatiCertificato.Ricovero.GetType() == typeof(Ricoverato))
                {
                    eDatiCert.AppendChild(CreateFoglia("Ricoverato", cert.DatiCertificato.Ricovero.GetValue()));
                }
                else if (cert.DatiCertificato.Ricovero.GetType() == typeof(StrutturaRicovero))
                {
                    eDatiCert.AppendChild(CreateFoglia("StrutturaRicovero", cert.DatiCertificato.Ricovero.GetValue()));
                }
            }

            return eDatiCert;
        }
         

        
        /// <summary>
        /// The root DatoreLavoro element is always written; each of its three parts appears only
        /// when it has content.
        /// </summary>
        private XmlElement GetDatoreLavoro(CertificatoMedicoType cert)
        {
            XmlElement eDatoreLav = doc.CreateElement("DatoreLavoro");

            if (!(String.IsNullOrEmpty(cert.DatoreLavoro.RagioneSociale)))
            {
                eDatoreLav.AppendChild(CreateFoglia("RagioneSociale", cert.DatoreLavoro.RagioneSociale));
            }
            
            /* DOMICILIO DATORE */
            XmlElement eDomicilio = GetDomicilioDatore(cert);
            // GetDomicilioDatore returns null when no address field is set, and this check keeps
            // an empty Domicilio out of the output.
            if (eDomicilio != null){ eDatoreLav.AppendChild(eDomicilio); }
            

            if (!(String.IsNullOrEmpty(cert.DatoreLavoro.MansioneAttuale))){
                eDatoreLav.AppendChild(CreateFoglia("MansioneAttuale", cert.DatoreLavoro.MansioneAttuale));
            }

            return eDatoreLav;
        }

        /// <summary>
        /// Each of the five fields is optional and skipped when null or empty, so
        /// DatoreLavoro.Domicilio must exist but may hold nothing.
        /// </summary>
        private XmlElement GetDomicilioDatore(CertificatoMedicoType cert)
        {
            XmlElement eDomicilio = doc.CreateElement("Domicilio");


            if (!String.IsNullOrEmpty(cert.DatoreLavoro.Domicilio.Indirizzo)){ eDomicilio.AppendChild(CreateFoglia("Indirizzo", cert.DatoreLavoro.Domicilio.Indirizzo)); }
            if (!String.IsNullOrEmpty(cert.DatoreLavoro.Domicilio.Cap)){ eDomicilio.AppendChild(CreateFoglia("Cap", cert.DatoreLavoro.Domicilio.Cap)); }
            if (!String.IsNullOrEmpty(cert.DatoreLavoro.Domicilio.CodiceISTAT)){eDomicilio.AppendChild(CreateFoglia("CodiceISTAT", cert.DatoreLavoro.Domicilio.CodiceISTAT));}
            if (!String.IsNullOrEmpty(cert.DatoreLavoro.Domicilio.Civico)){ eDomicilio.AppendChild(CreateFoglia("Civico", cert.DatoreLavoro.Domicilio.Civico));}
            if (!String.IsNullOrEmpty(cert.DatoreLavoro.Domicilio.ASL)){ eDomicilio.AppendChild(CreateFoglia("ASL", cert.DatoreLavoro.Domicilio.ASL));}
            
            // Returning null rather than an empty element is what lets GetDatoreLavoro drop the
            // address entirely; the worker address builders always return their element.
            if (eDomicilio.HasChildNodes)
                return eDomicilio;
            else
                return null;

        }

        /// <summary>
        /// All four children are always appended, even when the residence or addresses hold no
        /// fields, and they appear in this order.
        /// </summary>
        private XmlElement GetLavoratore(CertificatoMedicoType cert)
        {
            XmlElement eLavoratore = doc.CreateElement("Lavoratore");

            eLavoratore.AppendChild(GetAnagrafica(cert));

            eLavoratore.AppendChild(GetResidenzaLavoratore(cert));

            eLavoratore.AppendChild(GetDomicilioLavoratore(cert));

            eLavoratore.AppendChild(GetDomicilioCureLavoratore(cert));

            return eLavoratore;

        }


        /// <summary>
        /// Tax code, surname and first name are unconditional and must be non-null; sex and birth
        /// date are written only when they have a value.
        /// </summary>
        private XmlElement GetAnagrafica(CertificatoMedicoType cert)
        {
            XmlElement eAnagrafica = doc.CreateElement("Anagrafica");

            // Unlike the doctor's code in GetMedico, this one is not upper-cased.
            eAnagrafica.AppendChild(CreateFoglia("CodiceFiscale", cert.Lavoratore.Anagrafica.CodiceFiscale));

            eAnagrafica.AppendChild(CreateFoglia("Cognome", cert.Lavoratore.Anagrafica.Cognome));

            eAnagrafica.AppendChild(CreateFoglia("Nome", cert.Lavoratore.Anagrafica.Nome));


            if (cert.Lavoratore.Anagrafica.Sesso.HasValue)
                eAnagrafica.AppendChild(CreateFoglia("Sesso", cert.Lavoratore.Anagrafica.Sesso.Value.ToString()));
            if (cert.Lavoratore.Anagrafica.DataNascita.HasValue)
                eAnagrafica.AppendChild(CreateFoglia("DataNascita", cert.Lavoratore.Anagrafica.DataNascita.Value.ToString("yyyy-MM-dd")));

            /* Cittadinanza */
            eAnagrafica.AppendChild(CreateFoglia("Cittadinanza", cert.Lavoratore.Anagrafica.Cittadinanza));

            /* DatiComunali */
            eAnagrafica.AppendChild(GetDatiComunaliLavoratore(cert));
            

            //Email: xs: no
            if (!(String.IsNullOrEmpty(cert.Lavoratore.Anagrafica.Email)))
            {
                eAnagrafica.AppendChild(CreateFoglia("Email", cert.Lavoratore.Anagrafica.Email));
            }
                
            //PEC: xs: no
            if (!(String.IsNullOrEmpty(cert.Lavoratore.Anagrafica.PEC)))
            {
                eAnagrafica.AppendChild(CreateFoglia("Pec", cert.Lavoratore.Anagrafica.PEC));
            }
            return eAnagrafica;
         }

       
        /// <summary>
        /// Nazione is written unconditionally and must be non-null, while CodiceISTAT and
        /// ComuneEstero are optional; the other DatiComunali builders and the inline one in
        /// GetEvento follow the same shape.
        /// </summary>
        private XmlElement GetDatiComunaliLavoratore(CertificatoMedicoType cert)
        {
            XmlElement eDatiComAna = doc.CreateElement("DatiComunali");

            if (!(String.IsNullOrEmpty(cert.Lavoratore.Anagrafica.DatiComunali.CodiceISTAT)))
            {
                eDatiComAna.AppendChild(CreateFoglia("CodiceISTAT", cert.Lavoratore.Anagrafica.DatiComunali.CodiceISTAT));
            }
            
            eDatiComAna.AppendChild(CreateFoglia("Nazione", cert.Lavoratore.Anagrafica.DatiComunali.Nazione));

            if (!(String.IsNullOrEmpty(cert.Lavoratore.Anagrafica.DatiComunali.ComuneEstero)))
            {
                eDatiComAna.AppendChild(CreateFoglia("ComuneEstero", cert.Lavoratore.Anagrafica.DatiComunali.ComuneEstero));
             }

            return eDatiComAna;
        }

        /// <summary>
        /// Indirizzo, CAP and Civico are unconditional and must be non-null, and DatiComunali sits
        /// between Cap and Civico.
        /// </summary>
        private XmlElement GetResidenzaLavoratore(CertificatoMedicoType cert)
        {
            XmlElement ResidenzaLavoratore = doc.CreateElement("ResidenzaLavoratore");

            ResidenzaLavoratore.AppendChild(CreateFoglia("Indirizzo", cert.Lavoratore.ResidenzaLavoratore.Indirizzo));

            ResidenzaLavoratore.AppendChild(CreateFoglia("Cap", cert.Lavoratore.ResidenzaLavoratore.CAP));
            
            /* DatiComunali */
            ResidenzaLavoratore.AppendChild(GetDatiComunaliResidenzaLavoratore(cert));

            ResidenzaLavoratore.AppendChild(CreateFoglia("Civico", cert.Lavoratore.ResidenzaLavoratore.Civico));
            
            
            if (!(String.IsNullOrEmpty(cert.Lavoratore.ResidenzaLavoratore.ASL)))
            {
                ResidenzaLavoratore.AppendChild(CreateFoglia("ASL", cert.Lavoratore.ResidenzaLavoratore.ASL));
            }
            return ResidenzaLavoratore;
        }


        /// <summary>
        /// Every part of the domicile is optional, so the element may end up empty when nothing is
        /// set.
        /// </summary>
        private XmlElement GetDomicilioLavoratore(CertificatoMedicoType cert)
        {
            XmlElement DomicilioLavoratore = doc.CreateElement("DomicilioLavoratore");

            if (!String.IsNullOrEmpty(cert.Lavoratore.DomicilioLavoratore.Indirizzo))
            {
                DomicilioLavoratore.AppendChild(CreateFoglia("Indirizzo", cert.Lavoratore.DomicilioLavoratore.Indirizzo));
            }

            if (!String.IsNullOrEmpty(cert.Lavoratore.DomicilioLavoratore.CAP))
            {
                DomicilioLavoratore.AppendChild(CreateFoglia("Cap", cert.Lavoratore.DomicilioLavoratore.CAP));
            }
            // Gated on Nazione because GetDatiComunaliDomicilioLavoratore writes Nazione
            // unconditionally; without a Nazione the whole DatiComunali block is left out.
            if (!String.IsNullOrEmpty(cert.Lavoratore.DomicilioLavoratore.DatiComunali.Nazione))
            {
                /* DatiComunali */
                DomicilioLavoratore.AppendChild(GetDatiComunaliDomicilioLavoratore(cert));
            }

            if (!String.IsNullOrEmpty(cert.Lavoratore.DomicilioLavoratore.Civico))
            {
                DomicilioLavoratore.AppendChild(CreateFoglia("Civico", cert.Lavoratore.DomicilioLavoratore.Civico));
            }


            if (!String.IsNullOrEmpty(cert.Lavoratore.DomicilioLavoratore.ASL))
            {
                DomicilioLavoratore.AppendChild(CreateFoglia("ASL", cert.Lavoratore.DomicilioLavoratore.ASL));
            }
            

            // The phone block is added whenever the object exists, even if both numbers are empty,
            // in which case an empty RecapitiTelefonici element is written.
            if (cert.Lavoratore.DomicilioLavoratore.RecapitoTelefonico != null)
            {
                DomicilioLavoratore.AppendChild(GetRecapitiTelefonici(cert.Lavoratore.DomicilioLavoratore.RecapitoTelefonico));
                 
            }

            return DomicilioLavoratore;
        }

        /// <summary>
        /// Same optional pattern as GetDomicilioLavoratore, with Presso as an extra last field and
        /// no phone block.
        /// </summary>
        private XmlElement GetDomicilioCureLavoratore(CertificatoMedicoType cert)
        {
             XmlElement eDomicilioCure = doc.CreateElement("DomicilioCureLavoratore");

            if (!String.IsNullOrEmpty(cert.Lavoratore.DomicilioCureLavoratore.Indirizzo))
            {
                eDomicilioCure.AppendChild(CreateFoglia("Indirizzo", cert.Lavoratore.DomicilioCureLavoratore.Indirizzo));
            }

            if (!String.IsNullOrEmpty(cert.Lavoratore.DomicilioCureLavoratore.CAP))
            {
                eDomicilioCure.AppendChild(CreateFoglia("Cap", cert.Lavoratore.DomicilioCureLavoratore.CAP));
            }
            
            /* DatiComunali */
            if (!String.IsNullOrEmpty(cert.Lavoratore.DomicilioCureLavoratore.DatiComunali.Nazione))
            {
                // As for the domicile, DatiComunali is skipped when Nazione is empty, since the
                // helper would otherwise trim a missing value.
                eDomicilioCure.AppendChild(GetDatiComunaliDomicilioCureLavoratore(cert));
            }
         
            if (!String.IsNullOrEmpty(cert.Lavoratore.DomicilioCureLavoratore.Civico))
            {
                eDomicilioCure.AppendChild(CreateFoglia("Civico", cert.Lavoratore.DomicilioCureLavoratore.Civico));
            }

            if (!String.IsNullOrEmpty(cert.Lavoratore.DomicilioCureLavoratore.ASL))
            {
                eDomicilioCure.AppendChild(CreateFoglia("ASL", cert.Lavoratore.DomicilioCureLavoratore.ASL));            
            }

            if (!String.IsNullOrEmpty(cert.Lavoratore.DomicilioCureLavoratore.Presso))
            {
                eDomicilioCure.AppendChild(CreateFoglia("Presso", cert.Lavoratore.DomicilioCureLavoratore.Presso));            
            }
            
            return eDomicilioCure;
        }
       

        /// <summary>
        /// Adds Telefono and then Cellulare, each only when its builder returns an element, so the
        /// result may have zero, one or two children.
        /// </summary>
        private XmlElement GetRecapitiTelefonici(RecapitiTelefoniciType rt)
        {
            XmlElement eRecapitiTelef = doc.CreateElement("RecapitiTelefonici");
            
            XmlElement eTel = GetTelefono(rt);
            if (eTel != null)
                eRecapitiTelef.AppendChild(eTel);

            XmlElement Cell = GetCellulare(rt);
            if (Cell != null)
                eRecapitiTelef.AppendChild(Cell);

            return eRecapitiTelef;
        }

        /// <summary>
        /// Gated on Numero alone, so a prefix without a number is dropped; once a number is present
        /// the prefix is written unconditionally and must be non-null. rt.Telefono itself must
        /// exist.
        /// </summary>
        private XmlElement GetTelefono(RecapitiTelefoniciType rt)
        {
            if (!String.IsNullOrEmpty(rt.Telefono.Numero))
            {
                XmlElement eTelef = doc.CreateElement("Telefono");

                eTelef.AppendChild(CreateFoglia("PrefissoInternazionale", rt.Telefono.PrefissoInternazionale));

                eTelef.AppendChild(CreateFoglia("Numero", rt.Telefono.Numero));
                return eTelef;
            }
            return null;
        }


        /// <summary>
        /// Same rule as GetTelefono applied to rt.Cellulare, which must likewise exist.
        /// </summary>
        private XmlElement GetCellulare(RecapitiTelefoniciType rt)
        {
            if (!String.IsNullOrEmpty(rt.Cellulare.Numero))
            {

                 XmlElement eCell = doc.CreateElement("Cellulare");

                eCell.AppendChild(CreateFoglia("PrefissoInternazionale", rt.Cellulare.PrefissoInternazionale));

                eCell.AppendChild(CreateFoglia("Numero", rt.Cellulare.Numero));
                return eCell;
            }
            return null;
        }


        /// <summary>
        /// Residence DatiComunali: Nazione is mandatory and the two other fields appear only when
        /// non-empty.
        /// </summary>
        private XmlElement  GetDatiComunaliResidenzaLavoratore(CertificatoMedicoType cert)
        {
            XmlElement eDatiComResLav = doc.CreateElement("DatiComunali");
            if (!(String.IsNullOrEmpty(cert.Lavoratore.ResidenzaLavoratore.DatiComunali.CodiceISTAT)))
            {
                eDatiComResLav.AppendChild(CreateFoglia("CodiceISTAT", cert.Lavoratore.ResidenzaLavoratore.DatiComunali.CodiceISTAT));
            }
            
            eDatiComResLav.AppendChild(CreateFoglia("Nazione", cert.Lavoratore.ResidenzaLavoratore.DatiComunali.Nazione));
            

            if (!(String.IsNullOrEmpty(cert.Lavoratore.ResidenzaLavoratore.DatiComunali.ComuneEstero)))
            {

                eDatiComResLav.AppendChild(CreateFoglia("ComuneEstero", cert.Lavoratore.ResidenzaLavoratore.DatiComunali.ComuneEstero));
            }
            return eDatiComResLav;
        }
        /// <summary>
        /// Called only when Nazione is non-empty, so the unconditional Nazione leaf cannot meet a
        /// null here.
        /// </summary>
        private XmlElement GetDatiComunaliDomicilioLavoratore(CertificatoMedicoType cert)
        {
            XmlElement eDatiComDomLav = doc.CreateElement("DatiComunali");

            if (!(String.IsNullOrEmpty(cert.Lavoratore.DomicilioLavoratore.DatiComunali.CodiceISTAT)))
            {
                eDatiComDomLav.AppendChild(CreateFoglia("CodiceISTAT", cert.Lavoratore.DomicilioLavoratore.DatiComunali.CodiceISTAT));
            }
            
            eDatiComDomLav.AppendChild(CreateFoglia("Nazione", cert.Lavoratore.DomicilioLavoratore.DatiComunali.Nazione));

            if (!(String.IsNullOrEmpty(cert.Lavoratore.DomicilioLavoratore.DatiComunali.ComuneEstero)))
            {
                eDatiComDomLav.AppendChild(CreateFoglia("ComuneEstero", cert.Lavoratore.DomicilioLavoratore.DatiComunali.ComuneEstero));
            }

            return eDatiComDomLav;
        }
        /// <summary>
        /// Like GetDatiComunaliDomicilioLavoratore, reached only after GetDomicilioCureLavoratore
        /// has checked Nazione.
        /// </summary>
        private XmlElement GetDatiComunaliDomicilioCureLavoratore(CertificatoMedicoType cert)
        {
            XmlElement eDatiComDomCure = doc.CreateElement("DatiComunali");

            if (!(String.IsNullOrEmpty(cert.Lavoratore.DomicilioCureLavoratore.DatiComunali.CodiceISTAT)))
            {
                eDatiComDomCure.AppendChild(CreateFoglia("CodiceISTAT", cert.Lavoratore.DomicilioCureLavoratore.DatiComunali.CodiceISTAT));
            }
            
            eDatiComDomCure.AppendChild(CreateFoglia("Nazione", cert.Lavoratore.DomicilioCureLavoratore.DatiComunali.Nazione));
            
            if (!(String.IsNullOrEmpty(cert.Lavoratore.DomicilioCureLavoratore.DatiComunali.ComuneEstero)))
            {
                eDatiComDomCure.AppendChild(CreateFoglia("ComuneEstero", cert.Lavoratore.DomicilioCureLavoratore.DatiComunali.ComuneEstero));
            }       

            return eDatiComDomCure;
        }


        /// <summary>
        /// LuogoEvento, DatiComunali.Nazione and Accertamenti are unconditional and must be
        /// non-null; the other event fields appear only when set.
        /// </summary>
        private XmlElement GetEvento(CertificatoMedicoType cert)
        {
            XmlElement eEvento = doc.CreateElement("Evento");

            if (cert.Evento.DataEvento.HasValue){
                eEvento.AppendChild(CreateFoglia("DataEvento", cert.Evento.DataEvento.Value.ToString("yyyy-MM-dd")));
            }

            if (cert.Evento.OraEvento.HasValue)
            {
                // Only the time part is written, as HH:mm:ss on a 24-hour clock; the date part of
                // the DateTime is dropped, and ConvertStringToOra reads the fields back from
                // positions 0, 3 and 6.
                eEvento.AppendChild(CreateFoglia("OraEvento", cert.Evento.OraEvento.Value.ToString("HH:mm:ss")));
            
            }
                
            eEvento.AppendChild(CreateFoglia("LuogoEvento", cert.Evento.LuogoEvento));

            // Built inline rather than with a helper, but with the same mandatory Nazione and
            // optional CodiceISTAT and ComuneEstero.
            XmlElement DatiComunali = doc.CreateElement("DatiComunali");

            if (!String.IsNullOrEmpty(cert.Evento.DatiComunali.CodiceISTAT))
                DatiComunali.AppendChild(CreateFoglia("CodiceISTAT", cert.Evento.DatiComunali.CodiceISTAT));
            
            DatiComunali.AppendChild(CreateFoglia("Nazione", cert.Evento.DatiComunali.Nazione));

            if (!(String.IsNullOrEmpty(cert.Evento.DatiComunali.ComuneEstero)))
            {
                DatiComunali.AppendChild(CreateFoglia("ComuneEstero", cert.Evento.DatiComunali.ComuneEstero));
            }

            eEvento.AppendChild(DatiComunali);
            

            if (!String.IsNullOrEmpty(cert.Evento.Indirizzo))
            { 
            eEvento.AppendChild(CreateFoglia("Indirizzo", cert.Evento.Indirizzo));
            }


            if (!String.IsNullOrEmpty(cert.Evento.Civico))
            {
                eEvento.AppendChild(CreateFoglia("Civico", cert.Evento.Civico));
            }

            if (cert.Evento.DataAbbandonoLavoro.HasValue)
            {
                eEvento.AppendChild(CreateFoglia("DataAbbandonoLavoro", cert.Evento.DataAbbandonoLavoro.Value.ToString("yyyy-MM-dd")));
            }

            if (cert.Evento.OraAbbandonoLavoro.HasValue)
            {
                eEvento.AppendChild(CreateFoglia("OraAbbandonoLavoro", cert.Evento.OraAbbandonoLavoro.Value.ToString("HH:mm:ss")));
            }

            if (!String.IsNullOrEmpty(cert.Evento.CauseCircostanze))
            {
                eEvento.AppendChild(CreateFoglia("CauseCircostanze", cert.Evento.CauseCircostanze));
            }

            eEvento.AppendChild(CreateFoglia("Accertamenti", cert.Evento.Accertamenti));
          
            return eEvento;

        }

        /// <summary>
        /// Creates a text-only element from the shared document. Setting InnerText escapes markup
        /// such as &amp; and &lt;, and Trim removes outer whitespace, so a null value throws a
        /// NullReferenceException. That is why optional fields are checked before they reach this
        /// point.
        /// </summary>
        private XmlNode CreateFoglia(string nomeElemento, string valoreElemento)
        {

            XmlElement ele = doc.CreateElement(nomeElemento);
            // Values are trimmed only when written; getValueFromNode does not trim, so text read
            // back from a file that someone else produced keeps its whitespace.
            ele.InnerText = valoreElemento.Trim();
            return ele;

        }

        
        /// <summary>
        /// Loads the file at path and turns every Certificato_Medico under an ElencoCertificati
        /// into a new object, appending them in document order; a file with no match gives an empty
        /// list.
        /// </summary>
        public List<CertificatoMedicoType> Deserialize(string path)
        {
            List<CertificatoMedicoType> elencoCerts = new List<CertificatoMedicoType>();

            XmlDocument XmlFile = new XmlDocument();
            // With no resolver, external resources such as an external DTD are not fetched while
            // the file loads.
            XmlFile.XmlResolver = null;
            XmlFile.Load(path);

            // No prefixes are added, so the XPath lookups match only elements in no namespace, and
            // a file whose elements carry a default namespace would give no certificates.
            XmlNamespaceManager manager = new XmlNamespaceManager(XmlFile.NameTable);

           
                // The leading // finds ElencoCertificati at any depth, not only as the root.
                XmlNodeList response = XmlFile.SelectNodes("//ElencoCertificati/Certificato_Medico");

                foreach (XmlNode certMed in response)
                {
                    //Certificato_Medico
                    CertificatoMedicoType certificato = new CertificatoMedicoType();

                    // The nested objects are written into directly, so CertificatoMedicoType's
                    // constructor must create Medico, DatiCertificato, DatoreLavoro, Lavoratore
                    // and Evento along with their inner parts.
                    certificato.Medico.CodiceFiscale = this.getValueFromNode(certMed, "Medico/CodiceFiscale", manager);
                    certificato.Medico.Cognome = this.getValueFromNode(certMed, "Medico/Cognome", manager);
                    certificato.Medico.Nome = this.getValueFromNode(certMed, "Medico/Nome", manager);


                    /*DATI CERTIFICATO*/
                    // 2.1
                    certificato.DatiCertificato.IdentificativoCertificatoUtente = this.getValueFromNode(certMed, "DatiCertificato/IdentificativoCertificatoUtente", manager);
                    
                    //Dati comuni a tutti i certificati
                    certificato.DatiCertificato.CodiceIstat = this.getValueFromNode(certMed, "DatiCertificato/CodiceISTAT", manager);
                    // Absent or empty elements become null; any other text becomes a DateTime,
                    // falling back to DateTime's default value when it cannot be parsed.
                    certificato.DatiCertificato.DataVisita = this.ConvertStringToDateTime(this.getValueFromNode(certMed, "DatiCertificato/DataVisita", manager));

                    // Only the exact letters S and N give a value; anything else, including " S"
                    // with a space, becomes null.
                    certificato.DatiCertificato.MalattiaInfettiva = this.ConvertStringToSiNO(this.getValueFromNode(certMed, "DatiCertificato/MalattiaInfettiva", manager));
                    certificato.DatiCertificato.DataDecesso = this.ConvertStringToDateTime(this.getValueFromNode(certMed, "DatiCertificato/DataDecesso", manager));
                    certificato.DatiCertificato.AutopsiaGiudiziaria = this.ConvertStringToSiNO(this.getValueFromNode(certMed, "DatiCertificato/AutopsiaGiudiziaria", manager));
                    certificato.DatiCertificato.RiscontroDiagnostico = this.ConvertStringToSiNO(this.getValueFromNode(certMed, "DatiCertificato/RiscontroDiagnostico", manager));
                    certificato.DatiCertificato.TipoCertificato = this.ConvertStringToPCD(this.getValueFromNode(certMed, "DatiCertificato/TipoCertificato", manager));
                    certificato.DatiCertificato.EsameObiettivo = this.getValueFromNode(certMed, "DatiCertificato/EsameObiettivo", manager);

                    certificato.DatiCertificato.Diagnosi = this.getValueFromNode(certMed, "DatiCertificato/Diagnosi", manager);

                    certificato.DatiCertificato.EsitoLesioni = this.ConvertStringToSiNO(this.getValueFromNode(certMed, "DatiCertificato/EsitoLesioni", manager));
                    certificato.DatiCertificato.DescrizioneEsitoLesioni = this.getValueFromNode(certMed, "DatiCertificato/DescrizioneEsitoLesioni", manager);

                    

                    
                            //PRognosi
                    DateTime? DataInizio = this.ConvertStringToDateTime(this.getValueFromNode(certMed, "DatiCertificato/PrognosiNormale/DataInizioPrognosi", manager));
                    // Reads both normal-prognosis dates first, because the choice of prognosis
                    // shape depends on which dates are present.
                    DateTime? DataFine = this.ConvertStringToDateTime(this.getValueFromNode(certMed, "DatiCertificato/PrognosiNormale/DataFinePrognosi", manager));
                     
                            // Both dates must yield a value to select PrognosiNormale; since
                            // unparseable text still yields the default DateTime, any non-empty
                            // text in both counts.
                            if (DataInizio.HasValue && DataFine.HasValue)
                            {

                                PrognosiNormale pn = new PrognosiNormale();
                                pn.DataInizioPrognosi = DataInizio;
                                pn.DataFinePrognosi = DataFine;
                                certificato.DatiCertificato.Prognosi = pn;
                                                              
                         }
                            else
                            {
                                // DataInizio is reused for the reserved-prognosis start date,
                                // which alone decides whether PrognosiRiservata is chosen.
                                DataInizio = this.ConvertStringToDateTime(this.getValueFromNode(certMed, "DatiCertificato/PrognosiRiservata/DataInizioPrognosi", manager));
                                if (DataInizio.HasValue)
                                {


                                    PrognosiRiservata pr = new PrognosiRiservata();

                                    // PrognosiR may come out null here if its element is missing
                                    // or holds neither S nor N; GetXML would then throw when
                                    // writing it back.
                                    pr.PrognosiR = this.ConvertStringToSiNO(this.getValueFromNode(certMed, "DatiCertificato/PrognosiRiservata/PrognosiR", manager));
                                    pr.DataInizioPrognosi = DataInizio;

                                    certificato.DatiCertificato.Prognosi = pr;
                                }
                                else{
                                // getValueFromNode returns String.Empty only when the element
                                // exists with no text, so an absent AssenzaPrognosi (null) or one
                                // with text leaves Prognosi unset.
                                string asssenzaPrognosi =this.getValueFromNode(certMed, "DatiCertificato/AssenzaPrognosi", manager);
                                if (asssenzaPrognosi==String.Empty)
                                  certificato.DatiCertificato.Prognosi=new AssenzaPrognosi();

                            }
                            }
                    

                    // These keep the null-versus-empty difference from getValueFromNode, which
                    // GetXML's IsNullOrEmpty checks treat the same way.
                    certificato.DatiCertificato.Prescrizioni = this.getValueFromNode(certMed, "DatiCertificato/Prescrizioni", manager);
                    certificato.DatiCertificato.OsservazioniMedico = this.getValueFromNode(certMed, "DatiCertificato/OsservazioniMedico", manager);
                    
                    certificato.DatiCertificato.InvaliditaRiconosciute=this.ConvertStringToSiNO(this.getValueFromNode(certMed, "DatiCertificato/InvaliditaRiconosciute", manager));
                    
                    // Read whatever value InvaliditaRiconosciute has, as DescrizioneEsitoLesioni
                    // is above.
                    certificato.DatiCertificato.DescrizioneInvaliditaRiconosciute = this.getValueFromNode(certMed, "DatiCertificato/DescrizioneInvaliditaRiconosciute", manager); 

                   certificato.DatiCertificato.InabilitaPermanente = this.ConvertStringToSiNO(this.getValueFromNode(certMed, "DatiCertificato/InabilitaPermanente", manager));
                   
                    // A non-empty Ricoverato wins; StrutturaRicovero is consulted only when
                    // Ricoverato is absent or empty, and its text is passed to the
                    // StrutturaRicovero constructor.
                    string dato = this.getValueFromNode(certMed, "DatiCertificato/Ricoverato", manager);
                    if (String.IsNullOrEmpty(dato)){
                        string dato2 = this.getValueFromNode(certMed, "DatiCertificato/StrutturaRicovero", manager);
                        if (!String.IsNullOrEmpty(dato2))
                            certificato.DatiCertificato.Ricovero = new StrutturaRicovero(dato2);
                    }
                    else
                        certificato.DatiCertificato.Ricovero = new Ricoverato();
                   

                    /*FINE DATI CERTIFICATO*/


                    /*DATORE DI LAVORO*/
                    certificato.DatoreLavoro.RagioneSociale = this.getValueFromNode(certMed, "DatoreLavoro/RagioneSociale", manager);
                    
                    //Domicilio
                    DomicilioType Domicilio_DL = new DomicilioType();
                    // A fresh DomicilioType is filled and then replaces DatoreLavoro.Domicilio, so
                    // whatever the constructor put there is discarded.
                    Domicilio_DL.Indirizzo = this.getValueFromNode(certMed, "DatoreLavoro/Domicilio/Indirizzo", manager);
                    Domicilio_DL.Cap = this.getValueFromNode(certMed, "DatoreLavoro/Domicilio/Cap", manager);
                    Domicilio_DL.CodiceISTAT = this.getValueFromNode(certMed, "DatoreLavoro/Domicilio/CodiceISTAT",manager);
                    Domicilio_DL.Civico = this.getValueFromNode(certMed, "DatoreLavoro/Domicilio/Civico",manager);
                    Domicilio_DL.ASL = this.getValueFromNode(certMed, "DatoreLavoro/Domicilio/ASL",manager);

                    certificato.DatoreLavoro.Domicilio = Domicilio_DL;
                    //Fine Domicilio

                    certificato.DatoreLavoro.MansioneAttuale = this.getValueFromNode(certMed, "DatoreLavoro/MansioneAttuale",manager);

                    /*FINE DATORE DI LAVORO*/


                    /*LAVORATORE*/

                    certificato.Lavoratore.Anagrafica.CodiceFiscale = this.getValueFromNode(certMed, "Lavoratore/Anagrafica/CodiceFiscale",manager);
                    certificato.Lavoratore.Anagrafica.Cognome = this.getValueFromNode(certMed, "Lavoratore/Anagrafica/Cognome",manager);
                    certificato.Lavoratore.Anagrafica.Nome = this.getValueFromNode(certMed, "Lavoratore/Anagrafica/Nome",manager);
                    // Only F and M map to FMType; other text leaves Sesso null, and GetAnagrafica
                    // then writes no Sesso element.
                    certificato.Lavoratore.Anagrafica.Sesso = this.ConvertStringToFMtype(this.getValueFromNode(certMed, "Lavoratore/Anagrafica/Sesso",manager));

                    certificato.Lavoratore.Anagrafica.DataNascita = this.ConvertStringToDateTime(this.getValueFromNode(certMed, "Lavoratore/Anagrafica/DataNascita", manager));

                       
                        certificato.Lavoratore.Anagrafica.DatiComunali.CodiceISTAT= this.getValueFromNode(certMed, "Lavoratore/Anagrafica/DatiComunali/CodiceISTAT",manager);
                        certificato.Lavoratore.Anagrafica.DatiComunali.Nazione= this.getValueFromNode(certMed, "Lavoratore/Anagrafica/DatiComunali/Nazione",manager);
                        certificato.Lavoratore.Anagrafica.DatiComunali.ComuneEstero = this.getValueFromNode(certMed, "Lavoratore/Anagrafica/DatiComunali/ComuneEstero",manager);

                    //Email
                    certificato.Lavoratore.Anagrafica.Email = this.getValueFromNode(certMed, "Lavoratore/Anagrafica/Email", manager);
                    certificato.Lavoratore.Anagrafica.PEC = this.getValueFromNode(certMed, "Lavoratore/Anagrafica/Pec", manager);

                    //Cittadinanza
                    //Xs: si
                    certificato.Lavoratore.Anagrafica.Cittadinanza = this.getValueFromNode(certMed, "Lavoratore/Anagrafica/Cittadinanza", manager);
                    
                    //Residenza
                    certificato.Lavoratore.ResidenzaLavoratore.Indirizzo = this.getValueFromNode(certMed, "Lavoratore/ResidenzaLavoratore/Indirizzo", manager);
                    // The file element is Cap while the property is CAP, matching the name
                    // GetResidenzaLavoratore writes.
                    certificato.Lavoratore.ResidenzaLavoratore.CAP = this.getValueFromNode(certMed, "Lavoratore/ResidenzaLavoratore/Cap", manager);
                    certificato.Lavoratore.ResidenzaLavoratore.DatiComunali.CodiceISTAT = this.getValueFromNode(certMed, "Lavoratore/ResidenzaLavoratore/DatiComunali/CodiceISTAT",manager);
                    certificato.Lavoratore.ResidenzaLavoratore.DatiComunali.Nazione = this.getValueFromNode(certMed, "Lavoratore/ResidenzaLavoratore/DatiComunali/Nazione",manager);
                    certificato.Lavoratore.ResidenzaLavoratore.DatiComunali.ComuneEstero = this.getValueFromNode(certMed, "Lavoratore/ResidenzaLavoratore/DatiComunali/ComuneEstero",manager);
                    certificato.Lavoratore.ResidenzaLavoratore.Civico = this.getValueFromNode(certMed, "Lavoratore/ResidenzaLavoratore/Civico", manager);
                    certificato.Lavoratore.ResidenzaLavoratore.ASL = this.getValueFromNode(certMed, "Lavoratore/ResidenzaLavoratore/ASL", manager);


                    //Domicilio
                    //Xs: no
                    certificato.Lavoratore.DomicilioLavoratore.Indirizzo = this.getValueFromNode(certMed, "Lavoratore/DomicilioLavoratore/Indirizzo", manager);
                    certificato.Lavoratore.DomicilioLavoratore.CAP= this.getValueFromNode(certMed, "Lavoratore/DomicilioLavoratore/Cap", manager);
                    certificato.Lavoratore.DomicilioLavoratore.DatiComunali.CodiceISTAT = this.getValueFromNode(certMed, "Lavoratore/DomicilioLavoratore/DatiComunali/CodiceISTAT",manager);
                    certificato.Lavoratore.DomicilioLavoratore.DatiComunali.Nazione = this.getValueFromNode(certMed, "Lavoratore/DomicilioLavoratore/DatiComunali/Nazione",manager);
                    certificato.Lavoratore.DomicilioLavoratore.DatiComunali.ComuneEstero = this.getValueFromNode(certMed, "Lavoratore/DomicilioLavoratore/DatiComunali/ComuneEstero",manager);
                    certificato.Lavoratore.DomicilioLavoratore.Civico = this.getValueFromNode(certMed, "Lavoratore/DomicilioLavoratore/Civico",manager);
                    certificato.Lavoratore.DomicilioLavoratore.ASL = this.getValueFromNode(certMed, "Lavoratore/DomicilioLavoratore/ASL", manager);

                    //Recapito Telefonico
                    string PrefIntCell = this.getValueFromNode(certMed, "Lavoratore/DomicilioLavoratore/RecapitiTelefonici/Cellulare/PrefissoInternazionale", manager);
                    string NumCell = this.getValueFromNode(certMed, "Lavoratore/DomicilioLavoratore/RecapitiTelefonici/Cellulare/Numero", manager);
                    
                    string PrefIntTelef = this.getValueFromNode(certMed, "Lavoratore/DomicilioLavoratore/RecapitiTelefonici/Telefono/PrefissoInternazionale", manager);
                    string NumTelef = this.getValueFromNode(certMed, "Lavoratore/DomicilioLavoratore/RecapitiTelefonici/Telefono/Numero", manager);

                    // The phone object is created only if at least one of the four values is
                    // non-empty, and it stays null when the file has no phone data.
                    if (!(String.IsNullOrEmpty(PrefIntCell) && String.IsNullOrEmpty(NumCell) && String.IsNullOrEmpty(PrefIntTelef) && String.IsNullOrEmpty(NumTelef)))
                    {
                        RecapitiTelefoniciType Rt = new RecapitiTelefoniciType();
                        // Values missing from the file stay null; GetTelefono and GetCellulare
                        // skip a block whose number is null or empty.
                        Rt.Cellulare.PrefissoInternazionale = PrefIntCell;
                        Rt.Cellulare.Numero = NumCell;
                        Rt.Telefono.PrefissoInternazionale = PrefIntTelef;
                        Rt.Telefono.Numero = NumTelef;

                        certificato.Lavoratore.DomicilioLavoratore.RecapitoTelefonico = Rt;

                    }

                    // Domicilio di cure
                    
                    certificato.Lavoratore.DomicilioCureLavoratore.Indirizzo = this.getValueFromNode(certMed, "Lavoratore/DomicilioCureLavoratore/Indirizzo", manager);
                    certificato.Lavoratore.DomicilioCureLavoratore.CAP = this.getValueFromNode(certMed, "Lavoratore/DomicilioCureLavoratore/Cap", manager);
                    certificato.Lavoratore.DomicilioCureLavoratore.DatiComunali.CodiceISTAT = this.getValueFromNode(certMed, "Lavoratore/DomicilioCureLavoratore/DatiComunali/CodiceISTAT",manager);
                    certificato.Lavoratore.DomicilioCureLavoratore.DatiComunali.Nazione = this.getValueFromNode(certMed, "Lavoratore/DomicilioCureLavoratore/DatiComunali/Nazione", manager);
                    certificato.Lavoratore.DomicilioCureLavoratore.DatiComunali.ComuneEstero = this.getValueFromNode(certMed, "Lavoratore/DomicilioCureLavoratore/DatiComunali/ComuneEstero",manager);
                    certificato.Lavoratore.DomicilioCureLavoratore.Civico = this.getValueFromNode(certMed, "Lavoratore/DomicilioCureLavoratore/Civico", manager);
                    certificato.Lavoratore.DomicilioCureLavoratore.ASL = this.getValueFromNode(certMed, "Lavoratore/DomicilioCureLavoratore/ASL", manager);
                    certificato.Lavoratore.DomicilioCureLavoratore.Presso = this.getValueFromNode(certMed, "Lavoratore/DomicilioCureLavoratore/Presso", manager);

                    /*FINE LAVORATORE*/


                    /*EVENTO*/


                    certificato.Evento.DatiComunali.CodiceISTAT =this.getValueFromNode(certMed, "Evento/DatiComunali/CodiceISTAT", manager);
                    certificato.Evento.DatiComunali.Nazione = this.getValueFromNode(certMed, "Evento/DatiComunali/Nazione",manager);
                    certificato.Evento.DatiComunali.ComuneEstero = this.getValueFromNode(certMed, "Evento/DatiComunali/ComuneEstero",manager);

                    certificato.Evento.Indirizzo = this.getValueFromNode(certMed, "Evento/Indirizzo", manager);
                    certificato.Evento.Civico= this.getValueFromNode(certMed, "Evento/Civico",manager);
                    certificato.Evento.DataEvento = this.ConvertStringToDateTime(this.getValueFromNode(certMed, "Evento/DataEvento",manager));
                    // Times are rebuilt on the current date, as ConvertStringToOra does, so only
                    // the hour, minute and second come from the file.
                    certificato.Evento.OraEvento = this.ConvertStringToOra(this.getValueFromNode(certMed, "Evento/OraEvento",manager));
                    
                    certificato.Evento.LuogoEvento = this.getValueFromNode(certMed, "Evento/LuogoEvento",manager);
                    

                    certificato.Evento.DataAbbandonoLavoro = this.ConvertStringToDateTime(this.getValueFromNode(certMed, "Evento/DataAbbandonoLavoro",manager));
                    certificato.Evento.OraAbbandonoLavoro = this.ConvertStringToOra(this.getValueFromNode(certMed, "Evento/OraAbbandonoLavoro",manager));
                    
                    certificato.Evento.CauseCircostanze = this.getValueFromNode(certMed, "Evento/CauseCircostanze",manager);
                    // Accertamenti is null when the element is absent, and GetEvento would then
                    // fail when writing the certificate back.
                    certificato.Evento.Accertamenti = this.getValueFromNode(certMed, "Evento/Accertamenti", manager);

                    /*FINE EVENTO*/

                    elencoCerts.Add(certificato);

                }
            


            return elencoCerts;
            
        }


        /// <summary>
        /// Same lookup as getValueFromNode but rooted at a whole document, and any exception, such
        /// as from a malformed path, is swallowed and turned into null.
        /// </summary>
        private string getValueFromDoc(XmlDocument d, string nodePath, XmlNamespaceManager namespaceXml)
        {
            try
            {
                XmlNode nodo = d.SelectSingleNode(nodePath, namespaceXml);
                if (nodo != null)
                {
                    // An element with no text gives String.Empty instead of null, so callers can
                    // tell a present-but-empty element from a missing one.
                    if (!String.IsNullOrEmpty(nodo.InnerText))
                        return nodo.InnerText;
                    else
                        return String.Empty;
                }
                else
                    return null;

            }
            catch
            {

            }
            return null;
        }


        /// <summary>
        /// Evaluates nPath relative to node: it returns null when nothing matches, String.Empty
        /// when the match has no text, and the untrimmed InnerText otherwise. Unlike
        /// getValueFromDoc it does not catch exceptions, so a malformed path throws.
        /// </summary>
        private string getValueFromNode(XmlNode node, string nPath, XmlNamespaceManager namespaceXml)
        {
            XmlNode nodo = node.SelectSingleNode(nPath, namespaceXml);
            if (nodo != null)
            {
                // InnerText joins all descendant text, so a path that points at an element with
                // children returns their text run together.
                if (!String.IsNullOrEmpty(nodo.InnerText))
                    return nodo.InnerText;
                else
                    return String.Empty;
            }
            else
                return null;

        }

        /// <summary>
        /// Reads a date by fixed positions: year from characters 0–3, month from 5–6 and day from
        /// 8–9, with the separators never checked. Null or empty input gives null; input of nine
        /// characters or fewer, or any parse failure, gives default(DateTime) rather than null.
        /// </summary>
        private DateTime? ConvertStringToDateTime(String stringData)
        {
            DateTime? retval = null;

            if (!String.IsNullOrEmpty(stringData))
            {
                // Ten characters are the minimum for Substring(8, 2) to stay in range; characters
                // after the tenth, such as a time suffix, are ignored.
                if (stringData.Length > 9)
                {
                    try
                    {
                        int anno = Convert.ToInt32(stringData.Substring(0, 4));
                        int mese = Convert.ToInt32(stringData.Substring(5, 2));
                        int giorno = Convert.ToInt32(stringData.Substring(8, 2));

                        // A month of 13 or an impossible day throws ArgumentOutOfRangeException
                        // here, which the catch turns into the default DateTime.
                        retval = new DateTime(anno, mese, giorno);

                    }
                    catch
                    {
                        // The fallback still has a value, so callers testing HasValue cannot tell
                        // bad text from a real date.
                        retval = new DateTime();
                    }
                }
                else
                    retval = new DateTime();
            }
            return retval;
        }
        /// <summary>
        /// Parses a time from characters 0–1, 3–4 and 6–7, for example "08:15:30" gives 8, 15 and
        /// 30. Null or empty gives null, and text of seven characters or fewer, or any parse
        /// failure, gives default(DateTime).
        /// </summary>
        private DateTime? ConvertStringToOra(String stringData)
        {
            DateTime? retval = null;

            if (!String.IsNullOrEmpty(stringData))
            {
                if (stringData.Length > 7){
                    try
                    {
                        int ora = Convert.ToInt32(stringData.Substring(0, 2));
                        int minuti = Convert.ToInt32(stringData.Substring(3, 2));
                        int secondi = Convert.ToInt32(stringData.Substring(6, 2));

                        // The date part is taken from the current local date, which GetEvento
                        // never writes; an hour of 24 or more, or minutes or seconds of 60 or
                        // more, throw and fall to the catch.
                        retval = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, ora, minuti, secondi);
                        
                    }
                    catch
                    {
                        retval = new DateTime();
                    }
                }
                else
                    retval = new DateTime();
            }
            return retval;
        }


        /// <summary>
        /// Case-sensitive exact match on the two letters; any other non-empty text also yields
        /// null.
        /// </summary>
        private SINOType? ConvertStringToSiNO(String stringa)
        {
            SINOType? retval = null;

            if (!String.IsNullOrEmpty(stringa))
            {
                if (stringa == "S")
                    retval = SINOType.S;
                else if (stringa == "N")
                    retval = SINOType.N;
            }
            return retval;
        }

        /// <summary>
        /// Maps exactly P, C or D to PCDType and everything else to null.
        /// </summary>
        private PCDType? ConvertStringToPCD (String stringa)
        {
            PCDType? retval = null;

            if (!String.IsNullOrEmpty(stringa))
            {
                if (stringa == "P")
                    retval = PCDType.P;
                else if (stringa == "C")
                    retval = PCDType.C;
                else if (stringa == "D")
                    retval = PCDType.D;
            }
            return retval;
        }

        /// <summary>
        /// Maps one of the six letters I, A, S, X, Y, Z to the enum member of the same name,
        /// case-sensitively, and anything else to null.
        /// </summary>
        private SettoreLavorativoType? ConvertStringToSettore(String stringa)
        {
            SettoreLavorativoType? retval = null;

            if (!String.IsNullOrEmpty(stringa))
            {
                if (stringa == "I")
                    retval = SettoreLavorativoType.I;
                else if (stringa =="A")
                    retval = SettoreLavorativoType.A;
                else if (stringa=="S")
                    retval = SettoreLavorativoType.S;
                else if (stringa=="X")
                    retval = SettoreLavorativoType.X;
                else if (stringa=="Y")
                    retval = SettoreLavorativoType.Y;
                else if (stringa=="Z")
                    retval = SettoreLavorativoType.Z;
            }
            return retval;
        }

        /// <summary>
        /// Maps exactly F or M to FMType, the names GetAnagrafica writes through ToString, and
        /// anything else to null.
        /// </summary>
        private FMType? ConvertStringToFMtype(String stringa)
        {
            FMType? retval = null;

            if (!String.IsNullOrEmpty(stringa))
            {
                if (stringa == "F")
                    retval = FMType.F;
                else if (stringa == "M")
                    retval = FMType.M;             
            }
            return retval;
        }
    }
}
