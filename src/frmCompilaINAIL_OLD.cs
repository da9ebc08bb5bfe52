/*
 * A Windows Forms wizard that edits one CertificatoMedicoType across three page controls hosted in
 * panel1, then exports it as XML and, on request, as a stamped PDF. The constructor sets up
 * log4net and reads a path (_miniSignature) from the registry; every XMLparser and
 * CertificatoXmlBuilder created here receives that path. CreatePages must be called with a
 * non-empty patient id before the wizard is usable. It fills the doctor data from the current
 * user, hands the same _certificato instance to all three pages and shows page 1. Which page is
 * visible is the wizard's state, and Avanti advances only when the current page's Save(true)
 * succeeds. The last step shows the XML and PDF export buttons, and importing an XML file replaces
 * _certificato and restarts at page 1.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Text;
using System.IO;
using Millennium.Log;
using Eu.Dedalus.MilleCommons.Beans;
using Inail.Stampa;
using Inail.Resources;
using Millennium.PdfStamperXml;
using Microsoft.Win32;

namespace Inail
{
    public class frmCompilaINAIL_OLD : Form
    {
        /// <summary>
        /// Static, so all instances share it; each constructor reassigns it to the same named
        /// logger.
        /// </summary>
        static log4net.ILog logger;
        
        /// <summary>
        /// The three pages receive the same _certificato object from InitCertificato. At most one
        /// is meant to be visible, and the button handlers read their Visible flags to tell which
        /// step is current.
        /// </summary>
        private Page1 _pagina1;
        private Page2 _pagina2;
        private Page3 _pagina3;
        /// <summary>
        /// The certificate being edited. InitPage and GetPazienteFromIdMw fill it in place,
        /// btnImport_Click replaces it, and the save handlers serialize it.
        /// </summary>
        private CertificatoMedicoType _certificato;
        private Millennium.Millewin.Contract.IMillewin _mw;
        private MillebridgeLogic _millebrigeLogic;
        /// <summary>
        /// Used only to look up a nation key from a birthplace description when the birth comune
        /// belongs to province "EE".
        /// </summary>
        private SqliteExtractor _sqliteExtractor;
        /// <summary>
        /// Identifier passed to _millebrigeLogic.GetPaziente when the patient's data is loaded.
        /// </summary>
        private Beans.Interface.IIdMw _mwId;
        /// <summary>
        /// Registry value MiniSignPST_INAIL (or the default written at construction); passed to
        /// every XMLparser and CertificatoXmlBuilder. It stays null if the registry block throws
        /// before it is assigned.
        /// </summary>
        private string _miniSignature;
        bool _logEnabled;
        string _logDir;

		/// <summary>
		/// Write-only; stores the flag in _logEnabled.
		/// </summary>
		public bool Log
        {
        	set { _logEnabled = value; }
        }

        /// <summary>
        /// Write-only; stores the directory in _logDir.
        /// </summary>
        public string LogDir
        {
        	set { _logDir = value; }
        }

        /// <summary>
        /// The order of steps matters. _mw is stored before MillebridgeLogic is built from it, and
        /// the logger exists before the registry block whose catch uses it. A registry failure does
        /// not abort construction.
        /// </summary>
        public frmCompilaINAIL_OLD(Millennium.Millewin.Contract.IMillewin m)
        {
            _sqliteExtractor = new SqliteExtractor();            
            InitializeComponent();
            _mw = m;
            _certificato = new CertificatoMedicoType();
            _millebrigeLogic = new MillebridgeLogic(_mw);

			string log4netSetting = Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bin"), "log4net.xml");
            if (File.Exists(log4netSetting))
                LoggerManager.AddToLogger("Template_InailLogger", new FileInfo(log4netSetting));
            
            logger = log4net.LogManager.GetLogger("Template_InailLogger", "Template_InailLogger");
            
            try
            {
            	// Both keys are opened writable. If Software\Millenium itself is missing,
            	// keysoftwareMill is null and the CreateSubKey call throws, which ends up in the
            	// catch below.
            	RegistryKey localMachine = Registry.LocalMachine;
            	RegistryKey keysoftwareMill = localMachine.OpenSubKey(@"Software\Millenium", true);
            	RegistryKey keysoftware = localMachine.OpenSubKey(@"Software\Millenium\Template_Inail", true);
            	if (keysoftware == null)
                {
            		// CreateSubKey returns an open key that is closed at once; the subkey is then
            		// reopened writable through the same path as above.
            		keysoftwareMill.CreateSubKey("Template_Inail").Close();
            		keysoftware = localMachine.OpenSubKey(@"Software\Millenium\Template_Inail", true);
                }
            	// A missing value is replaced by a default that is both used now and written back,
            	// so later runs read it from the registry.
            	object value = keysoftware.GetValue("MiniSignPST_INAIL");
            	if(value == null)
                {
            		_miniSignature = @"D:\millecollaudo\SG_MW2000_COLL_VE\PST_INAIL";
            		keysoftware.SetValue("MiniSignPST_INAIL", @"D:\millecollaudo\SG_MW2000_COLL_VE\PST_INAIL", RegistryValueKind.String);
                }
            	else
            		_miniSignature = (string)value;
            	keysoftware.Close();
            	keysoftwareMill.Close();
            }
            catch(Exception ex)
            {
            	// Any registry error, including access denied, is logged and the form is still
            	// constructed.
            	logger.Error(this, ex);
            }
        }


        #region public methods

        /// <summary>
        /// Returns true only when patient_id is non-empty and adding the pages does not throw.
        /// InitPage and InitCertificato catch their own exceptions, so failures inside them still
        /// leave this returning true. A null or empty id shows a warning and returns false.
        /// </summary>
        public bool CreatePages(string patient_id)
        {
            bool retVal = false;

            try
            {
            	if(!string.IsNullOrEmpty(patient_id))
            	{
	                // The pages must be in panel1 before InitCertificato sets their visibility and
	                // calls BringToFront on page 1.
	                panel1.Controls.Add(_pagina1);
	                panel1.Controls.Add(_pagina2);
	                panel1.Controls.Add(_pagina3);
	
	                // InitPage runs first so the doctor's name and fiscal code are already in
	                // _certificato when the pages receive it.
	                InitPage();
	                InitCertificato();

	                retVal = true;
            	}
            	else
            	{
            		retVal = false;
            		MessageBox.Show("Paziente non Selezionato", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            	}
            }
            catch (Exception ex)
            {
            	logger.Error(this, ex);
            }

            return retVal;
        }        
              
        #endregion

        #region private methods

        /// <summary>
        /// Copies Nome, Cognome and CodiceFiscale of the user from GetUser into
        /// _certificato.Medico; a null user leaves Medico as it was. Exceptions are logged and not
        /// rethrown.
        /// </summary>
        private void InitPage()
        {
            try
            {                

                Beans.IUser user = _millebrigeLogic.GetUser();
                if (user != null)
                {
                    _certificato.Medico.Nome = user.Nome;
                    _certificato.Medico.Cognome = user.Cognome;
                    _certificato.Medico.CodiceFiscale = user.CodiceFiscale;
                    _millebrigeLogic.GetFornitoreInail();
                }

            }
            catch (Exception ex)
            {
            	logger.Error(this, ex);
            }

        }

        /// <summary>
        /// Fills _certificato.Lavoratore from the patient found by _mwId. A null patient returns
        /// early with nothing changed. An exception midway is logged and leaves the fields set so
        /// far in place.
        /// </summary>
        private void GetPazienteFromIdMw(List<KeyValuePair<string, string>> kvEventi)
        {
            try
            {
                Beans.IPaziente paziente = _millebrigeLogic.GetPaziente(_mwId);
                  
                if(paziente == null)
                {
                	return;
                }
                
                _certificato.Lavoratore.Anagrafica.Nome = paziente.Nome;
                _certificato.Lavoratore.Anagrafica.Cognome = paziente.Cognome;
                _certificato.Lavoratore.Anagrafica.CodiceFiscale = paziente.CodiceFiscale;

				// ASL is the upper-cased province followed by the code, e.g. Provincia "ve" and
				// Codice "012" give "VE012". It is set only when both are non-empty.
				if(!string.IsNullOrEmpty(paziente.Assistenza.Provincia) && !string.IsNullOrEmpty(paziente.Assistenza.Codice))
                {
					_certificato.Lavoratore.ResidenzaLavoratore.ASL = paziente.Assistenza.Provincia.ToUpper() + paziente.Assistenza.Codice;
                }


                _certificato.Lavoratore.Anagrafica.DataNascita = paziente.DataNascita;

                // Stays true unless the birth comune resolves to province "EE" and a nation key is
                // found. Only then are the Italian comune fields below left unset. If no key is
                // found it is reset to true and they are copied as usual.
                bool isComuneVerificato = true;

                // The patient's birth nation is set to "NAZIONE_ITALIA" only when the
                // CodiceFiscale has at least 12 characters and the character at index 11 (the
                // first of the birthplace code) is not the foreign marker 'Z'. A shorter or empty
                // code leaves Nazione untouched.
                if (!string.IsNullOrEmpty(paziente.CodiceFiscale) && paziente.CodiceFiscale.Length > 11 && paziente.CodiceFiscale[11] != 'Z')
                    _certificato.Lavoratore.Anagrafica.DatiComunali.Nazione = "NAZIONE_ITALIA";

                try
                {
                    if (!string.IsNullOrEmpty(paziente.CodiceComuneNascita))
                    {
                        ICity comuneItaliano = _millebrigeLogic.GetComuneFromIstat(paziente.CodiceComuneNascita);
                        if (comuneItaliano != null && comuneItaliano.Provincia == "EE")
                        {
                            isComuneVerificato = false;
                            // A default KeyValuePair has a null Key, so Nazione is cleared here,
                            // overriding any "NAZIONE_ITALIA" set above. This makes the
                            // IsNullOrEmpty test on the next step true, so the description lookup
                            // runs.
                            KeyValuePair<string, string> nazione = new KeyValuePair<string, string>();
                            _certificato.Lavoratore.Anagrafica.DatiComunali.Nazione = nazione.Key;

                            if (string.IsNullOrEmpty(_certificato.Lavoratore.Anagrafica.DatiComunali.Nazione) && !string.IsNullOrEmpty(paziente.ComuneNascita))
                            {
                                // The lookup uses the birthplace description (ComuneNascita), not
                                // the ISTAT code.
                                nazione = _sqliteExtractor.GetNazioneFromDescrizione(paziente.ComuneNascita);
                                _certificato.Lavoratore.Anagrafica.DatiComunali.Nazione = nazione.Key;
                            }

                            if (string.IsNullOrEmpty(_certificato.Lavoratore.Anagrafica.DatiComunali.Nazione))
                            {
                                isComuneVerificato = true;
                            }
                        }
                    }
                    
                }
                catch(Exception ex)
                {
                	// A lookup error is logged and isComuneVerificato keeps the value it had when
                	// the error occurred.
                	logger.Error(this, ex);
                }

                if (isComuneVerificato)
                {
                    _certificato.Lavoratore.Anagrafica.DatiComunali.NomeComune = paziente.ComuneNascita;
                    _certificato.Lavoratore.Anagrafica.DatiComunali.CodiceISTAT = paziente.CodiceComuneNascita;
                    _certificato.Lavoratore.Anagrafica.DatiComunali.SiglaProvincia = paziente.ProvinciaNascita;
                }


                // Any value other than MASCHILE, including an unset one, maps to F.
                _certificato.Lavoratore.Anagrafica.Sesso = paziente.Sesso == Beans.Sesso.MASCHILE ? FMType.M : FMType.F;

                _certificato.Lavoratore.Anagrafica.Email = paziente.Email;
                
                // The domicile is used only when it has a CAP, a comune with an ISTAT code and a
                // street. Otherwise the residence fills the same DomicilioLavoratore fields.
                if (paziente.Domicilio != null && paziente.Domicilio.Comune != null && !string.IsNullOrEmpty(paziente.Domicilio.Cap) && !string.IsNullOrEmpty(paziente.Domicilio.Comune.CodiceIstat) && !string.IsNullOrEmpty(paziente.Domicilio.Via))
                {
                    if (!string.IsNullOrEmpty(paziente.Domicilio.Cap))
                        _certificato.Lavoratore.DomicilioLavoratore.CAP = paziente.Domicilio.Cap;
                    if (!string.IsNullOrEmpty(paziente.Domicilio.Numero))
                        _certificato.Lavoratore.DomicilioLavoratore.Civico = paziente.Domicilio.Numero;
                    
                    if (paziente.Domicilio.Comune != null)
                    {
                        if (!string.IsNullOrEmpty(paziente.Domicilio.Comune.CodiceIstat))
                        {
                            _certificato.Lavoratore.DomicilioLavoratore.DatiComunali.NomeComune = paziente.Domicilio.Comune.Nome;
                            _certificato.Lavoratore.DomicilioLavoratore.DatiComunali.CodiceISTAT = paziente.Domicilio.Comune.CodiceIstat;
                            // The province comes from the domicile's comune when set, and from the
                            // domicile's own Provincia otherwise.
                            if (!string.IsNullOrEmpty(paziente.Domicilio.Comune.Provincia))
                                _certificato.Lavoratore.DomicilioLavoratore.DatiComunali.SiglaProvincia = paziente.Domicilio.Comune.Provincia;
                            else
                                _certificato.Lavoratore.DomicilioLavoratore.DatiComunali.SiglaProvincia = paziente.Domicilio.Provincia;
                        }
                    }
                    else
                    {
                        _certificato.Lavoratore.DomicilioLavoratore.DatiComunali.SiglaProvincia = paziente.Domicilio.Provincia;
                    }
                    
                    if (!string.IsNullOrEmpty(paziente.Domicilio.Via))
                    {
                        try
                        {
                            // A street ending in "SNC" with no house number is split. For example,
                            // Via "VIA ROMA SNC" with Numero empty gives Indirizzo "VIA ROMA "
                            // (trailing space kept) and Civico "SNC". If the split throws, the
                            // whole street is used.
                            if (paziente.Domicilio.Via.EndsWith("SNC") && string.IsNullOrEmpty(paziente.Domicilio.Numero))
                            {
                                _certificato.Lavoratore.DomicilioLavoratore.Indirizzo = paziente.Domicilio.Via.Substring(0, paziente.Domicilio.Via.LastIndexOf("SNC"));
                                _certificato.Lavoratore.DomicilioLavoratore.Civico = "SNC";
                            }
                            else
                                _certificato.Lavoratore.DomicilioLavoratore.Indirizzo = paziente.Domicilio.Via;
                        }
                        catch
                        {
                            _certificato.Lavoratore.DomicilioLavoratore.Indirizzo = paziente.Domicilio.Via;
                        }
                    }
                }
                else if(paziente.Residenza != null)
                {
                    if (!string.IsNullOrEmpty(paziente.Residenza.Cap))
                        _certificato.Lavoratore.DomicilioLavoratore.CAP = paziente.Residenza.Cap;
                    if (!string.IsNullOrEmpty(paziente.Residenza.Numero))
                        _certificato.Lavoratore.DomicilioLavoratore.Civico = paziente.Residenza.Numero;
                    if (paziente.Residenza.Comune != null && !string.IsNullOrEmpty(paziente.Residenza.Comune.CodiceIstat))
                    {
                        _certificato.Lavoratore.DomicilioLavoratore.DatiComunali.NomeComune = paziente.Residenza.Comune.Nome;
                        _certificato.Lavoratore.DomicilioLavoratore.DatiComunali.CodiceISTAT = paziente.Residenza.Comune.CodiceIstat;
                        _certificato.Lavoratore.DomicilioLavoratore.DatiComunali.SiglaProvincia = paziente.Residenza.Comune.Provincia;
                    }

                    if (!string.IsNullOrEmpty(paziente.Residenza.Via))
                    {
                        try
                        {
                            // The same "SNC" split as for the domicile: with Via "CORSO ITALIA
                            // SNC" and no number, Indirizzo becomes "CORSO ITALIA " and Civico
                            // "SNC".
                            if(paziente.Residenza.Via.EndsWith("SNC") && string.IsNullOrEmpty(paziente.Residenza.Numero))
                            {
                                _certificato.Lavoratore.DomicilioLavoratore.Indirizzo = paziente.Residenza.Via.Substring(0, paziente.Residenza.Via.LastIndexOf("SNC"));
                                _certificato.Lavoratore.DomicilioLavoratore.Civico = "SNC"; ;
                            }
                            else
                                _certificato.Lavoratore.DomicilioLavoratore.Indirizzo = paziente.Residenza.Via;
                        }
                        catch
                        {
                            _certificato.Lavoratore.DomicilioLavoratore.Indirizzo = paziente.Residenza.Via;
                        }
                    }
                }

                // A contact record is built when either number is present, and it replaces any
                // earlier one. Both entries get the "+39" prefix even when their number is empty.
                // For example, only Cellulare set gives a Telefono with prefix "+39" and a null
                // Numero.
                if (!string.IsNullOrEmpty(paziente.Telefono) || !string.IsNullOrEmpty(paziente.Cellulare))
                {
                    RecapitiTelefoniciType recapitoTelefonico = new RecapitiTelefoniciType();
                    recapitoTelefonico.Telefono.PrefissoInternazionale = "+39";
                    recapitoTelefonico.Telefono.Numero = paziente.Telefono;
                    recapitoTelefonico.Cellulare.PrefissoInternazionale = "+39";
                    recapitoTelefonico.Cellulare.Numero = paziente.Cellulare; 

                    _certificato.Lavoratore.DomicilioLavoratore.RecapitoTelefonico = recapitoTelefonico;
                }
                
            }
            catch(Exception ex)
            {
            	logger.Error(this, ex);
            }
        }

     
        

        /// <summary>
        /// Binds the current _certificato to all three pages and resets the wizard to page 1 with
        /// only Avanti among the navigation buttons. CreatePages and btnImport_Click both call it,
        /// so an imported certificate reaches the pages this way. Only page 1 also gets Update().
        /// </summary>
        private void InitCertificato()
        {
            try
            {
                _pagina1.SetCertificato(_certificato);
                _pagina1.Update();

                _pagina2.SetCertificato(_certificato);
                _pagina3.SetCertificato(_certificato);

                _pagina1.Visible = true;
                _pagina1.BringToFront();
                _pagina2.Visible = false;
                _pagina3.Visible = false;
                btnPrev.Visible = false;
                btnNext.Visible = true;
                btnSave.Visible = false;
                btnMultiExport.Visible = false;
            }
            catch(Exception ex)
            {
            	// Any exception while binding is reported to the user as missing mandatory fields,
            	// then logged.
            	MessageBox.Show("Attenzione: non tutti i campi obbligatori presenti");
            	logger.Error(this, ex);
            }
        }        

        #endregion

        #region events

        /// <summary>
        /// The visible page decides the step. Each branch calls that page's Save(true) and moves on
        /// only when it returns true. After page 3 all pages are hidden and only Indietro, Salva
        /// and Salva pdf remain; btnPrev_Click recognizes this all-hidden state.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {

                if (_pagina1.Visible)
                {
                    
                    if(_pagina1.Save(true))
                    {
                        _pagina2.Visible = true;
                        _pagina2.BringToFront();
                        _pagina1.Visible = false;
                        btnPrev.Visible = true;
                        btnNext.Visible = true;
                        btnSave.Visible = false;
                        btnMultiExport.Visible = false;
                    }
                }
                else if (_pagina2.Visible)
                {
                    if(_pagina2.Save(true))
                    {
                        _pagina3.Visible = true;
                        _pagina3.BringToFront();
                        _pagina2.Visible = false;
                        btnPrev.Visible = true;
                        btnNext.Visible = true;
                        btnSave.Visible = false;
                        btnMultiExport.Visible = false;
                    }
                }
                else if (_pagina3.Visible && _pagina3.Save(true))
                {
                    // Hiding page 3 without showing another page is what marks the final export
                    // step.
                    _pagina3.Visible = false;
                    btnPrev.Visible = true;
                    btnNext.Visible = false;
                    btnSave.Visible = true;
                    btnMultiExport.Visible = true;
                }


            }
            catch(Exception ex)
            {
            	logger.Error(this, ex);
            }
        }

        /// <summary>
        /// Going back from page 2 or 3 calls Save(false). The step is taken only when that returns
        /// true, and the buttons are reset to match the page shown. Past page 3 it shows page 3
        /// again, which was saved on the way forward.
        /// </summary>
        private void btnPrev_Click(object sender, EventArgs e)
        {
            try
            {
                if (_pagina2.Visible)
                {
                    if(_pagina2.Save(false))
                    {
                        _pagina1.Visible = true;
                        _pagina1.BringToFront();
                        _pagina2.Visible = false;
                        btnPrev.Visible = false;
                        btnNext.Visible = true;
                        btnSave.Visible = false;
                        btnMultiExport.Visible = false;
                    }                    
                }
                else if (_pagina3.Visible && _pagina3.Save(false))
                {
                    _pagina2.Visible = true;
                    _pagina2.BringToFront();
                    _pagina3.Visible = false;
                    btnPrev.Visible = true;
                    btnNext.Visible = true;
                    btnSave.Visible = false;
                    btnMultiExport.Visible = false;
                }
                else if (!_pagina1.Visible)
                {
                    _pagina3.Visible = true;
                    _pagina3.BringToFront();
                    btnNext.Visible = true;
                    btnSave.Visible = false;
                    btnMultiExport.Visible = false;
                }
            }
            catch (Exception ex)
            {
            	logger.Error(this, ex);
            }
        }
		
        /// <summary>
        /// Validates page 3 again, then builds the XML before asking for a file, so a build error
        /// reaches the outer catch. Cancelling the dialog leaves the form open. The form closes
        /// after a successful export or when the user chooses to close after a failure.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if(_pagina3.Save(true))
                {
                    XMLparser xmlService = new XMLparser(_miniSignature);
                    XmlDocument docSigned = xmlService.GetXML(_certificato);

                    SaveFileDialog saveCertificato = new SaveFileDialog();
                    try
                    {

                        saveCertificato.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
                        // The default name joins Cognome and Nome with no separator, e.g. "ROSSI"
                        // and "MARIO" give "ROSSIMARIO Certificato Inail.xml".
                        saveCertificato.FileName = _certificato.Lavoratore.Anagrafica.Cognome + _certificato.Lavoratore.Anagrafica.Nome + " Certificato Inail.xml";
                        saveCertificato.DefaultExt = "xml";
                        saveCertificato.Filter = "Xml Documents|*.xml";

                        if(saveCertificato.ShowDialog() != DialogResult.OK)
                            return;

                        XmlWriterSettings setting = new XmlWriterSettings();
                        setting.Indent = true;
                        setting.Encoding = Encoding.UTF8;
                        // The using block closes the file before the optional PDF step starts.
                        using (var writer = XmlWriter.Create(saveCertificato.FileName, setting))
                        {
                            docSigned.Save(writer);
                        }

                        if (MessageBox.Show("Salvataggio certificato in formato pdf?", "Salva pdf", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                        {
                            // The PDF goes to a fixed temporary name with saveOnMw false, and that
                            // file is deleted whether or not stamping succeeded.
                            string tempPdf = Path.Combine(Path.GetTempPath(), "CertificatoInail.pdf");
                            bool isSuccessPdf = StampaPdf(tempPdf, false);
                            if (File.Exists(tempPdf))
                                File.Delete(tempPdf);
                            if (isSuccessPdf)
                            {
                                MessageBox.Show("Esportazione avvenuta con successo", "Esportazione Eseguita", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                Close();
                            }
                            else if (MessageBox.Show("Errore in esportazione xml/pdf. Chiudere?", "Esportazione errata", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                                Close();
                        }
                        else
                            Close();
                    }
                    catch(Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
                    {
                        MessageBox.Show("Percorso non disponibile", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        logger.Error(this, ex);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Esportazione non avvenuta", "Esportazione fallita", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                logger.Error(this, ex);
            }
        }
		
        /// <summary>
        /// Cancelling the dialog does nothing. A file that fails to deserialize is treated like an
        /// empty one, so the user sees "Nessun certificato presente nel file" instead of an error.
        /// Only the first certificate in the file is used, and it replaces all data edited so far.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            try
            {
                if(openCertificatoDialog.ShowDialog() == DialogResult.OK)
                {           
					XMLparser xmlService = new XMLparser(_miniSignature);
					List<CertificatoMedicoType> certificati = null;
					try
					{
						certificati = xmlService.Deserialize(openCertificatoDialog.FileName);
					}
					catch
					{
						certificati = new List<CertificatoMedicoType>();
					}

					if (certificati.Count > 0)
					{
						_certificato = certificati[0];
						// Rebinding sends the imported object to the pages and moves the wizard
						// back to page 1.
						InitCertificato();
					}
					else
						MessageBox.Show("Nessun certificato presente nel file");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Errore durate importazione");
                logger.Error(this, ex);
            }
        }
        
        /// <summary>
        /// Handler for the "Salva pdf" button. It needs a successful page 3 save and a Yes answer,
        /// then writes the PDF to the chosen path with saveOnMw true. The form closes in either
        /// outcome only when the user agrees.
        /// </summary>
        private void SaveToArchDoc(object sender, EventArgs e)
        {
        	if(_pagina3.Save(true))
            {
                if (MessageBox.Show("Salvataggio in documenti esterni risultato di laboratorio?", "Salva su mw", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                {

                    SaveFileDialog saveCertificato = new SaveFileDialog();
                    try
                    {

                        saveCertificato.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
                        saveCertificato.FileName = _certificato.Lavoratore.Anagrafica.Cognome + _certificato.Lavoratore.Anagrafica.Nome + " Certificato Inail.pdf";
                        saveCertificato.DefaultExt = "pdf";
                        saveCertificato.Filter = "PDF Documents|*.pdf";

                        if (saveCertificato.ShowDialog() != DialogResult.OK)
                            return;

                        // StampaPdf catches its own exceptions, so a stamping failure shows up
                        // here as false rather than through the catch below.
                        if (!StampaPdf(saveCertificato.FileName, true))
                        {
                            if (MessageBox.Show("Stampa sul paziente non avvenuta correttamente, chiudere?", "Salva certificato controparte", MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
                                Close();
                        }
                        else
                        if (MessageBox.Show("Salvataggio avvenuto con successo, chiudere?", "Esportazione Eseguita", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                            Close();
                    }
					catch(Exception ex)
                    {
                        MessageBox.Show("Salvataggio non effettuato", "Errore salvataggio controparte", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        logger.Error(this, ex);
                    }
                }
            }
        }
        
        /// <summary>
        /// This returns true only when a print document was built and stamped without throwing. A
        /// null document or any exception returns false, and the exception is logged.
        /// </summary>
        private bool StampaPdf(string pdfFile, bool saveOnMw)
        {
            // The stamper receives the builder's XML as a string (InnerXml), together with the
            // template bin\Template_Inail.xml under the application base directory. saveOnMw is
            // passed through unchanged.
            bool retVal = false;
            try
            {

                CertificatoXmlBuilder repMgrInail = new CertificatoXmlBuilder(_miniSignature, _mw);
                XmlDocument doc = repMgrInail.CreaDocumentoCertificato(_certificato);

                if (doc != null)
                {
                    iPdfStamper stamper = new PdfStamperXml();
                    string customTemplate = Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bin"), "Template_Inail.xml");

                    stamper.StampTextFromXml(doc.InnerXml, customTemplate, pdfFile, saveOnMw);
                    
                    // Runs only after stamping returned without throwing, with the same path the
                    // PDF was written to.
                    SaveInPazienteAllegati(pdfFile);
                    retVal = true;
                }
                else
                {
                    retVal = false;
                }
            }
            catch(Exception ex)
            {
                logger.Error(this, ex);
                retVal = false;
            }
            return retVal;
        }
        
        private void SaveInPazienteAllegati(string savePath)
        {
            
        }
        

        #endregion

        #region Designer

        /// <summary>
        /// Container disposed in Dispose when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Button btnNext;
        private Button btnPrev;
        private Button btnSave;
        private OpenFileDialog openCertificatoDialog;
        private Panel panel1;
        private Button btnImport;
        private Button btnMultiExport;

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base Form
        /// release the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Avanti, Indietro, Salva and Salva pdf start hidden, so only Importa is usable until
        /// InitCertificato shows page 1. panel1 is docked at the top with a height of 475 and hosts
        /// the pages, and the buttons sit below it at y = 481. The window has a fixed size with no
        /// minimize or maximize box.
        /// </summary>
        private void InitializeComponent()
        {
            btnNext = new Button();
            btnPrev = new Button();
            btnSave = new Button();
            openCertificatoDialog = new OpenFileDialog();
            panel1 = new Panel();
            btnImport = new Button();
            btnMultiExport = new Button();
            SuspendLayout();
            // 
            // btnNext
            // 
            btnNext.Location = new System.Drawing.Point(657, 481);
            btnNext.Name = "btnNext";
            btnNext.Size = new System.Drawing.Size(75, 23);
            btnNext.TabIndex = 4;
            btnNext.Text = "Avanti";
            btnNext.UseVisualStyleBackColor = true;
            btnNext.Visible = false;
            btnNext.Click += new EventHandler(btnNext_Click);
            // 
            // btnPrev
            // 
            btnPrev.Location = new System.Drawing.Point(576, 481);
            btnPrev.Name = "btnPrev";
            btnPrev.Size = new System.Drawing.Size(75, 23);
            btnPrev.TabIndex = 7;
            btnPrev.Text = "Indietro";
            btnPrev.UseVisualStyleBackColor = true;
            btnPrev.Visible = false;
            btnPrev.Click += new EventHandler(btnPrev_Click);
            // 
            // btnSave
            // 
            btnSave.Location = new System.Drawing.Point(296, 481);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(75, 23);
            btnSave.TabIndex = 8;
            btnSave.Text = "Salva";
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Visible = false;
            btnSave.Click += new EventHandler(btnSave_Click);
            // 
            // openCertificatoDialog
            // 
            openCertificatoDialog.Filter = "Xml Documents|*.xml";
            // 
            // panel1
            // 
            panel1.Dock = DockStyle.Top;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(744, 475);
            panel1.TabIndex = 10;
            // 
            // btnImport
            // 
            btnImport.Location = new System.Drawing.Point(12, 481);
            btnImport.Name = "btnImport";
            btnImport.Size = new System.Drawing.Size(75, 23);
            btnImport.TabIndex = 11;
            btnImport.Text = "Importa";
            btnImport.UseVisualStyleBackColor = true;
            btnImport.Click += new EventHandler(btnImport_Click);
            // 
            // btnMultiExport
            // 
            btnMultiExport.Location = new System.Drawing.Point(377, 481);
            btnMultiExport.Name = "btnMultiExport";
            btnMultiExport.Size = new System.Drawing.Size(75, 23);
            btnMultiExport.TabIndex = 12;
            btnMultiExport.Text = "Salva pdf";
            btnMultiExport.UseVisualStyleBackColor = true;
            btnMultiExport.Visible = false;
            btnMultiExport.Click += new EventHandler(SaveToArchDoc);
            // 
            // frmCompilaINAIL_OLD
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(744, 507);
            Controls.Add(btnMultiExport);
            Controls.Add(btnImport);
            Controls.Add(panel1);
            Controls.Add(btnSave);
            Controls.Add(btnPrev);
            Controls.Add(btnNext);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmCompilaINAIL_OLD";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Certificato INAIL";
            ResumeLayout(false);
        }

        #endregion

       
    }
}
