/*
 * Turns a medical certificate object into a new XmlDocument by copying prepared nodes out of a
 * template XML file under the application's base directory and filling in their text from the
 * certificate's fields. CreaDocumentoCertificato creates the output document, stores it in the
 * documento field and then calls CreaElementoCertificato. That method loads the template afresh
 * and appends one imported node per filled-in field to a single container element. TrovaNodo finds
 * a template node by tag, identifying attribute and group attribute. AggiungiElemento uses it,
 * writes a value into the node's matching children and imports a copy. Every created or imported
 * node must belong to documento, so CreaElementoCertificato and CreaElemento only work after
 * CreaDocumentoCertificato has assigned that field.
 */
using System;
using System.Xml;
using log4net;
using Millennium.Millewin.Contract;
using Inail.Resources;
namespace Inail.Stampa
{
    /// <summary>
    /// Costruisce il documento XML con i dati del certificato medico da stampare.
    /// </summary>
    internal class CertificatoXmlBuilder
    {
        /// <summary>
        /// Output document of the current build. Each CreaDocumentoCertificato call replaces it,
        /// and CreaElemento and every ImportNode call read it, so all output nodes end up owned by
        /// this document.
        /// </summary>
        private XmlDocument documento;
        private string parametro;
        /// <summary>
        /// Used here only to turn ISTAT codes into municipality names. The result of
        /// DecodificaCatastaleDaIstat is passed straight into DecodificaComuneDaCatastale, and
        /// whatever the second call returns becomes the node text.
        /// </summary>
        private IMillewin millewin;
        private ILog log;
        public CertificatoXmlBuilder(string parametro, IMillewin millewin)
        {
            // RuntimeInit.Initialize is called on every construction, before any field is
            // assigned.
            RuntimeInit.Initialize();
            this.parametro = parametro;
            this.millewin = millewin;
            log = LogManager.GetLogger(typeof(CertificatoXmlBuilder));
        }
        /// <summary>
        /// Restituisce un XmlDocument costruito con le informazioni relative al certificato medico.
        /// </summary>
        public XmlDocument CreaDocumentoCertificato(CertificatoMedicoType certificato)
        {
            // Any exception raised while building is logged and turned into a null return, so
            // callers must test the result for null. Examples are a NullReferenceException when
            // certificato is null and the template file exists, or a malformed template.
            try
            {
                // A fresh document is created on every call and stored in the field before
                // CreaElementoCertificato runs, because that method creates and imports all its
                // nodes through this field.
                documento = new XmlDocument();
                // The declaration is appended first so that it comes before the root. Passing null
                // as the standalone argument leaves that attribute out of the declaration.
                documento.AppendChild(documento.CreateXmlDeclaration(EncodedStrings.Get(69540715 ^ 69566391), EncodedStrings.Get(-1823552193 ^ -1823561255), null));
                XmlElement radice = documento.CreateElement(EncodedStrings.Get(790506192 ^ 790515236));
                // The certificate content is built as a separate element and then hung under the
                // root. When the template file is missing, that element comes back empty rather
                // than null, so the document still has a root with one empty child.
                XmlElement elementoCertificato = CreaElementoCertificato(certificato);
                if (elementoCertificato != null)
                {
                    radice.AppendChild(elementoCertificato);
                }
                documento.AppendChild(radice);
                return documento;
            }
            catch (Exception exc)
            {
                log.Error(this, exc);
                return null;
            }
        }
        /// <summary>
        /// Aggiunge al documento XML le informazioni contenute nel certificato medico.
        /// </summary>
        public XmlElement CreaElementoCertificato(CertificatoMedicoType certificato)
        {
            // The container is created through documento, so CreaDocumentoCertificato must already
            // have run. Each later AppendChild adds a child in call order, so the output order
            // follows this method's code, not the order of nodes in the template.
            XmlElement elemento = CreaElemento();
            // The template is loaded into a new local document on every call. Text that
            // AggiungiElemento writes into template nodes therefore never carries over to the next
            // certificate.
            XmlDocument modello = new XmlDocument();
            string percorsoModello = System.IO.Path.Combine(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, EncodedStrings.Get(499998916 >> 2 ^ 124997971)), EncodedStrings.Get(440695248 ^ 440671450));
            // When the template file does not exist, nothing below runs and the empty container is
            // returned. The certificate is not even read in that case, so a null certificato
            // passes unnoticed.
            if (System.IO.File.Exists(percorsoModello))
            {
                // Load throws on an unreadable or malformed file. The exception propagates to the
                // caller, which in CreaDocumentoCertificato means a logged error and a null
                // document.
                modello.Load(percorsoModello);
                if (certificato.DatiCertificato != null)
                {
                    // Without a value for TipoCertificato, no type node is added at all.
                    if (certificato.DatiCertificato.TipoCertificato.HasValue)
                    {
                        // Only types P, C and D select a template node; any other certificate type
                        // adds nothing for this field.
                        if (certificato.DatiCertificato.TipoCertificato.Value == PCDType.P)
                        {
                            // TrovaNodo is called directly here rather than through
                            // AggiungiElemento, so the matching template node is copied as it
                            // stands with no text filled in. ImportNode with deep set to true
                            // copies the node together with its whole subtree into documento.
                            XmlNode nodoTipoP = TrovaNodo(modello, EncodedStrings.Get(-1358017868 ^ -1358024818), EncodedStrings.Get(1104607249 ^ 1088448131 ^ 20380634), EncodedStrings.Get(-240314055 ^ 1837376972 ^ -1675011677), EncodedStrings.Get(1051718504 ^ 1051694602));
                            if (nodoTipoP != null)
                            {
                                elemento.AppendChild(documento.ImportNode(nodoTipoP, true));
                            }
                        }
                        else if (certificato.DatiCertificato.TipoCertificato.Value == PCDType.C)
                        {
                            XmlNode nodoTipoC = TrovaNodo(modello, EncodedStrings.Get(-1823552193 ^ -1823561723), EncodedStrings.Get(499998916 >> 2 ^ 124992889), EncodedStrings.Get(unchecked(-277666797 - -125068279) ^ -152572580), EncodedStrings.Get(-1057644132 ^ -1057635092));
                            if (nodoTipoC != null)
                            {
                                elemento.AppendChild(documento.ImportNode(nodoTipoC, true));
                            }
                        }
                        else if (certificato.DatiCertificato.TipoCertificato.Value == PCDType.D)
                        {
                            // Same pattern as for P and C: the node is found by its own fixed tag,
                            // group and attribute values and imported unchanged, or skipped if the
                            // template lacks it.
                            XmlNode nodoTipoD = unchecked(TrovaNodo(modello, EncodedStrings.Get(2113433273 + -393885680 ^ 1719555059), EncodedStrings.Get(-1831667770 + -192174403 ^ -2023818293), EncodedStrings.Get(-2069375963 - -1935138376 ^ -134228165), EncodedStrings.Get(1578476254 ^ 1578485586)));
                            if (nodoTipoD != null)
                            {
                                elemento.AppendChild(documento.ImportNode(nodoTipoD, true));
                            }
                        }
                    }
                }
                // Worker fields need Lavoratore plus Anagrafica for the personal data, or plus
                // DomicilioLavoratore for the address data. Each field is skipped when null or
                // empty, so a missing value leaves its template node out of the output entirely
                // instead of printing it blank.
                if (certificato.Lavoratore != null)
                {
                    if (certificato.Lavoratore.Anagrafica != null)
                    {
                        if (!string.IsNullOrEmpty(certificato.Lavoratore.Anagrafica.Cognome))
                        {
                            // The surname is written into two distinct template nodes, each found
                            // by its own attribute value and group, so the same text appears twice
                            // in the output.
                            AggiungiElemento(modello, elemento, EncodedStrings.Get(1372446475 << 3 ^ -1905353220), EncodedStrings.Get(~1105937636 ^ -1105928621), certificato.Lavoratore.Anagrafica.Cognome);
                            AggiungiElemento(modello, elemento, EncodedStrings.Get(-1708947196 ^ -1708921696), EncodedStrings.Get(-1975941049 ^ 1021471825 ^ -1227128416), certificato.Lavoratore.Anagrafica.Cognome);
                        }
                        if (!string.IsNullOrEmpty(certificato.Lavoratore.Anagrafica.Nome))
                        {
                            // As with the surname, the first name fills two separate template
                            // nodes with the same text.
                            AggiungiElemento(modello, elemento, EncodedStrings.Get(unchecked(482670205 - -953662923) ^ 1436340510), EncodedStrings.Get(-1210851219 >> 6 ^ -18928951), certificato.Lavoratore.Anagrafica.Nome);
                            AggiungiElemento(modello, elemento, EncodedStrings.Get(-844994540 ^ -845017790), EncodedStrings.Get(unchecked(364419904 + 1123983842) ^ 1488410772), certificato.Lavoratore.Anagrafica.Nome);
                        }
                        // Sex selects one of two template nodes and fills it with a fixed string
                        // instead of certificate data. An FMType value other than M or F adds
                        // nothing.
                        if (certificato.Lavoratore.Anagrafica.Sesso.HasValue)
                        {
                            if (certificato.Lavoratore.Anagrafica.Sesso.Value == FMType.M)
                            {
                                AggiungiElemento(modello, elemento, EncodedStrings.Get(1578476254 ^ 1578485534), EncodedStrings.Get(2139060290 << 5 ^ -269521656), EncodedStrings.Get(-349431591 ^ -349405929));
                            }
                            else if (certificato.Lavoratore.Anagrafica.Sesso.Value == FMType.F)
                            {
                                unchecked
                                {
                                    AggiungiElemento(modello, elemento, EncodedStrings.Get(43771092 >> 5 ^ 1358566), EncodedStrings.Get(93262391 + 293159707 ^ 386412570), EncodedStrings.Get(-(-1001898173) ^ 1001891177));
                                }
                            }
                        }
                        // For the birth place, the municipality name is preferred. The ISTAT code
                        // is decoded only when the name is null or empty, and when both are empty
                        // no municipality node is added. The province abbreviation is tested
                        // separately, so it can appear with either source or on its own.
                        if (certificato.Lavoratore.Anagrafica.DatiComunali != null)
                        {
                            if (!string.IsNullOrEmpty(certificato.Lavoratore.Anagrafica.DatiComunali.NomeComune))
                            {
                                unchecked
                                {
                                    AggiungiElemento(modello, elemento, EncodedStrings.Get(2113433273 + -393885680 ^ 1719554835), EncodedStrings.Get(1813657548 - 2139720287 ^ -326055899), certificato.Lavoratore.Anagrafica.DatiComunali.NomeComune);
                                }
                            }
                            else if (!string.IsNullOrEmpty(certificato.Lavoratore.Anagrafica.DatiComunali.CodiceISTAT))
                            {
                                string comuneNascita = millewin.DecodificaComuneDaCatastale(millewin.DecodificaCatastaleDaIstat(certificato.Lavoratore.Anagrafica.DatiComunali.CodiceISTAT));
                                // The decoded name fills the same kind of municipality field that
                                // the name branch fills. The two branches are exclusive, so only
                                // one of them runs.
                                AggiungiElemento(modello, elemento, EncodedStrings.Get(-1358017868 ^ -1358024850), EncodedStrings.Get(-43087195 ^ -43061267), comuneNascita);
                            }
                            if (!string.IsNullOrEmpty(certificato.Lavoratore.Anagrafica.DatiComunali.SiglaProvincia))
                            {
                                AggiungiElemento(modello, elemento, EncodedStrings.Get(588792133 ^ 588784831), EncodedStrings.Get(-2037823589 ^ -2037833005), certificato.Lavoratore.Anagrafica.DatiComunali.SiglaProvincia);
                            }
                        }
                        // Day and month are left-padded to two digits, while the year is written
                        // as its plain integer string. A day of 5 and a month of 3 become "05" and
                        // "03". The same steps recur for every date below.
                        if (certificato.Lavoratore.Anagrafica.DataNascita.HasValue)
                        {
                            string giornoNascita = certificato.Lavoratore.Anagrafica.DataNascita.Value.Day.ToString();
                            // Only days 1 to 9 produce a one-character string. Values from 10 to
                            // 31 already have two characters and pass through unchanged.
                            if (giornoNascita.Length < 2)
                            {
                                giornoNascita = giornoNascita.PadLeft(2, '0');
                            }
                            AggiungiElemento(modello, elemento, EncodedStrings.Get(1104607249 ^ 1088448131 ^ 20379780), EncodedStrings.Get(790506192 ^ 790515608), giornoNascita);
                            string meseNascita = certificato.Lavoratore.Anagrafica.DataNascita.Value.Month.ToString();
                            if (meseNascita.Length < 2)
                            {
                                meseNascita = meseNascita.PadLeft(2, '0');
                            }
                            AggiungiElemento(modello, elemento, EncodedStrings.Get(-43087195 ^ -43062125), EncodedStrings.Get(259999758 ^ 259992902), meseNascita);
                            AggiungiElemento(modello, elemento, EncodedStrings.Get(~-1848637955 ^ 1848613968), EncodedStrings.Get(-813796138 ^ -813821538), certificato.Lavoratore.Anagrafica.DataNascita.Value.Year.ToString());
                        }
                        // The DatiComunali null check is repeated because this test sits outside
                        // the block above. The nationality is written whenever that object has a
                        // non-empty Nazione.
                        if (certificato.Lavoratore.Anagrafica.DatiComunali != null && !string.IsNullOrEmpty(certificato.Lavoratore.Anagrafica.DatiComunali.Nazione))
                        {
                            AggiungiElemento(modello, elemento, EncodedStrings.Get(-832593070 ^ 49780577 ^ -861384099), EncodedStrings.Get(259999758 ^ 259992902), certificato.Lavoratore.Anagrafica.DatiComunali.Nazione);
                        }
                        if (!string.IsNullOrEmpty(certificato.Lavoratore.Anagrafica.CodiceFiscale))
                        {
                            unchecked
                            {
                                // The fiscal code is copied verbatim; no format or length check
                                // happens here.
                                AggiungiElemento(modello, elemento, EncodedStrings.Get(-(-67890321) ^ 67865113), EncodedStrings.Get(1330294072 + 144457273 ^ 1474727481), certificato.Lavoratore.Anagrafica.CodiceFiscale);
                            }
                        }
                    }
                    // The domicile municipality follows the same name-first, decoded-ISTAT-second
                    // rule as the birth place. Province, CAP and the raw ISTAT code are all nested
                    // inside the DatiComunali block, so none of them is written when DatiComunali
                    // is null.
                    if (certificato.Lavoratore.DomicilioLavoratore != null)
                    {
                        if (certificato.Lavoratore.DomicilioLavoratore.DatiComunali != null)
                        {
                            if (!string.IsNullOrEmpty(certificato.Lavoratore.DomicilioLavoratore.DatiComunali.NomeComune))
                            {
                                AggiungiElemento(modello, elemento, EncodedStrings.Get(499998916 >> 2 ^ 124993177), EncodedStrings.Get(-689962380 >> 4 ^ -43096721), certificato.Lavoratore.DomicilioLavoratore.DatiComunali.NomeComune);
                            }
                            else if (!string.IsNullOrEmpty(certificato.Lavoratore.DomicilioLavoratore.DatiComunali.CodiceISTAT))
                            {
                                string comuneDomicilio = millewin.DecodificaComuneDaCatastale(millewin.DecodificaCatastaleDaIstat(certificato.Lavoratore.DomicilioLavoratore.DatiComunali.CodiceISTAT));
                                AggiungiElemento(modello, elemento, EncodedStrings.Get(1766309268 ^ 1766316860), EncodedStrings.Get(unchecked(-(279498288)) ^ -279489384), comuneDomicilio);
                            }
                            if (!string.IsNullOrEmpty(certificato.Lavoratore.DomicilioLavoratore.DatiComunali.SiglaProvincia))
                            {
                                AggiungiElemento(modello, elemento, EncodedStrings.Get(-636751141 ^ -636775401), EncodedStrings.Get(unchecked(-277666797 - -125068279) ^ -152572606), certificato.Lavoratore.DomicilioLavoratore.DatiComunali.SiglaProvincia);
                            }
                            // CAP is a property of DomicilioLavoratore itself, yet it is reached
                            // only when DatiComunali is non-null. A set CAP with null DatiComunali
                            // is therefore not printed.
                            if (!string.IsNullOrEmpty(certificato.Lavoratore.DomicilioLavoratore.CAP))
                            {
                                AggiungiElemento(modello, elemento, EncodedStrings.Get(unchecked(-1268206853 - -357193077) ^ -910987620), EncodedStrings.Get(588792133 ^ 588784653), certificato.Lavoratore.DomicilioLavoratore.CAP);
                            }
                            // The raw ISTAT code is written in addition to the municipality name.
                            // This happens whether the name came from NomeComune or was decoded
                            // from this same code.
                            if (!string.IsNullOrEmpty(certificato.Lavoratore.DomicilioLavoratore.DatiComunali.CodiceISTAT))
                            {
                                AggiungiElemento(modello, elemento, EncodedStrings.Get(-1016987997 >> 2 ^ -254273362), EncodedStrings.Get(-1483407124 ^ -1483381340), certificato.Lavoratore.DomicilioLavoratore.DatiComunali.CodiceISTAT);
                            }
                        }
                        // ASL, street address and house number sit outside the DatiComunali block,
                        // so each is written whenever DomicilioLavoratore is present and the field
                        // itself is non-empty.
                        if (!string.IsNullOrEmpty(certificato.Lavoratore.DomicilioLavoratore.ASL))
                        {
                            AggiungiElemento(modello, elemento, EncodedStrings.Get(-1647562071 ^ 1827790482 ^ -247624935), EncodedStrings.Get(~-1848637955 ^ 1848614730), certificato.Lavoratore.DomicilioLavoratore.ASL);
                        }
                        if (!string.IsNullOrEmpty(certificato.Lavoratore.DomicilioLavoratore.Indirizzo))
                        {
                            AggiungiElemento(modello, elemento, EncodedStrings.Get(430860933 ^ 430837183), EncodedStrings.Get(419771895 ^ 655536711 ^ 1041752824), certificato.Lavoratore.DomicilioLavoratore.Indirizzo);
                        }
                        if (!string.IsNullOrEmpty(certificato.Lavoratore.DomicilioLavoratore.Civico))
                        {
                            AggiungiElemento(modello, elemento, EncodedStrings.Get(682349199 << 6 ^ 720684196), EncodedStrings.Get(unchecked(364419904 + 1123983842) ^ 1488410730), certificato.Lavoratore.DomicilioLavoratore.Civico);
                        }
                        // Each phone number needs both its holder object and a non-empty Numero.
                        // Landline and mobile are checked independently, so either, both or
                        // neither may be written.
                        if (certificato.Lavoratore.DomicilioLavoratore.RecapitoTelefonico != null)
                        {
                            RecapitiTelefoniciType recapiti = certificato.Lavoratore.DomicilioLavoratore.RecapitoTelefonico;
                            if (recapiti.Telefono != null && !string.IsNullOrEmpty(recapiti.Telefono.Numero))
                            {
                                AggiungiElemento(modello, elemento, EncodedStrings.Get(~227839422 ^ -227863095), EncodedStrings.Get(unchecked(2113433273 + -393885680) ^ 1719554945), recapiti.Telefono.Numero);
                            }
                            if (recapiti.Cellulare != null && !string.IsNullOrEmpty(recapiti.Cellulare.Numero))
                            {
                                AggiungiElemento(modello, elemento, EncodedStrings.Get(-607370831 ^ -607377875), EncodedStrings.Get(1411218095 ^ 1411194855), recapiti.Cellulare.Numero);
                            }
                        }
                    }
                }
                // The whole block below depends on Evento being non-null. That includes
                // Prescrizioni from DatiCertificato and the employer's MansioneAttuale, which are
                // dropped when Evento is null even if they are set.
                if (certificato.Evento != null)
                {
                    if (certificato.Evento.DataEvento.HasValue)
                    {
                        // The event date uses the same two-digit day and month padding; the year
                        // is left unpadded.
                        string giornoEvento = certificato.Evento.DataEvento.Value.Day.ToString();
                        if (giornoEvento.Length < 2)
                        {
                            giornoEvento = giornoEvento.PadLeft(2, '0');
                        }
                        AggiungiElemento(modello, elemento, EncodedStrings.Get(-1101077734 ^ -1101101912), EncodedStrings.Get(unchecked(-1831667770 + -192174403) ^ -2023818293), giornoEvento);
                        string meseEvento = certificato.Evento.DataEvento.Value.Month.ToString();
                        if (meseEvento.Length < 2)
                        {
                            meseEvento = meseEvento.PadLeft(2, '0');
                        }
                        AggiungiElemento(modello, elemento, EncodedStrings.Get(unchecked(-(-148997845)) ^ 149020933), EncodedStrings.Get(-1210851219 >> 6 ^ -18928951), meseEvento);
                        AggiungiElemento(modello, elemento, EncodedStrings.Get(2004155603 ^ 2004130617), EncodedStrings.Get(-1495253071 ^ -1495246087), certificato.Evento.DataEvento.Value.Year.ToString());
                    }
                    // The event municipality prefers NomeComuneEvento on Evento itself. Only when
                    // that is empty is the ISTAT code on Evento.DatiComunali decoded, and that is
                    // the only place DatiComunali is null-checked.
                    if (!string.IsNullOrEmpty(certificato.Evento.NomeComuneEvento))
                    {
                        AggiungiElemento(modello, elemento, EncodedStrings.Get(~-587642196 ^ 587652439), EncodedStrings.Get(unchecked(-(-685073991)) ^ 685048591), certificato.Evento.NomeComuneEvento);
                    }
                    else if (certificato.Evento.DatiComunali != null && !string.IsNullOrEmpty(certificato.Evento.DatiComunali.CodiceISTAT))
                    {
                        string comuneEvento = millewin.DecodificaComuneDaCatastale(millewin.DecodificaCatastaleDaIstat(certificato.Evento.DatiComunali.CodiceISTAT));
                        AggiungiElemento(modello, elemento, EncodedStrings.Get(1346260201 ^ 1346249965), EncodedStrings.Get(1972803082 >> 1 ^ 986394189), comuneEvento);
                    }
                    if (certificato.DatiCertificato != null && !string.IsNullOrEmpty(certificato.DatiCertificato.Prescrizioni))
                    {
                        AggiungiElemento(modello, elemento, EncodedStrings.Get(~227839422 ^ -227861917), EncodedStrings.Get(1346260201 ^ 1346251103), certificato.DatiCertificato.Prescrizioni);
                    }
                    // Long free text is spread over up to three 90-character template nodes. Text
                    // of 90 characters or fewer goes whole into one node; 150 characters give 90
                    // and 60; 250 give 90, 90 and 70. The third node takes the whole remainder
                    // without a limit, so 300 characters give 90, 90 and 120.
                    if (!string.IsNullOrEmpty(certificato.Evento.Accertamenti))
                    {
                        if (certificato.Evento.Accertamenti.Length > 90)
                        {
                            string accertamenti1 = certificato.Evento.Accertamenti.Substring(0, 90);
                            AggiungiElemento(modello, elemento, EncodedStrings.Get(-2037823589 ^ -2037829723), EncodedStrings.Get(unchecked(364419904 + 1123983842) ^ 1488410772), accertamenti1);
                            // Substring(90) cannot throw here because the length was just checked
                            // to exceed 90. The remainder is cut again only if it also exceeds 90.
                            string accertamenti2 = certificato.Evento.Accertamenti.Substring(90);
                            if (accertamenti2.Length > 90)
                            {
                                // The tail is taken before accertamenti2 is cut to 90 characters.
                                // Swapping these two lines would make accertamenti3 an empty
                                // string, because Substring at the string's own length returns
                                // empty.
                                string accertamenti3 = accertamenti2.Substring(90);
                                accertamenti2 = accertamenti2.Substring(0, 90);
                                unchecked
                                {
                                    AggiungiElemento(modello, elemento, EncodedStrings.Get(-(279498288) ^ -279488114), EncodedStrings.Get(93262391 + 293159707 ^ 386412772), accertamenti2);
                                }
                                AggiungiElemento(modello, elemento, EncodedStrings.Get(-1210851219 >> 6 ^ -18929665), EncodedStrings.Get(~1766639025 ^ -1766629384), accertamenti3);
                            }
                            else
                            {
                                AggiungiElemento(modello, elemento, EncodedStrings.Get(1051718504 ^ 1051695926), EncodedStrings.Get(-2063419502 ^ -2063412700), accertamenti2);
                            }
                        }
                        else
                        {
                            AggiungiElemento(modello, elemento, EncodedStrings.Get(-240314055 ^ 1837376972 ^ -1675012917), EncodedStrings.Get(~1791830968 ^ -1791839759), certificato.Evento.Accertamenti);
                        }
                    }
                    // MansioneAttuale is tested only for null, so an empty string still adds its
                    // node with empty text.
                    if (certificato.DatoreLavoro != null && certificato.DatoreLavoro.MansioneAttuale != null)
                    {
                        AggiungiElemento(modello, elemento, EncodedStrings.Get(-1345954859 ^ -1345965237), EncodedStrings.Get(-1358017868 ^ -1358024708), certificato.DatoreLavoro.MansioneAttuale);
                    }
                    if (!string.IsNullOrEmpty(certificato.Evento.CauseCircostanze))
                    {
                        // Causes and circumstances are split exactly like Accertamenti: at most
                        // 90, then 90, then the unbounded remainder. Here the tail is also taken
                        // before cause2 is shortened.
                        if (certificato.Evento.CauseCircostanze.Length > 90)
                        {
                            string cause1 = certificato.Evento.CauseCircostanze.Substring(0, 90);
                            string cause2 = certificato.Evento.CauseCircostanze.Substring(90);
                            AggiungiElemento(modello, elemento, EncodedStrings.Get(-1358017868 ^ -1358028278), EncodedStrings.Get(~-587642196 ^ 587649051), cause1);
                            if (cause2.Length > 90)
                            {
                                string cause3 = cause2.Substring(90);
                                cause2 = cause2.Substring(0, 90);
                                AggiungiElemento(modello, elemento, EncodedStrings.Get(unchecked(-(-67890321)) ^ 67863673), EncodedStrings.Get(-1017645307 >> 4 ^ -63628744), cause2);
                                AggiungiElemento(modello, elemento, EncodedStrings.Get(999890695 ^ 1450785731 ^ 1843416534), EncodedStrings.Get(430860933 ^ 430837709), cause3);
                            }
                            else
                            {
                                AggiungiElemento(modello, elemento, EncodedStrings.Get(-791737798 ^ -791715118), EncodedStrings.Get(-431832891 << 1 ^ -863640382), cause2);
                            }
                        }
                        else
                        {
                            AggiungiElemento(modello, elemento, EncodedStrings.Get(1901121594 ^ 1901115524), EncodedStrings.Get(-1483407124 ^ -1483381340), certificato.Evento.CauseCircostanze);
                        }
                    }
                    // The leaving-work date is padded like the other dates: two-digit day and
                    // month, unpadded year.
                    if (certificato.Evento.DataAbbandonoLavoro.HasValue)
                    {
                        string giornoAbbandono = certificato.Evento.DataAbbandonoLavoro.Value.Day.ToString();
                        if (giornoAbbandono.Length < 2)
                        {
                            giornoAbbandono = giornoAbbandono.PadLeft(2, '0');
                        }
                        AggiungiElemento(modello, elemento, EncodedStrings.Get(-1485040318 >> 6 ^ -23226007), EncodedStrings.Get(-1017645307 >> 4 ^ -63628744), giornoAbbandono);
                        string meseAbbandono = certificato.Evento.DataAbbandonoLavoro.Value.Month.ToString();
                        if (meseAbbandono.Length < 2)
                        {
                            meseAbbandono = meseAbbandono.PadLeft(2, '0');
                        }
                        AggiungiElemento(modello, elemento, EncodedStrings.Get(1738434582 << 6 ^ -409309984), EncodedStrings.Get(unchecked(-1169737651 + -604968790) ^ -1774697025), meseAbbandono);
                        AggiungiElemento(modello, elemento, EncodedStrings.Get(-813796138 ^ -813818538), EncodedStrings.Get(unchecked(-(587184951)) ^ -587193983), certificato.Evento.DataAbbandonoLavoro.Value.Year.ToString());
                    }
                    // Hour and minute are each padded to two digits, so 7 hours and 5 minutes
                    // become "07" and "05".
                    if (certificato.Evento.OraAbbandonoLavoro.HasValue)
                    {
                        string oraAbbandono = certificato.Evento.OraAbbandonoLavoro.Value.Hour.ToString();
                        if (oraAbbandono.Length < 2)
                        {
                            oraAbbandono = oraAbbandono.PadLeft(2, '0');
                        }
                        AggiungiElemento(modello, elemento, EncodedStrings.Get(-1622489058 ^ 1244101390 ^ -714220880), EncodedStrings.Get(-1057644132 ^ -1057635116), oraAbbandono);
                        string minutiAbbandono = certificato.Evento.OraAbbandonoLavoro.Value.Minute.ToString();
                        if (string.IsNullOrEmpty(minutiAbbandono))
                        {
                            minutiAbbandono = EncodedStrings.Get(unchecked(-1831667770 + -192174403) ^ -2023838729);
                        }
                        else if (minutiAbbandono.Length < 2)
                        {
                            minutiAbbandono = minutiAbbandono.PadLeft(2, '0');
                        }
                        AggiungiElemento(modello, elemento, EncodedStrings.Get(-1495253071 ^ -1495247345), EncodedStrings.Get(-1017645307 >> 4 ^ -63628744), minutiAbbandono);
                    }
                }
                // Everything from here to the doctor section reads DatiCertificato, so the whole
                // block is skipped when it is null.
                if (certificato.DatiCertificato != null)
                {
                    if (!string.IsNullOrEmpty(certificato.DatiCertificato.Diagnosi))
                    {
                        // The diagnosis is first split at 114 characters into at most two nodes,
                        // and the second node takes everything past 114 without a limit. For
                        // example, 200 characters give 114 and 86. The same text is written again
                        // further down with the 90-character split into other nodes, so one
                        // diagnosis fills both layouts.
                        if (certificato.DatiCertificato.Diagnosi.Length > 114)
                        {
                            AggiungiElemento(modello, elemento, EncodedStrings.Get(1051718504 ^ 1051695754), EncodedStrings.Get(-1210851219 >> 6 ^ -18928951), certificato.DatiCertificato.Diagnosi.Substring(0, 114));
                            AggiungiElemento(modello, elemento, EncodedStrings.Get(-636751141 ^ -636773599), EncodedStrings.Get(2083670159 ^ 2083663303), certificato.DatiCertificato.Diagnosi.Substring(114));
                        }
                        else
                        {
                            AggiungiElemento(modello, elemento, EncodedStrings.Get(-437575379 ^ -437565233), EncodedStrings.Get(unchecked(482670205 - -953662923) ^ 1436340480), certificato.DatiCertificato.Diagnosi);
                        }
                    }
                    // The flag decides whether the default prognosis marker node is added. Its
                    // value that counts is the one set again further down, before it is read.
                    bool aggiungiNodoPredefinito = true;
                    // The prognosis is written according to its runtime type. PrognosiNormale
                    // gives start and end dates, PrognosiRiservata gives only a start date, and
                    // any other type or null writes no dates.
                    if (certificato.DatiCertificato.Prognosi != null)
                    {
                        if (certificato.DatiCertificato.Prognosi is PrognosiNormale)
                        {
                            PrognosiNormale prognosiNormale = (PrognosiNormale)certificato.DatiCertificato.Prognosi;
                            if (prognosiNormale.DataInizioPrognosi.HasValue)
                            {
                                string giornoInizio = prognosiNormale.DataInizioPrognosi.Value.Day.ToString();
                                if (giornoInizio.Length < 2)
                                {
                                    giornoInizio = giornoInizio.PadLeft(2, '0');
                                }
                                AggiungiElemento(modello, elemento, EncodedStrings.Get(840470662 ^ 840497812), EncodedStrings.Get(649456360 >> 2 ^ 162340850), giornoInizio);
                                string meseInizio = prognosiNormale.DataInizioPrognosi.Value.Month.ToString();
                                if (meseInizio.Length < 2)
                                {
                                    meseInizio = meseInizio.PadLeft(2, '0');
                                }
                                AggiungiElemento(modello, elemento, EncodedStrings.Get(2083670159 ^ 2083660453), EncodedStrings.Get(-349431591 ^ -349405807), meseInizio);
                                AggiungiElemento(modello, elemento, EncodedStrings.Get(532158720 ^ 532181822), EncodedStrings.Get(unchecked(-(-1001898173)) ^ 1001891317), prognosiNormale.DataInizioPrognosi.Value.Year.ToString());
                            }
                            // Start and end dates are independent, so a normal prognosis with only
                            // an end date writes just the end-date nodes.
                            if (prognosiNormale.DataFinePrognosi.HasValue)
                            {
                                string giornoFine = prognosiNormale.DataFinePrognosi.Value.Day.ToString();
                                if (giornoFine.Length < 2)
                                {
                                    giornoFine = giornoFine.PadLeft(2, '0');
                                }
                                AggiungiElemento(modello, elemento, EncodedStrings.Get(unchecked(-(-148997845)) ^ 149023879), EncodedStrings.Get(-1210851219 >> 6 ^ -18928951), giornoFine);
                                string meseFine = prognosiNormale.DataFinePrognosi.Value.Month.ToString();
                                if (meseFine.Length < 2)
                                {
                                    meseFine = meseFine.PadLeft(2, '0');
                                }
                                AggiungiElemento(modello, elemento, EncodedStrings.Get(-1832893736 ^ -1832900432), EncodedStrings.Get(unchecked(-(279498288)) ^ -279489384), meseFine);
                                AggiungiElemento(modello, elemento, EncodedStrings.Get(430860933 ^ 430833919), EncodedStrings.Get(unchecked(367050433 + -565763281) ^ -198736712), prognosiNormale.DataFinePrognosi.Value.Year.ToString());
                            }
                        }
                        else if (certificato.DatiCertificato.Prognosi is PrognosiRiservata)
                        {
                            PrognosiRiservata prognosiRiservata = (PrognosiRiservata)certificato.DatiCertificato.Prognosi;
                            // A reserved prognosis has only its start date written here; its
                            // marker node is added later, where it also suppresses the default
                            // node.
                            if (prognosiRiservata.DataInizioPrognosi.HasValue)
                            {
                                string giornoInizioRiservata = prognosiRiservata.DataInizioPrognosi.Value.Day.ToString();
                                if (giornoInizioRiservata.Length < 2)
                                {
                                    giornoInizioRiservata = giornoInizioRiservata.PadLeft(2, '0');
                                }
                                AggiungiElemento(modello, elemento, EncodedStrings.Get(-1708947196 ^ -1708924138), EncodedStrings.Get(588792133 ^ 588784653), giornoInizioRiservata);
                                string meseInizioRiservata = prognosiRiservata.DataInizioPrognosi.Value.Month.ToString();
                                if (meseInizioRiservata.Length < 2)
                                {
                                    meseInizioRiservata = meseInizioRiservata.PadLeft(2, '0');
                                }
                                AggiungiElemento(modello, elemento, EncodedStrings.Get(-1080495136 >> 4 ^ -67508972), EncodedStrings.Get(1319781555 ^ 1319772667), meseInizioRiservata);
                                AggiungiElemento(modello, elemento, EncodedStrings.Get(-1485040318 >> 6 ^ -23225749), EncodedStrings.Get(-1647562071 ^ 1827790482 ^ -247625357), prognosiRiservata.DataInizioPrognosi.Value.Year.ToString());
                            }
                        }
                    }
                    // When NomeComune is non-empty it is written as is into two nodes. Otherwise
                    // CodiceIstat is decoded once and the result fills two nodes. When both are
                    // empty, no certificate municipality is written.
                    if (!string.IsNullOrEmpty(certificato.DatiCertificato.NomeComune))
                    {
                        millewin.DecodificaComuneDaCatastale(millewin.DecodificaCatastaleDaIstat(certificato.DatiCertificato.NomeComune));
                        AggiungiElemento(modello, elemento, EncodedStrings.Get(-1057644132 ^ -1057633520), EncodedStrings.Get(-1483407124 ^ -1483381340), certificato.DatiCertificato.NomeComune);
                        AggiungiElemento(modello, elemento, EncodedStrings.Get(-832593070 ^ 49780577 ^ -861380929), EncodedStrings.Get(-2007577491 ^ -2007586341), certificato.DatiCertificato.NomeComune);
                    }
                    else if (!string.IsNullOrEmpty(certificato.DatiCertificato.CodiceIstat))
                    {
                        string comuneCertificato = millewin.DecodificaComuneDaCatastale(millewin.DecodificaCatastaleDaIstat(certificato.DatiCertificato.CodiceIstat));
                        AggiungiElemento(modello, elemento, EncodedStrings.Get(259999758 ^ 259990146), EncodedStrings.Get(unchecked(2113433273 + -393885680) ^ 1719554945), comuneCertificato);
                        AggiungiElemento(modello, elemento, EncodedStrings.Get(1197371105 ^ 1197343853), EncodedStrings.Get(unchecked(-(-812243840)) ^ 812236342), comuneCertificato);
                    }
                    // The padded day and month are computed once and reused for three sets of day,
                    // month and year nodes, so the issue date appears three times in the output.
                    if (certificato.DatiCertificato.DataRilascio_perPDF.HasValue)
                    {
                        string giornoRilascio = certificato.DatiCertificato.DataRilascio_perPDF.Value.Day.ToString();
                        if (giornoRilascio.Length < 2)
                        {
                            giornoRilascio = giornoRilascio.PadLeft(2, '0');
                        }
                        AggiungiElemento(modello, elemento, EncodedStrings.Get(93262391 + 293159707 ^ 386416628), EncodedStrings.Get(1813657548 - 2139720287 ^ -326055899), giornoRilascio);
                        string meseRilascio = certificato.DatiCertificato.DataRilascio_perPDF.Value.Month.ToString();
                        if (meseRilascio.Length < 2)
                        {
                            meseRilascio = meseRilascio.PadLeft(2, '0');
                        }
                        AggiungiElemento(modello, elemento, EncodedStrings.Get(1773563485 << 3 ^ 1303582762), EncodedStrings.Get(unchecked(-(-1239446243)) ^ 1239422891), meseRilascio);
                        AggiungiElemento(modello, elemento, EncodedStrings.Get(-1823552193 ^ -1823561755), EncodedStrings.Get(-1990645869 ^ -1990638885), certificato.DatiCertificato.DataRilascio_perPDF.Value.Year.ToString());
                        AggiungiElemento(modello, elemento, EncodedStrings.Get(unchecked(-(587184951)) ^ -587190673), EncodedStrings.Get(467226095 ^ 467216473), giornoRilascio);
                        AggiungiElemento(modello, elemento, EncodedStrings.Get(-1210851219 >> 6 ^ -18930365), EncodedStrings.Get(unchecked(-373317712 - -509743714) ^ 136435620), meseRilascio);
                        AggiungiElemento(modello, elemento, EncodedStrings.Get(467226095 ^ 467216181), EncodedStrings.Get(unchecked(482670205 - -953662923) ^ 1436340734), certificato.DatiCertificato.DataRilascio_perPDF.Value.Year.ToString());
                        AggiungiElemento(modello, elemento, EncodedStrings.Get(unchecked(-2069375963 - -1935138376) ^ -134227809), EncodedStrings.Get(2004155603 ^ 2004130203), giornoRilascio);
                        AggiungiElemento(modello, elemento, EncodedStrings.Get(312421320 ^ 312426704), EncodedStrings.Get(-349431591 ^ -349405807), meseRilascio);
                        AggiungiElemento(modello, elemento, EncodedStrings.Get(499998916 >> 2 ^ 124990219), EncodedStrings.Get(unchecked(927181633 - -1253482674) ^ -2114310469), certificato.DatiCertificato.DataRilascio_perPDF.Value.Year.ToString());
                    }
                    // The objective examination uses the same 90, 90 and unbounded-remainder split
                    // as Accertamenti, with the tail taken before the middle part is shortened.
                    if (!string.IsNullOrEmpty(certificato.DatiCertificato.EsameObiettivo))
                    {
                        if (certificato.DatiCertificato.EsameObiettivo.Length > 90)
                        {
                            string esame1 = certificato.DatiCertificato.EsameObiettivo.Substring(0, 90);
                            AggiungiElemento(modello, elemento, EncodedStrings.Get(1578476254 ^ 1578486146), EncodedStrings.Get(~1791830968 ^ -1791839759), esame1);
                            string esame2 = certificato.DatiCertificato.EsameObiettivo.Substring(90);
                            if (esame2.Length > 90)
                            {
                                string esame3 = esame2.Substring(90);
                                esame2 = esame2.Substring(0, 90);
                                AggiungiElemento(modello, elemento, EncodedStrings.Get(unchecked(560339628 - -322377134) ^ 882727720), EncodedStrings.Get(901272117 ^ -1227550569 ^ -2089998572), esame2);
                                AggiungiElemento(modello, elemento, EncodedStrings.Get(-1485040318 >> 6 ^ -23225379), EncodedStrings.Get(unchecked(-277666797 - -125068279) ^ -152572484), esame3);
                            }
                            else
                            {
                                AggiungiElemento(modello, elemento, EncodedStrings.Get(unchecked(-277666797 - -125068279) ^ -152575112), EncodedStrings.Get(unchecked(-904910819 - 1754836113) ^ 1635196474), esame2);
                            }
                        }
                        else
                        {
                            AggiungiElemento(modello, elemento, EncodedStrings.Get(-1611022285 ^ -1611027601), EncodedStrings.Get(-2108327866 ^ -2108350992), certificato.DatiCertificato.EsameObiettivo);
                        }
                    }
                    // This is the second write of the diagnosis, now split at 90. For example, 200
                    // characters give 90, 90 and 20 here, against 114 and 86 above.
                    if (!string.IsNullOrEmpty(certificato.DatiCertificato.Diagnosi))
                    {
                        if (certificato.DatiCertificato.Diagnosi.Length > 90)
                        {
                            string diagnosi1 = certificato.DatiCertificato.Diagnosi.Substring(0, 90);
                            AggiungiElemento(modello, elemento, EncodedStrings.Get(-1483407124 ^ -1483380466), EncodedStrings.Get(-1194187646 >> 2 ^ -298521450), diagnosi1);
                            string diagnosi2 = certificato.DatiCertificato.Diagnosi.Substring(90);
                            if (diagnosi2.Length > 90)
                            {
                                string diagnosi3 = diagnosi2.Substring(90);
                                diagnosi2 = diagnosi2.Substring(0, 90);
                                unchecked
                                {
                                    AggiungiElemento(modello, elemento, EncodedStrings.Get(974366527 - -1370826352 ^ -1949785003), EncodedStrings.Get(93262391 + 293159707 ^ 386412772), diagnosi2);
                                }
                                AggiungiElemento(modello, elemento, EncodedStrings.Get(-1016987997 >> 2 ^ -254274506), EncodedStrings.Get(532158720 ^ 532184246), diagnosi3);
                            }
                            else
                            {
                                AggiungiElemento(modello, elemento, EncodedStrings.Get(-240314055 ^ 1837376972 ^ -1675012849), EncodedStrings.Get(1397984156 << 1 ^ -1498975602), diagnosi2);
                            }
                        }
                        else
                        {
                            AggiungiElemento(modello, elemento, EncodedStrings.Get(-1358017868 ^ -1358027946), EncodedStrings.Get(-1708947196 ^ -1708921678), certificato.DatiCertificato.Diagnosi);
                        }
                    }
                    // Recognised invalidity S or N selects one of two whole template nodes, copied
                    // unchanged. No value, or any other value, adds neither.
                    if (certificato.DatiCertificato.InvaliditaRiconosciute.HasValue)
                    {
                        if (certificato.DatiCertificato.InvaliditaRiconosciute.Value == SINOType.S)
                        {
                            XmlNode nodoInvaliditaSi = TrovaNodo(modello, EncodedStrings.Get(999890695 ^ 1450785731 ^ 1843413502), EncodedStrings.Get(107364292 >> 2 ^ 26864199), EncodedStrings.Get(unchecked(-(279498288)) ^ -279489402), EncodedStrings.Get(2004155603 ^ 2004129637));
                            if (nodoInvaliditaSi != null)
                            {
                                elemento.AppendChild(documento.ImportNode(nodoInvaliditaSi, true));
                            }
                        }
                        else if (certificato.DatiCertificato.InvaliditaRiconosciute.Value == SINOType.N)
                        {
                            XmlNode nodoInvaliditaNo = unchecked(TrovaNodo(modello, EncodedStrings.Get(2104414986 ^ 2104407600), EncodedStrings.Get(-(-42124564) ^ 42115234), EncodedStrings.Get(-(586703026) ^ -586679784), EncodedStrings.Get(-726926219 ^ -1969419417 ^ 1580637382)));
                            if (nodoInvaliditaNo != null)
                            {
                                elemento.AppendChild(documento.ImportNode(nodoInvaliditaNo, true));
                            }
                        }
                    }
                    // The default marker node is added unless the prognosis is PrognosiRiservata
                    // or AutopsiaGiudiziaria is S. Each of those cases adds its own node instead.
                    // The default is suppressed even when that replacement node is absent from the
                    // template, and then neither node appears.
                    aggiungiNodoPredefinito = true;
                    if (certificato.DatiCertificato.Prognosi != null && certificato.DatiCertificato.Prognosi is PrognosiRiservata)
                    {
                        aggiungiNodoPredefinito = false;
                        XmlNode nodoRiservata = unchecked(TrovaNodo(modello, EncodedStrings.Get(-(-800636571) ^ 800644001), EncodedStrings.Get(1773563485 << 3 ^ 1303582558), EncodedStrings.Get(1972803082 >> 1 ^ 986394195), EncodedStrings.Get(-(-812243840) ^ 812232818)));
                        if (nodoRiservata != null)
                        {
                            elemento.AppendChild(documento.ImportNode(nodoRiservata, true));
                        }
                    }
                    if (certificato.DatiCertificato.AutopsiaGiudiziaria.HasValue)
                    {
                        if (certificato.DatiCertificato.AutopsiaGiudiziaria.Value == SINOType.S)
                        {
                            aggiungiNodoPredefinito = false;
                            // A judicial autopsy value of S adds its own fixed node and suppresses
                            // the default one. N or no value leaves the decision to the prognosis
                            // check above.
                            XmlNode nodoAutopsia = TrovaNodo(modello, EncodedStrings.Get(43771092 >> 5 ^ 1358364), EncodedStrings.Get(unchecked(-(-685073991)) ^ 685048817), EncodedStrings.Get(419771895 ^ 655536711 ^ 1041752806), EncodedStrings.Get(1372446475 << 3 ^ -1905355710));
                            if (nodoAutopsia != null)
                            {
                                elemento.AppendChild(documento.ImportNode(nodoAutopsia, true));
                            }
                        }
                    }
                    if (aggiungiNodoPredefinito)
                    {
                        XmlNode nodoPredefinito = TrovaNodo(modello, EncodedStrings.Get(1766309268 ^ 1766316206), EncodedStrings.Get(-1057644132 ^ -1057635286), EncodedStrings.Get(467226095 ^ 467216569), EncodedStrings.Get(-1485040318 >> 6 ^ -23225221));
                        if (nodoPredefinito != null)
                        {
                            elemento.AppendChild(documento.ImportNode(nodoPredefinito, true));
                        }
                    }
                    // Hospitalisation is handled only when Ricovero is a StrutturaRicovero. A
                    // fixed marker node is copied, then the text from GetValue is split at 92
                    // characters into at most two nodes. For example, 100 characters give 92 and
                    // 8, and the second part has no limit.
                    if (certificato.DatiCertificato.Ricovero != null && certificato.DatiCertificato.Ricovero is StrutturaRicovero)
                    {
                        StrutturaRicovero struttura = (StrutturaRicovero)certificato.DatiCertificato.Ricovero;
                        XmlNode nodoRicovero = unchecked(TrovaNodo(modello, EncodedStrings.Get(-346794250 - -1777770169 ^ 1430950037), EncodedStrings.Get(93262391 + 293159707 ^ 386412772), EncodedStrings.Get(-1057644132 ^ -1057635126), EncodedStrings.Get(-33263955 ^ -33291539)));
                        if (nodoRicovero != null)
                        {
                            elemento.AppendChild(documento.ImportNode(nodoRicovero, true));
                        }
                        string ricovero = struttura.GetValue();
                        if (ricovero.Length > 92)
                        {
                            AggiungiElemento(modello, elemento, EncodedStrings.Get(-1975941049 ^ 1021471825 ^ -1227126718), EncodedStrings.Get(1578476254 ^ 1578485608), ricovero.Substring(0, 92));
                            AggiungiElemento(modello, elemento, EncodedStrings.Get(-431832891 << 1 ^ -863638020), EncodedStrings.Get(unchecked(-(587184951)) ^ -587193985), ricovero.Substring(92));
                        }
                        else
                        {
                            unchecked
                            {
                                AggiungiElemento(modello, elemento, EncodedStrings.Get(560339628 - -322377134 ^ 882727950), EncodedStrings.Get(-(-748082346) ^ 748073244), ricovero);
                            }
                        }
                    }
                    // Observations are tested only for null, so an empty string reaches the
                    // single-node branch and adds a node with empty text. Longer text follows the
                    // 90, 90 and remainder split, with the tail taken before the middle part is
                    // shortened.
                    if (certificato.DatiCertificato.OsservazioniMedico != null)
                    {
                        if (certificato.DatiCertificato.OsservazioniMedico.Length > 90)
                        {
                            string osservazioni1 = certificato.DatiCertificato.OsservazioniMedico.Substring(0, 90);
                            AggiungiElemento(modello, elemento, EncodedStrings.Get(unchecked(734186490 + 1864727989) ^ -1696062157), EncodedStrings.Get(1689437110 >> 2 ^ 422368603), osservazioni1);
                            string osservazioni2 = certificato.DatiCertificato.OsservazioniMedico.Substring(90);
                            if (osservazioni2.Length > 90)
                            {
                                string osservazioni3 = osservazioni2.Substring(90);
                                osservazioni2 = osservazioni2.Substring(0, 90);
                                AggiungiElemento(modello, elemento, EncodedStrings.Get(-349431591 ^ -349408237), EncodedStrings.Get(unchecked(-2069375963 - -1935138376) ^ -134228005), osservazioni2);
                                AggiungiElemento(modello, elemento, EncodedStrings.Get(-1975941049 ^ 1021471825 ^ -1227126546), EncodedStrings.Get(-1647562071 ^ 1827790482 ^ -247625331), osservazioni3);
                            }
                            else
                            {
                                AggiungiElemento(modello, elemento, EncodedStrings.Get(1689437110 >> 2 ^ 422370343), EncodedStrings.Get(unchecked(-(587184951)) ^ -587193985), osservazioni2);
                            }
                        }
                        else
                        {
                            AggiungiElemento(modello, elemento, EncodedStrings.Get(-1345954859 ^ -1345964215), EncodedStrings.Get(unchecked(-2057678984 + 1492296217) ^ -565406681), certificato.DatiCertificato.OsservazioniMedico);
                        }
                    }
                }
                // The doctor's fiscal code is written on its own. The name node is added when
                // either surname or first name is non-empty and holds Cognome, then a separator,
                // then Nome. A null part concatenates as empty text, so a surname alone yields the
                // surname followed by the separator.
                if (certificato.Medico != null)
                {
                    if (!string.IsNullOrEmpty(certificato.Medico.CodiceFiscale))
                    {
                        AggiungiElemento(modello, elemento, EncodedStrings.Get(~-587642196 ^ 587651189), EncodedStrings.Get(-1564888834 ^ -1564879544), certificato.Medico.CodiceFiscale);
                    }
                    if (!string.IsNullOrEmpty(certificato.Medico.Cognome) || !string.IsNullOrEmpty(certificato.Medico.Nome))
                    {
                        AggiungiElemento(modello, elemento, EncodedStrings.Get(1933616404 ^ 1933625436), EncodedStrings.Get(-832593070 ^ 49780577 ^ -861384315), certificato.Medico.Cognome + EncodedStrings.Get(~395484253 ^ -395506138) + certificato.Medico.Nome);
                    }
                }
                // Employer name and employer address are each written when non-empty. Unlike
                // MansioneAttuale, they do not depend on Evento.
                if (certificato.DatoreLavoro != null)
                {
                    if (!string.IsNullOrEmpty(certificato.DatoreLavoro.RagioneSociale))
                    {
                        AggiungiElemento(modello, elemento, EncodedStrings.Get(588792133 ^ 588786895), EncodedStrings.Get(1933616404 ^ 1933623388), certificato.DatoreLavoro.RagioneSociale);
                    }
                    if (certificato.DatoreLavoro.Domicilio != null && !string.IsNullOrEmpty(certificato.DatoreLavoro.Domicilio.Indirizzo))
                    {
                        AggiungiElemento(modello, elemento, EncodedStrings.Get(682349199 << 6 ^ 720686708), EncodedStrings.Get(unchecked(927181633 - -1253482674) ^ -2114310469), certificato.DatoreLavoro.Domicilio.Indirizzo);
                    }
                }
            }
            // The container is returned detached from any parent; the caller must append it, as
            // CreaDocumentoCertificato does under the root.
            return elemento;
        }
        /// <summary>
        /// Aggiunge l'elemento indicato al documento.
        /// </summary>
        /// <param name="modello">Documento modello da cui leggere il nodo</param>
        /// <param name="elemento">Elemento a cui aggiungere il nodo</param>
        /// <param name="valoreAttributo">Valore dell'attributo che identifica il nodo</param>
        /// <param name="gruppo">Valore dell'attributo di gruppo del nodo</param>
        /// <param name="valore">Testo da inserire nel nodo</param>
        private void AggiungiElemento(XmlDocument modello, XmlElement elemento, string valoreAttributo, string gruppo, string valore)
        {
            // The tag name and the identifying attribute name are fixed, so callers pick a node
            // only through valoreAttributo and gruppo. When the template has no such node, the
            // call does nothing and gives no error.
            XmlNode nodo = TrovaNodo(modello, EncodedStrings.Get(1051718504 ^ 1051694674), gruppo, EncodedStrings.Get(-689962380 >> 4 ^ -43096719), valoreAttributo);
            if (nodo != null)
            {
                // Every direct child whose name equals the fixed value tag gets valore as its
                // text. Deeper descendants are not searched, and a node without such children is
                // copied unchanged. The text is set on the template node itself; the template is
                // reloaded for each certificate and the imported copy is independent of it.
                if (nodo.ChildNodes.Count > 0)
                {
                    for (int i = 0; i < nodo.ChildNodes.Count; i++)
                    {
                        if (nodo.ChildNodes[i].Name == EncodedStrings.Get(-1584985832 << 4 ^ 410057816))
                        {
                            nodo.ChildNodes[i].InnerText = valore;
                        }
                    }
                }
                // ImportNode makes a deep copy owned by documento. Appending the template node
                // directly would throw, because it belongs to a different document.
                elemento.AppendChild(documento.ImportNode(nodo, true));
            }
        }
        /// <summary>
        /// Restituisce il nodo selezionato.
        /// </summary>
        /// <param name="modello">Documento in cui cercare</param>
        /// <param name="nomeTag">Nome del tag</param>
        /// <param name="valoreGruppo">Valore dell'attributo di gruppo</param>
        /// <param name="nomeAttributo">Nome dell'attributo</param>
        /// <param name="valoreAttributo">Valore dell'attributo</param>
        /// <returns>Il nodo trovato oppure null</returns>
        private XmlNode TrovaNodo(XmlDocument modello, string nomeTag, string valoreGruppo, string nomeAttributo, string valoreAttributo)
        {
            // Returns the first element in document order that has tag nomeTag, has an attribute
            // nomeAttributo equal to valoreAttributo, and has the fixed group attribute equal to
            // valoreGruppo. Returns null when no element matches. A candidate that matches only
            // the identifying attribute is discarded by resetting nodo, and the search moves on.
            XmlNode nodo = null;
            bool trovato = false;
            foreach (XmlNode candidato in modello.GetElementsByTagName(nomeTag))
            {
                if (candidato.Name == nomeTag)
                {
                    foreach (XmlAttribute attributo in candidato.Attributes)
                    {
                        // Names and values are compared with string ==, which is an exact,
                        // case-sensitive ordinal match, so "p" never matches "P".
                        if (attributo.Name == nomeAttributo && attributo.Value == valoreAttributo)
                        {
                            nodo = candidato;
                        }
                    }
                    if (nodo != null)
                    {
                        foreach (XmlAttribute attributoGruppo in candidato.Attributes)
                        {
                            if (attributoGruppo.Name == EncodedStrings.Get(43771092 >> 5 ^ 1356494) && attributoGruppo.Value == valoreGruppo)
                            {
                                // trovato becomes true only just before the break below. It
                                // therefore never carries a stale true over to a later candidate.
                                trovato = true;
                            }
                        }
                        if (trovato)
                        {
                            break;
                        }
                        else
                        {
                            // Clearing nodo matters: otherwise a node matched on the identifying
                            // attribute but in the wrong group would be returned when the loop
                            // ends.
                            nodo = null;
                        }
                    }
                }
                // Breaking out of the outer loop as well keeps the first full match. A later
                // element with the same attributes would otherwise be examined too.
                if (nodo != null && trovato)
                {
                    break;
                }
            }
            return nodo;
        }
        /// <summary>
        /// Crea un oggetto di tipo XmlElement
        /// </summary>
        /// <returns>XmlElement appena inizializzato</returns>
        private XmlElement CreaElemento()
        {
            // The element name is fixed. Calling this before CreaDocumentoCertificato has assigned
            // documento raises a NullReferenceException.
            return documento.CreateElement(EncodedStrings.Get(unchecked(-346794250 - -1777770169) ^ 1430952023));
        }
    }
}
