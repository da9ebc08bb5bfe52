/*
 * Runs a three-page wizard that fills in an INAIL medical certificate for one patient and saves it
 * as XML. The constructor sets up logging and resolves the XSD path from the registry. CreatePages
 * must then be called with a patient id: it builds the pages, prefills one shared
 * CertificatoMedicoType with the logged-in doctor and the patient's data, and shows page 1. Avanti
 * and Indietro save the visible page before swapping visibility and button state. Genera turns the
 * certificate into XML and writes it to a file the user picks, and Carica replaces the certificate
 * with the first one read from an XML file.
 */
using Beans;
using Beans.Interface;
using DAO;
using DAO.Millewin;
using Eu.Dedalus.MilleCommons.Beans;
using Inail.Stampa;
using Inail.Resources;
using log4net;
using Microsoft.Win32;
using Millennium.Log;
using Millennium.Millewin.Contract;
using Millennium.PdfStamperXml;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;

#pragma warning disable S4144

namespace Inail
{
    public partial class frmCompilaINAIL : Form
    {
        /// <summary>
        /// Static, so every constructor call assigns it again. Almost every catch block in the form
        /// logs here and swallows the error, so failures are usually visible only in the log.
        /// </summary>
        private static ILog logger;
        /// <summary>
        /// These stay null until CreatePages succeeds. The visible page is the only navigation
        /// state: the click handlers work out the current step from which page has Visible set.
        /// </summary>
        private Page1 page1;
        private Page2 page2;
        private Page3 page3;

        /// <summary>
        /// This is the single model handed to all three pages by FillForm and serialized by Genera.
        /// btnCaricaDoc_Click replaces it wholesale, so FillForm has to run again to pass the new
        /// instance to the pages.
        /// </summary>
        private CertificatoMedicoType certificato;
        /// <summary>
        /// Kept both for MillebridgeLogic and for CertificatoXmlBuilder in Preview.
        /// </summary>
        private IMillewin millewin;
        /// <summary>
        /// Source of the user, patient and city lookups used in prefill, and the target that stores
        /// the generated certificate attachment.
        /// </summary>
        private MillebridgeLogic mbLogic;
        private SqliteExtractor sqliteExtractor;

        /// <summary>
        /// Set by CreatePages and read by PopulateLavoratoreInfo and InsertPdfNewPDF, so those must
        /// run after CreatePages has assigned it.
        /// </summary>
        private IIdMw idMwPaziente;
        /// <summary>
        /// Filled by the constructor from the registry. It stays null if the registry step throws,
        /// and that null is then passed to Page2, XMLparser and CertificatoXmlBuilder.
        /// </summary>
        private string xsdFilePath;
        private bool logTrace;
        private string logDir;

        public bool Log
        {
            set { this.logTrace = value; }
        }

        public string LogDir
        {
            set { this.logDir = value; }
        }

        #region Inizializzazione
        public frmCompilaINAIL(IMillewin m)
        {
            // sqliteExtractor is created before InitializeComponent. CreatePages relies on it for
            // the nation list.
            sqliteExtractor = new SqliteExtractor();
            InitializeComponent();
            millewin = m;
            mbLogic = new MillebridgeLogic(millewin);
            certificato = new CertificatoMedicoType();
            // Resolves to <application folder>\Config\log4net.config. log4net is configured from
            // it only when the file exists, and the logger below is obtained either way.
            string logger4netConfig = System.IO.Path.Combine(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config"), "log4net.config");

            // Configure log4net.
            if (System.IO.File.Exists(logger4netConfig))
                LoggerManager.AddToLogger("log4net", new System.IO.FileInfo(logger4netConfig));
            logger = log4net.LogManager.GetLogger("AutomaticLoginHtml", "Log4NetMessageQueueProvider");

            // Opens HKLM\SOFTWARE and HKLM\SOFTWARE\DCS with write access. Any exception in this
            // block, such as a denied write, is logged and leaves xsdFilePath null, but the
            // constructor still completes.
            try
            {
                Microsoft.Win32.RegistryKey pBaseReg = Microsoft.Win32.Registry.LocalMachine;
                Microsoft.Win32.RegistryKey pSubRegManager = pBaseReg.OpenSubKey("SOFTWARE", true);
                Microsoft.Win32.RegistryKey pSubRegDCS = pBaseReg.OpenSubKey("SOFTWARE\\DCS", true);
                if (pSubRegDCS == null)
                {
                    // CreateSubKey returns an open key, which is closed at once. DCS is then
                    // reopened by path so pSubRegDCS is a writable handle in both branches.
                    pSubRegManager.CreateSubKey("DCS").Close();
                    pSubRegDCS = pBaseReg.OpenSubKey("SOFTWARE\\DCS", true);
                }

                // INAIL_PATH holds a folder, not the XSD file itself.
                Object pObject = pSubRegDCS.GetValue("INAIL_PATH");
                if (pObject == null)
                {
                    // The stored value is the folder; the XSD path names the file inside it.
                    xsdFilePath = @"C:\DCS\FSE_Datafile\Inail\Inail.xsd";
                    // Writes the default folder back so later runs take the else branch and read
                    // it from the registry.
                    pSubRegDCS.SetValue("INAIL_PATH", @"C:\DCS\FSE_Datafile\Inail", RegistryValueKind.String);
                }
                else
                {
                    // For example, INAIL_PATH set to D:\Data\Inail gives D:\Data\Inail\Inail.xsd.
                    // A value that is not a string makes the cast throw, and the catch below
                    // handles it.
                    xsdFilePath = System.IO.Path.Combine((string)pObject, "Inail.xsd");
                }
                pSubRegDCS.Close();
                pSubRegManager.Close();

            }
            catch (Exception e)
            {
                logger.Error(this, e);
            }
        }


        /// <summary>
        /// Returns true only when every step through FillForm finishes without an exception. An
        /// empty or null id shows an error and returns false. The two Populate methods swallow
        /// their own errors, so true can still come back with a partly prefilled certificate.
        /// </summary>
        public bool CreatePages(string patient_id)
        {
            bool ret = false;

            try
            {
                // If null abort.
                if (!string.IsNullOrEmpty(patient_id))
                {
                    // Initialize id and populate everything with patient data.
                    idMwPaziente = new IdMwPatient(patient_id);

                    // The blank NazioneCittadinanza appended here is part of the one list shared
                    // by all three pages and by the nation lookups in PopulateLavoratoreInfo.
                    List<NazioneCittadinanza> nazioni = sqliteExtractor.GetListNazioni();
                    nazioni.Add(new NazioneCittadinanza());

                    // Populate all three pages.
                    page1 = new Page1(nazioni, mbLogic);
                    // Every page starts hidden, and FillForm decides which one is shown.
                    page1.Visible = false;
                    page2 = new Page2(xsdFilePath, mbLogic, nazioni, idMwPaziente);
                    page2.Visible = false;
                    page3 = new Page3(mbLogic, nazioni);
                    page3.Visible = false;

                    // All three pages sit in the scrolling panel at the same time. Navigation only
                    // toggles Visible and z-order and never re-creates them.
                    panel.Controls.Add(page1);
                    panel.Controls.Add(page2);
                    panel.Controls.Add(page3);

                    // With neither Left nor Right set, each page keeps its relative horizontal
                    // position when the panel resizes instead of sticking to the left edge.
                    page1.Anchor = AnchorStyles.Top;
                    page2.Anchor = AnchorStyles.Top;
                    page3.Anchor = AnchorStyles.Top;

                    // Both prefills must finish before FillForm, because FillForm passes the
                    // certificate to the pages and they receive whatever it holds at that moment.
                    PopulateMedicoInfo();
                    PopulateLavoratoreInfo(nazioni);
                    FillForm();
                    ret = true;

                }
                else
                {
                    ret = false;
                    MessageBox.Show("Paziente non selezionato.\nUscire e riprovare.", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            catch (Exception e)
            {
                logger.Error(this, e);
            }

            return ret;
        }

        /// <summary>
        /// Utilizza le informazioni dal login, utilizzato per preimpostare informazioni del medico.
        /// </summary>
        private void PopulateMedicoInfo()
        {
            try
            {
                // A null user leaves the doctor's fields as they were, and an exception is logged
                // without stopping CreatePages.
                IUser user = mbLogic.GetUser();
                if (user != null)
                {
                    certificato.Medico.Nome = user.Nome;
                    certificato.Medico.Cognome = user.Cognome;
                    certificato.Medico.CodiceFiscale = user.CodiceFiscale;
                }
            }
            catch (Exception e)
            {
                logger.Error(this, e);
            }
        }

        /// <summary>
        /// Copies the patient's identity, birthplace, residence, citizenship, domicile and phones
        /// into certificato.Lavoratore. For birthplace, residence and domicile, a comune with
        /// province "EE" is treated as foreign. Its nation is resolved by matching CodiceCatastale
        /// to CodiceBelfiore, then the comune name to Denominazione, and falls back to
        /// Constants.ITALY. An exception in the outer try abandons the remaining steps and keeps
        /// what was already copied.
        /// </summary>
        private void PopulateLavoratoreInfo(List<NazioneCittadinanza> nazioni)
        {
            try
            {
                IPaziente paziente = mbLogic.GetPaziente(idMwPaziente);

                // With no patient record, only the doctor's data ends up in the certificate.
                if (paziente == null)
                    return;

                certificato.Lavoratore.Anagrafica.Nome = paziente.Nome;
                certificato.Lavoratore.Anagrafica.Cognome = paziente.Cognome;
                certificato.Lavoratore.Anagrafica.CodiceFiscale = paziente.CodiceFiscale;
                certificato.Lavoratore.Anagrafica.DataNascita = paziente.DataNascita;

                // The flag starts true, so the Italian comune fields are copied unless the ISTAT
                // lookup below resolves a foreign birth nation that is found in the list.
                bool paziente_NOT_estero = true;
                // A fiscal code shorter than 12 characters, or with 'Z' at index 11 (a foreign
                // birthplace), leaves the birth nation unset here.
                if (!string.IsNullOrEmpty(paziente.CodiceFiscale) && paziente.CodiceFiscale.Length > 11 && paziente.CodiceFiscale[11] != 'Z')
                {
                    // For example, a 16-character fiscal code with 'H' at index 11 sets the nation
                    // to Constants.ITALY. With 'Z' there the nation is left for the ISTAT lookup
                    // below to decide.
                    certificato.Lavoratore.Anagrafica.DatiComunali.Nazione = Constants.ITALY;
                }
                // This inner try limits a failed city lookup to skipping the nation refinement.
                // The comune copy after it still runs with whatever value the flag has reached.
                try
                {
                    // Se deposto imposta la nazione di nascita come Z nazione.
                    if (!string.IsNullOrEmpty(paziente.CodiceComuneNascita))
                    {
                        ICity city = mbLogic.GetComuneFromIstat(paziente.CodiceComuneNascita);
                        // Example: a birth city in province "EE" whose CodiceCatastale and
                        // ComuneNascita both fail to match any nation ends with nation
                        // Constants.ITALY, the flag set back to true, and the comune fields
                        // copied.
                        if (city != null && city.Provincia == "EE")
                        {
                            paziente_NOT_estero = false;
                            // FirstOrDefault with ?. yields null when no nation matches, which
                            // triggers the name lookup and then the Italy fallback.
                            certificato.Lavoratore.Anagrafica.DatiComunali.Nazione = nazioni.FirstOrDefault(n => n.CodiceBelfiore.Equals(city.CodiceCatastale))?.CodiceBelfiore;
                            if (string.IsNullOrEmpty(certificato.Lavoratore.Anagrafica.DatiComunali.Nazione) &&
                                !string.IsNullOrEmpty(paziente.ComuneNascita))
                            {
                                certificato.Lavoratore.Anagrafica.DatiComunali.Nazione = nazioni.FirstOrDefault(n => n.Denominazione.Equals(paziente.ComuneNascita))?.CodiceBelfiore;
                            }
                            if (string.IsNullOrEmpty(certificato.Lavoratore.Anagrafica.DatiComunali.Nazione))
                            {
                                paziente_NOT_estero = true;
                                certificato.Lavoratore.Anagrafica.DatiComunali.Nazione = Constants.ITALY;
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    logger.Error(this, e);
                }
                // A resolved foreign birth keeps only the nation code. Comune name, ISTAT code and
                // province are copied only for Italian or unresolved births.
                if (paziente_NOT_estero)
                {
                    certificato.Lavoratore.Anagrafica.DatiComunali.NomeComune = paziente.ComuneNascita;
                    certificato.Lavoratore.Anagrafica.DatiComunali.CodiceISTAT = paziente.CodiceComuneNascita;
                    certificato.Lavoratore.Anagrafica.DatiComunali.SiglaProvincia = paziente.ProvinciaNascita;
                }

                // Any value other than MASCHILE, including an unset one, maps to F.
                certificato.Lavoratore.Anagrafica.Sesso = paziente.Sesso == Sesso.MASCHILE ? FMType.M : FMType.F;
                certificato.Lavoratore.Anagrafica.Email = paziente.Email;

                // All residence fields, and the ASL taken from Appartenenza, are set only when
                // Residenza exists.
                if (paziente.Residenza != null)
                {
                    // Prima tenta di estrarre la nazione di residenza
                    if (paziente.Residenza.Comune?.Provincia == "EE")
                    {
                        // This uses the same three-step resolution as the birth nation: catasto
                        // code, then name, then Constants.ITALY.
                        certificato.Lavoratore.ResidenzaLavoratore.DatiComunali.Nazione = nazioni.FirstOrDefault(n => n.CodiceBelfiore.Equals(paziente.Residenza.Comune?.CodiceCatastale))?.CodiceBelfiore;
                        if (string.IsNullOrEmpty(certificato.Lavoratore.ResidenzaLavoratore.DatiComunali.Nazione))
                        {
                            //Controllo aggiuntivo, se c'è un comune, allora cerco per denominazione.
                            if (!string.IsNullOrEmpty(paziente.Residenza.Comune?.Nome))
                                certificato.Lavoratore.ResidenzaLavoratore.DatiComunali.Nazione = nazioni.FirstOrDefault(n => n.Denominazione.Equals(paziente.Residenza.Comune?.Nome))?.CodiceBelfiore;
                        }
                        if (string.IsNullOrEmpty(certificato.Lavoratore.ResidenzaLavoratore.DatiComunali.Nazione))
                            certificato.Lavoratore.ResidenzaLavoratore.DatiComunali.Nazione = Constants.ITALY;
                    }
                    else
                    {
                        // This branch also covers a null Comune, because null?.Provincia is not
                        // "EE".
                        certificato.Lavoratore.ResidenzaLavoratore.DatiComunali.Nazione = Constants.ITALY;
                    }

                    // Init base per cap e via di residenza.
                    if (!string.IsNullOrEmpty(paziente.Residenza.Cap))
                        certificato.Lavoratore.ResidenzaLavoratore.CAP = paziente.Residenza.Cap;
                    // An explicit Numero sets Civico here. The trailing-dot split below applies
                    // only when Numero is empty, so the two never both set Civico.
                    if (!string.IsNullOrEmpty(paziente.Residenza.Numero))
                        certificato.Lavoratore.ResidenzaLavoratore.Civico = paziente.Residenza.Numero;
                    // The comune fields are copied straight from the patient and only when an
                    // ISTAT code is present, with no lookup.
                    if (paziente.Residenza.Comune != null)
                    {
                        // Init comune residenza da istat.
                        if (!string.IsNullOrEmpty(paziente.Residenza.Comune?.CodiceIstat))
                        {
                            // Non devo cercare, il comune è già presente in paziente.
                            certificato.Lavoratore.ResidenzaLavoratore.DatiComunali.NomeComune = paziente.Residenza.Comune?.Nome;
                            certificato.Lavoratore.ResidenzaLavoratore.DatiComunali.CodiceISTAT = paziente.Residenza.Comune?.CodiceIstat;
                            certificato.Lavoratore.ResidenzaLavoratore.DatiComunali.SiglaProvincia = paziente.Residenza.Comune?.Provincia;
                        }
                    }
                    // Via, civico. Da fare uguale che in caregiver perchè solo via viene serializzato su xml.
                    if (!string.IsNullOrEmpty(paziente.Residenza.Via))
                    {
                        // LastIndexOf finds the trailing dot, so only that dot is dropped. For
                        // example, "P.zza Dante 5." with no Numero gives Indirizzo "P.zza Dante 5"
                        // and Civico ".".
                        try
                        {
                            // Se il civico non è in via e il numero civico non è già esplicitamente presente.
                            // L'aggiungo al civico.
                            if (paziente.Residenza.Via.EndsWith(".") &&
                                string.IsNullOrEmpty(paziente.Residenza.Numero))
                            {
                                // Ogni Residenza ha un '.' alla fine. bisogna sottrarre il civico per recuperare l'indirizzo senza civico.
                                certificato.Lavoratore.ResidenzaLavoratore.Indirizzo = paziente.Residenza.Via.Substring(0, paziente.Residenza.Via.LastIndexOf("."));
                                certificato.Lavoratore.ResidenzaLavoratore.Civico = ".";
                            }
                            else
                            {
                                // Altrimenti per qualsiasi motivo mi limito ad inserire la via così come la trovo.
                                certificato.Lavoratore.ResidenzaLavoratore.Indirizzo = paziente.Residenza.Via;
                            }
                        }
                        catch
                        {
                            // In ogni caso, se c'è un qualche errore non recuperabile, la via la inserisco cmq.
                            certificato.Lavoratore.ResidenzaLavoratore.Indirizzo = paziente.Residenza.Via;
                        }
                    }
                    // Popolo ASL con provincia e codice P.es NA04.
                    if (!string.IsNullOrEmpty(paziente.Appartenenza.Provincia) && !string.IsNullOrEmpty(paziente.Appartenenza.Codice))
                    {
                        // For example, Provincia "na" and Codice "04" give ASL "NA04".
                        certificato.Lavoratore.ResidenzaLavoratore.ASL = paziente.Appartenenza.Provincia.ToUpper() + paziente.Appartenenza.Codice;
                    }
                }

                // Citizenship follows the residence nation, not the birth nation. A residence
                // nation code missing from the list makes Cittadinanza null, and an empty
                // residence nation gives Constants.ITALY.
                if (!string.IsNullOrEmpty(certificato.Lavoratore.ResidenzaLavoratore.DatiComunali.Nazione))
                {
                    certificato.Lavoratore.Anagrafica.Cittadinanza = nazioni.FirstOrDefault(n => n.CodiceBelfiore.Equals(certificato.Lavoratore.ResidenzaLavoratore.DatiComunali.Nazione))?.CodiceBelfiore;
                }
                else
                {
                    certificato.Lavoratore.Anagrafica.Cittadinanza = Constants.ITALY;
                }

                // The domicile is copied only when it is complete: comune, CAP, ISTAT code and
                // street must all be present.
                if (paziente.Domicilio != null
                    && paziente.Domicilio.Comune != null
                    && !string.IsNullOrEmpty(paziente.Domicilio.Cap)
                    && !string.IsNullOrEmpty(paziente.Domicilio.Comune.CodiceIstat)
                    && !string.IsNullOrEmpty(paziente.Domicilio.Via))
                {
                    // It is also skipped when street and number both equal the residence. With no
                    // Residenza, the ?. comparisons yield null, so a complete domicile is always
                    // copied.
                    if (paziente.Domicilio.Via != paziente.Residenza?.Via ||
                        paziente.Domicilio.Numero != paziente.Residenza?.Numero)
                    {
                        if (paziente.Domicilio.Comune?.Provincia == "EE")
                        {
                            // This uses the same catasto code, then name, then Constants.ITALY
                            // resolution as the residence.
                            certificato.Lavoratore.DomicilioLavoratore.DatiComunali.Nazione = nazioni.FirstOrDefault(n => n.CodiceBelfiore.Equals(paziente.Domicilio.Comune?.CodiceCatastale))?.CodiceBelfiore;
                            if (string.IsNullOrEmpty(certificato.Lavoratore.DomicilioLavoratore.DatiComunali.Nazione))
                            {
                                if (!string.IsNullOrEmpty(paziente.Domicilio.Comune?.Nome))
                                    certificato.Lavoratore.DomicilioLavoratore.DatiComunali.Nazione = nazioni.FirstOrDefault(n => n.Denominazione.Equals(paziente.Domicilio.Comune?.Nome))?.CodiceBelfiore;
                            }
                            if (string.IsNullOrEmpty(certificato.Lavoratore.DomicilioLavoratore.DatiComunali.Nazione))
                                certificato.Lavoratore.DomicilioLavoratore.DatiComunali.Nazione = Constants.ITALY;
                        }
                        else
                        {
                            certificato.Lavoratore.DomicilioLavoratore.DatiComunali.Nazione = Constants.ITALY;
                        }

                        if (!string.IsNullOrEmpty(paziente.Domicilio.Cap))
                            certificato.Lavoratore.DomicilioLavoratore.CAP = paziente.Domicilio.Cap;
                        if (!string.IsNullOrEmpty(paziente.Domicilio.Numero))
                            certificato.Lavoratore.DomicilioLavoratore.Civico = paziente.Domicilio.Numero;

                        if (paziente.Domicilio.Comune != null)
                        {
                            if (!string.IsNullOrEmpty(paziente.Domicilio.Comune.CodiceIstat))
                            {
                                certificato.Lavoratore.DomicilioLavoratore.DatiComunali.NomeComune = paziente.Domicilio.Comune.Nome;
                                certificato.Lavoratore.DomicilioLavoratore.DatiComunali.CodiceISTAT = paziente.Domicilio.Comune.CodiceIstat;
                                // When the comune carries no province, the address-level
                                // Domicilio.Provincia is used instead.
                                if (!string.IsNullOrEmpty(paziente.Domicilio.Comune.Provincia))
                                {
                                    certificato.Lavoratore.DomicilioLavoratore.DatiComunali.SiglaProvincia = paziente.Domicilio.Comune.Provincia;
                                }
                                else
                                {
                                    certificato.Lavoratore.DomicilioLavoratore.DatiComunali.SiglaProvincia = paziente.Domicilio.Provincia;
                                }
                            }
                        }
                        else
                        {
                            certificato.Lavoratore.DomicilioLavoratore.DatiComunali.SiglaProvincia = paziente.Domicilio.Provincia;
                        }

                        // This uses the same trailing-dot split as the residence street.
                        if (!string.IsNullOrEmpty(paziente.Domicilio.Via))
                        {
                            try
                            {
                                // Se il civico non è in via e il numero civico non è già esplicitamente presente.
                                // L'aggiungo al civico.
                                if (paziente.Domicilio.Via.EndsWith(".") &&
                                    string.IsNullOrEmpty(paziente.Domicilio.Numero))
                                {
                                    // Ogni residenza ha un '.' alla fine. bisogna sottrarre il civico per recuperare l'indirizzo senza civico.
                                    certificato.Lavoratore.DomicilioLavoratore.Indirizzo = paziente.Domicilio.Via.Substring(0, paziente.Domicilio.Via.LastIndexOf("."));
                                    certificato.Lavoratore.DomicilioLavoratore.Civico = ".";
                                }
                                else
                                {
                                    // Altrimenti per qualsiasi motivo mi limito ad inserire la via così come la trovo.
                                    certificato.Lavoratore.DomicilioLavoratore.Indirizzo = paziente.Domicilio.Via;
                                }

                            }
                            catch
                            {
                                // In ogni caso, se c'è un qualche errore non recuperabile, la via la inserisco cmq.
                                certificato.Lavoratore.DomicilioLavoratore.Indirizzo = paziente.Domicilio.Via;
                            }
                        }
                        // The domicile ASL comes from Assistenza, while the residence ASL above
                        // comes from Appartenenza, and both are built as upper-cased province plus
                        // code.
                        if (!string.IsNullOrEmpty(paziente.Assistenza.Provincia) && !string.IsNullOrEmpty(paziente.Assistenza.Codice))
                        {
                            certificato.Lavoratore.DomicilioLavoratore.ASL = paziente.Assistenza.Provincia.ToUpper() + paziente.Assistenza.Codice;
                        }
                    }
                }

                // The contacts are attached to the domicile even when the domicile block above was
                // skipped. Both prefixes are set to "39" even if only one of the two numbers is
                // present.
                if (!string.IsNullOrEmpty(paziente.Telefono) || !string.IsNullOrEmpty(paziente.Cellulare))
                {
                    RecapitiTelefoniciType recapiti = new RecapitiTelefoniciType();
                    recapiti.Telefono.PrefissoInternazionale = "39";
                    recapiti.Telefono.Numero = paziente.Telefono;
                    recapiti.Cellulare.PrefissoInternazionale = "39";
                    recapiti.Cellulare.Numero = paziente.Cellulare;
                    certificato.Lavoratore.DomicilioLavoratore.RecapitoTelefonico = recapiti;
                }
            }
            catch (Exception e)
            {
                logger.Error(this, e);
            }
        }

        /// <summary>
        /// Used both after prefill and after loading a file. It passes the current certificate to
        /// every page and resets the wizard to page 1, with only Avanti among the navigation
        /// buttons.
        /// </summary>
        private void FillForm()
        {
            try
            {
                page1.SetCertificato(certificato);
                page1.Update();
                page2.SetCertificato(certificato);
                page3.SetCertificato(certificato);
                page1.Visible = true;
                page1.BringToFront();
                page2.Visible = false;
                page3.Visible = false;
                cmdIndietro.Visible = false;
                cmdAvanti.Visible = true;
                btnBinDoc.Visible = false;
                btnInfo.Visible = false;
            }
            catch (Exception e)
            {
                // Any failure while handing over the data shows a generic message and leaves the
                // pages in whatever state they reached.
                MessageBox.Show("Errore durante il caricamento dei dati.");
                logger.Error(this, e);
            }
        }
        #endregion

        #region EventListers
        /// <summary>
        /// Moves forward one step. A page whose Save(true) returns false keeps the user where they
        /// are. Reaching page 3 swaps Avanti for Genera and Info, because page 3 is the last step.
        /// </summary>
        private void cmdAvanti_Click(object sender, EventArgs e)
        {
            try
            {
                // Page 1.
                if (page1.Visible)
                {
                    // Forward moves call Save with true, and backward moves call it with false.
                    if (page1.Save(true))
                    {
                        // Avanti a pagina2.
                        page2.Visible = true;
                        page2.BringToFront();
                        page1.Visible = false;
                        cmdIndietro.Visible = true;
                        cmdAvanti.Visible = true;
                        btnBinDoc.Visible = false;
                        btnInfo.Visible = false;
                    }
                }
                else if (page2.Visible)
                {
                    // Page 2.
                    if (page2.Save(true))
                    {
                        // Avanti a pagina 3.
                        page3.Visible = true;
                        page3.BringToFront();
                        page2.Visible = false;
                        cmdIndietro.Visible = true;
                        cmdAvanti.Visible = false;
                        btnBinDoc.Visible = true;
                        btnInfo.Visible = true;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(this, ex);
            }
        }

        /// <summary>
        /// Moves back one step and restores the button set of the target page. Indietro stays
        /// visible on page 2 and is hidden on page 1.
        /// </summary>
        private void btnIndietro_Click(object sender, EventArgs e)
        {
            try
            {
                // Page2.
                if (page2.Visible)
                {
                    if (page2.Save(false))
                    {
                        // Torna indietro a pagina 1.
                        page1.Visible = true;
                        page1.BringToFront();
                        page2.Visible = false;
                        cmdIndietro.Visible = false;
                        cmdAvanti.Visible = true;
                        btnBinDoc.Visible = false;
                        btnInfo.Visible = false;
                    }
                }
                else if (page3.Visible)
                {
                    // Page 3.
                    if (page3.Save(false))
                    {
                        // Torna indietro a pagina 2.
                        page2.Visible = true;
                        page2.BringToFront();
                        page3.Visible = false;
                        cmdIndietro.Visible = true;
                        cmdAvanti.Visible = true;
                        btnBinDoc.Visible = false;
                        btnInfo.Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(this, ex);
            }
        }

        /// <summary>
        /// Saves page 3, serializes the certificate with XMLparser and asks where to write it.
        /// Cancelling the dialog writes nothing and keeps the form open. When Millewin debugging is
        /// on, the written file is read back and validated. Otherwise the form simply closes after
        /// a save.
        /// </summary>
        private void btnBinDoc_Click(object sender, EventArgs e)
        {
            try
            {
                if (page3.Save(true))
                {
                    XMLparser connettore = new XMLparser(xsdFilePath);
                    XmlDocument xml = connettore.GetXML(certificato);

                    SaveFileDialog saveFileDialog = new SaveFileDialog();
                    try
                    {
                        saveFileDialog.InitialDirectory = Environment.GetFolderPath(
                            Environment.SpecialFolder.Desktop);
                        // For example, Cognome "Bianchi" and Nome "Anna" suggest "BianchiAnna.xml"
                        // on the Desktop.
                        saveFileDialog.FileName = certificato.Lavoratore.Anagrafica.Cognome + certificato.Lavoratore.Anagrafica.Nome + ".xml";
                        saveFileDialog.DefaultExt = ".xml";
                        saveFileDialog.Filter = "Xml Documents (.xml)|*.xml";
                        if (saveFileDialog.ShowDialog() == DialogResult.OK)
                        {
                            var xmlSettings = new XmlWriterSettings();
                            xmlSettings.Indent = true;
                            xmlSettings.Encoding = Encoding.UTF8;
                            // The using block disposes the writer and so completes the file before
                            // it is reopened for validation below.
                            using (var writer = XmlWriter.Create(saveFileDialog.FileName, xmlSettings))
                            {
                                xml.Save(writer);
                            }
                            // Control.
                            // Solo se in debug.
                            if (ManagerProxy.getInstance().DebugMessageManager.IsMwDebugging())
                            {
                                XmlSchemaSet schemas = new XmlSchemaSet();
                                // Validation uses the schema in <application
                                // folder>\Resources\Inail.xsd, registered for the empty namespace,
                                // not the registry-based xsdFilePath.
                                schemas.Add("", System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Resources\\Inail.xsd"));
                                XmlReader rd = XmlReader.Create(saveFileDialog.FileName);
                                XDocument doc = XDocument.Load(rd);

                                try
                                {
                                    // Enum.TryParse("Warning") always succeeds and yields Warning,
                                    // so the handler throws on every validation event, errors and
                                    // warnings alike. The first one ends validation in the catch
                                    // below.
                                    doc.Validate(schemas, (o, args) =>
                                    {
                                        // If no enum exists for validation type 'Warning', throw exception with (as they must be treated same, see Link).
                                        //https://stackoverflow.com/a/3942817 && https://docs.microsoft.com/en-us/dotnet/api/system.xml.schema.xmlseveritytype?view=netframework-4.7.2#System_Xml_Schema_XmlSeverityType_Warning
                                        XmlSeverityType type = XmlSeverityType.Warning;
                                        if (Enum.TryParse("Warning", out type))
                                            if (type == XmlSeverityType.Warning)
                                                throw new Exception(args.Message);
                                    });
                                    // This is reached only when validation raised no event, and
                                    // only then does the debug path close the form.
                                    System.Windows.Forms.MessageBox.Show("Il file prodotto è valido e conforme al tracciato di Inail.", "File valido", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                    this.Close();
                                }
                                catch (Exception validerror)
                                {
                                    System.Windows.Forms.MessageBox.Show("Problema nella validazione del documento prodotto. Verificare inserimento di tutti i campi obbligatori." + System.Environment.NewLine + validerror.Message, "Errore", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                }
                                rd.Dispose();
                            }
                            else
                            {
                                // Altrimenti, se help utente chiudo e basta.
                                this.Close();
                            }
                        }
                    }
                    catch (UnauthorizedAccessException accessError)
                    {
                        // A denied write shows a message and returns with the form still open, so
                        // the user can choose another path.
                        System.Windows.Forms.MessageBox.Show("Non si hanno i permessi per scrivere su questo percorso!\nRiprovare scegliendo un percorso diverso.", "Errore", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        logger.Error(this, accessError);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any other failure, including XML generation or a thrown validation setup, lands
                // here with the form left open.
                System.Windows.Forms.MessageBox.Show("Si è verificato un errore durante la generazione del documento. Controllare la correttezza dei dati inseriti.", "Errore", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                logger.Error(this, ex);
            }
        }

        /// <summary>
        /// A file that fails to deserialize is treated like an empty one. Only the first
        /// certificate in the file is used, and FillForm then returns the wizard to page 1 with
        /// that data.
        /// </summary>
        private void btnCaricaDoc_Click(object sender, EventArgs e)
        {
            try
            {
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    XMLparser connettore = new XMLparser(xsdFilePath);

                    List<CertificatoMedicoType> listCertificati = null;
                    try
                    {
                        listCertificati = connettore.Deserialize(openFileDialog1.FileName);
                    }
                    catch
                    {
                        listCertificati = new List<CertificatoMedicoType>();
                    }

                    if (listCertificati.Count > 0)
                    {
                        certificato = listCertificati[0];
                        FillForm();
                    }
                    else
                    {
                        MessageBox.Show("Il file selezionato non è valido.");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Si è verificato un errore durante il caricamento del documento.");
                logger.Error(this, ex);
            }
        }

        private void btnInfo_Click(object sender, EventArgs e)
        {
            // Shows a fixed information box and changes no state.
            MessageBox.Show("Inail 2.0" + Environment.NewLine + "Per maggiori informazioni contattare il servizio di assistenza. " + Environment.NewLine + "Service Desk -- 000.0000000 --", "Informazioni", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Builds a separate XML form of the certificate with CertificatoXmlBuilder and stamps it
        /// onto &lt;application folder&gt;\Resources\inail.pdf, writing to path with the preview
        /// flag passed through. It then records the PDF for the patient. A null XML, or any
        /// exception including the one InsertPdfNewPDF rethrows, gives false.
        /// </summary>
        private bool Preview(string path, bool preview)
        {
            bool ret = false;
            try
            {
                CertificatoXmlBuilder pdfHandler = new CertificatoXmlBuilder(xsdFilePath, millewin);
                XmlDocument xml = pdfHandler.CreaDocumentoCertificato(certificato);
                if (xml != null)
                {
                    iPdfStamper stamper = new PdfStamperXml();
                    string template = System.IO.Path.Combine(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources"), "inail.pdf");
                    stamper.StampTextFromXml(xml.InnerXml, template, path, preview);
                    InsertPdfNewPDF(path);
                    ret = true;
                }
                else
                {
                    ret = false;
                }
            }
            catch
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Picks the date for the stored PDF. The order is the start of a normal prognosis, then
        /// the start of a reserved prognosis, then the visit date, then the current time. The count
        /// passed along is the day span of a normal prognosis plus one.
        /// </summary>
        private void InsertPdfNewPDF(string path)
        {
            try
            {
                DateTime? data_pdf = null;
                int? nr_copie = null;
                if (certificato.DatiCertificato != null)
                {
                    if (certificato.DatiCertificato.Prognosi != null)
                    {
                        if (certificato.DatiCertificato.Prognosi is PrognosiNormale pn)
                        {
                            data_pdf = pn.DataInizioPrognosi;
                            if (pn.DataInizioPrognosi != null && pn.DataFinePrognosi != null)
                                nr_copie = (pn.DataFinePrognosi.Value.Date - pn.DataInizioPrognosi.Value.Date).Days;
                        }
                        else if (certificato.DatiCertificato.Prognosi is PrognosiRiservata pr)
                            data_pdf = pr.DataInizioPrognosi;
                    }
                    if (data_pdf == null && certificato.DatiCertificato.DataVisita != null)
                        data_pdf = certificato.DatiCertificato.DataVisita;
                }

                if (data_pdf == null)
                    data_pdf = DateTime.Now;

                this.mbLogic.InserisciCertificatoConAllegato(idMwPaziente, path, data_pdf, nr_copie + 1);
            }
            catch (Exception e)
            {
                logger.Error(e);
                // Rethrown after logging so that Preview returns false.
                throw e;
            }

        }
        #endregion

        #region Utils

        /// <summary>
        /// Shrinks the form when the screen is shorter than it. For example, a 720-pixel screen and
        /// a 790-pixel form give nuovaAltezza 635 and diffAltezza 155, so the panel drops from 730
        /// to 575 and scrolls. The extra 20 pixels of width make room for the scroll bar.
        /// </summary>
        private void frmCompilaINAIL_Load(object sender, EventArgs e)
        {
            // In caso di risoluzioni troppo basse ridimensiono l'altezza del form e aggiungo una scroll bar.
            if (Screen.FromControl(this).Bounds.Height < this.Height)
            {
                // Ridimensiono altezza form e riduco del panel contenente le 3 pagine e permetto lo scrolling per sopperire alla mancaza di spazio.
                int nuovaAltezza = Screen.FromControl(this).Bounds.Height - 85;
                int diffAltezza = this.Height - nuovaAltezza;

                this.Height = nuovaAltezza;

                panel.Height = panel.Height - diffAltezza;
                panel.AutoScroll = true;
                this.Width += 20;

                // Riaggiorno i bottoni che non sono + in fondo allo schermo.
                btnCaricaDoc.BringToFront();
                btnBinDoc.BringToFront();
                btnInfo.BringToFront();
                cmdIndietro.BringToFront();
                cmdAvanti.BringToFront();
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Shown fires after Load, so the code legend appears as a modal box each time the form is
        /// first displayed, before the user can work on page 1.
        /// </summary>
        private void frmCompilaINAIL_Shown(object sender, EventArgs e)
        {
            MessageBox.Show("Legenda codici contestuali utilizzati." + Environment.NewLine + "P (Prognosi), V (Variazione prognosi)" + Environment.NewLine + "C (Conferma prognosi)", "Codici", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion
    }
}
