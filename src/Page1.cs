/*
 * Shows and edits, on one Windows Forms page, the worker's personal data, residence, domicile,
 * address during care, phones and certifying doctor of a CertificatoMedicoType. The constructor
 * binds the nation list; SetCertificato must come next, because Save, CheckMandatory and the
 * Italy/abroad radio handlers all dereference the stored certificate. SetCertificato copies the
 * model into the controls, looking up town names by ISTAT code and loading ASL lists, while the
 * town-search handlers write ISTAT codes straight into the model and refill the CAP and ASL
 * combos. Save copies the controls back and can run CheckMandatory, which stops at the first
 * missing field.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Inail.Resources;
using Utility.SMTPEmail;
using MilleBridge;
using log4net;

namespace Inail
{
	/// <summary>
	/// Besides the certificate, state is shared through the text "- SELEZIONA -": SetCertificato
	/// and the abroad radio handlers put it in CAP and ASL combos to mean no choice, and Save turns
	/// it back into an empty string in the model.
	/// </summary>
	public class Page1 : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// The certificate being edited, set only by SetCertificato and changed in place. Save
        /// writes the control values into it, but the town-search handlers, the nation combo
        /// handler and the Italy radio handlers also write to it directly as soon as the user acts,
        /// so the model can change before Save runs.
        /// </summary>
        private CertificatoMedicoType certificato;
        /// <summary>
        /// Given to the constructor and used in three ways: GetComuneFromIstat turns a stored ISTAT
        /// code into a town name, it is passed to each town-search dialog, and its Pars value opens
        /// the CapManager that lists the CAP codes of a chosen town.
        /// </summary>
        private MillebridgeLogic millebridgeLogic;
        /// <summary>
        /// Nation codes that cannot be selected are logged as warnings; failed town lookups by
        /// ISTAT code are logged at debug level, and in both cases loading goes on.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(typeof(Page1));

        /// <summary>
        /// Replaced in the constructor by the list the caller passes in, so the empty list created
        /// here only lasts until then.
        /// </summary>
        private List<NazioneCittadinanza> liStati = new List<NazioneCittadinanza>();
        /// <summary>
        /// Supplies the ASL names for an ISTAT code; PopolaComboBoxASL is its only caller here.
        /// </summary>
        private SqliteExtractor _SqliteExtractor = new SqliteExtractor();

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbVigNazione;
        private System.Windows.Forms.ComboBox cmbLNascitaSesso;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbLCodFisc;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbLNome;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbLCognome;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox dimoraInGroupBox;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label22;
        /// <summary>
        /// Despite the name, this box holds the domicile civic number: SetCertificato fills it from
        /// DomicilioLavoratore.Civico and Save writes it back there.
        /// </summary>
        private System.Windows.Forms.TextBox tbLresccivico;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox tbIndirizzoDimora;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.RadioButton rbDimoraPossessoNo;
        private System.Windows.Forms.RadioButton rbDimoraPossessoSi;
        private System.Windows.Forms.TextBox tbIntestazione;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.GroupBox medicoGroupBox;
        private System.Windows.Forms.TextBox tbCertCodFisc;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox tbCertNome;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox tbCertCognome;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.ComboBox cmbDimoraCAP;
        private System.Windows.Forms.TextBox tbLComuneDimora;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.ComboBox cmbVigNazioneDimora;
        private Inail.Controls.MyDateTimePicker dtPkLNascitaData;
        private System.Windows.Forms.TextBox tbLComuneDimoraIstat;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox tbLComuneIstat;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.GroupBox resideInGroupBox;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox tbResIstat;
        private System.Windows.Forms.ComboBox cmbVigNazioneresid;
        /// <summary>
        /// A ComboBox, not a text box, holding the residence CAP; it lists either the CAP codes of
        /// the chosen town, the single stored CAP, or the placeholder for an address abroad.
        /// </summary>
        private System.Windows.Forms.ComboBox tbLresccap;
        private System.Windows.Forms.TextBox tbResCitta;
        private System.Windows.Forms.Button btnRicercaResComune;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox tbResCivico;
        private System.Windows.Forms.TextBox tbResIndirizzo;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.RadioButton rbResPossessoNo;
        private System.Windows.Forms.RadioButton rbResPossessoSi;
        private System.Windows.Forms.GroupBox telefonoGroupBox;
        private System.Windows.Forms.TextBox tbNotaTelefono;
        /// <summary>
        /// textBox3 holds the mobile number and textBox4 its international prefix, as
        /// SetCertificato and Save map them to RecapitoTelefonico.Cellulare.
        /// </summary>
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Label label37;
        /// <summary>
        /// textBox2 holds the landline number and textBox1 its international prefix, mapped to
        /// RecapitoTelefonico.Telefono.
        /// </summary>
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label38;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.GroupBox presso;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.TextBox tbDimPressoIstat;
        private System.Windows.Forms.ComboBox cmbVigNazioneDimCure;
        /// <summary>
        /// ComboBox for the CAP of the address during care, filled in the same three ways as the
        /// residence CAP combo.
        /// </summary>
        private System.Windows.Forms.ComboBox tbDimPressoCAP;
        private System.Windows.Forms.TextBox tbDimPressoCitta;
        private System.Windows.Forms.Button btnRicercaDimCureComune;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.TextBox tbDimPressoCivico;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.TextBox tbDimPressoIndirizzo;
        private System.Windows.Forms.Label label45;
        /// <summary>
        /// radioButton1 is the "Estero" choice and radioButton2 the "Italia" choice for the address
        /// during care; their handlers switch that group between the two modes.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.TextBox tbDimPresso;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.TextBox tbLMailLav;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox tbLPecLav;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.ComboBox cbLASL;
        private System.Windows.Forms.ComboBox cbLASLdimora;
        private System.Windows.Forms.ComboBox cmbAslDomCureLav;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.ComboBox cmbCittadinanza;
        private System.Windows.Forms.Label label49;

        /// <summary>
        /// Binds the nations to the birth, domicile, residence, care and citizenship combos,
        /// showing Descrizione and using CodiceNazione as the value. With an empty list nothing is
        /// bound, and every later SelectedValue assignment then has no item to match.
        /// </summary>
        public Page1(List<NazioneCittadinanza> liNazioni, MillebridgeLogic l)
        {
            InitializeComponent();
            millebridgeLogic = l;
            liStati = liNazioni;
            if (liNazioni.Count > 0)
            {
                // Each combo gets its own BindingSource over the same list, so each keeps its own
                // current position and picking a nation in one combo does not move the others.
                // Binding fires cmbVigNazione_SelectedIndexChanged, which does nothing yet because
                // certificato is still null.
                cmbVigNazione.DataSource = new BindingSource(liNazioni, null);
                cmbVigNazione.DisplayMember = "Descrizione";
                cmbVigNazione.ValueMember = "CodiceNazione";
                cmbVigNazioneDimora.DataSource = new BindingSource(liNazioni, null);
                cmbVigNazioneDimora.DisplayMember = "Descrizione";
                cmbVigNazioneDimora.ValueMember = "CodiceNazione";
                cmbVigNazioneresid.DataSource = new BindingSource(liNazioni, null);
                cmbVigNazioneresid.DisplayMember = "Descrizione";
                cmbVigNazioneresid.ValueMember = "CodiceNazione";
                cmbVigNazioneDimCure.DataSource = new BindingSource(liNazioni, null);
                cmbVigNazioneDimCure.DisplayMember = "Descrizione";
                cmbVigNazioneDimCure.ValueMember = "CodiceNazione";
                cmbCittadinanza.DataSource = new BindingSource(liNazioni, null);
                cmbCittadinanza.DisplayMember = "Descrizione";
                cmbCittadinanza.ValueMember = "CodiceNazione";
            }
        }

		/// <summary>
		/// Stores the certificate and copies every section into the controls in this order:
		/// personal data, birth place, residence, domicile, phones, address during care, doctor.
		/// For each address the Italy/abroad radio is set first, because its handler clears the
		/// town, CAP and ASL controls; those controls are filled only afterwards so the handler
		/// cannot wipe what was loaded.
		/// </summary>
		public void SetCertificato(CertificatoMedicoType c)
		{
            this.certificato = c;
            this.tbLCognome.Text = this.certificato.Lavoratore.Anagrafica.Cognome;
            this.tbLNome.Text = this.certificato.Lavoratore.Anagrafica.Nome;
            this.tbLCodFisc.Text = this.certificato.Lavoratore.Anagrafica.CodiceFiscale;
            // Without a birth date in the model the picker keeps whatever value it already had.
            if (this.certificato.Lavoratore.Anagrafica.DataNascita.HasValue) {
                this.dtPkLNascitaData.Value = this.certificato.Lavoratore.Anagrafica.DataNascita.Value;
            }

            // The sex combo holds "M" at index 0 and "F" at index 1, as InitializeComponent adds
            // them; Save maps the same indexes back. With no sex stored, the selection is left
            // unchanged.
            if (this.certificato.Lavoratore.Anagrafica.Sesso.HasValue)
            {
                if (this.certificato.Lavoratore.Anagrafica.Sesso.Value == FMType.F)
                {
                    this.cmbLNascitaSesso.SelectedIndex = 1;
                }
                else if (this.certificato.Lavoratore.Anagrafica.Sesso.Value == FMType.M)
                {
                    this.cmbLNascitaSesso.SelectedIndex = 0;
                }
            }

            this.tbLMailLav.Text = this.certificato.Lavoratore.Anagrafica.Email;
            this.tbLPecLav.Text = this.certificato.Lavoratore.Anagrafica.PEC;
            if (!String.IsNullOrEmpty(this.certificato.Lavoratore.Anagrafica.DatiComunali.Nazione))
            {
                try
                {
                    // A code missing from the nation list makes the assignment throw or leave no
                    // selection. It is only logged, so loading carries on with the remaining
                    // fields. The change of nation clears the stored town name, which is put back.
                    string nomeComune = this.certificato.Lavoratore.Anagrafica.DatiComunali.NomeComune;
                    this.cmbVigNazione.SelectedValue = this.certificato.Lavoratore.Anagrafica.DatiComunali.Nazione;
                    this.certificato.Lavoratore.Anagrafica.DatiComunali.NomeComune = nomeComune;
                }
                catch (Exception ex)
                {
                    log.Warn(this, ex);
                }
            }

            // A citizenship code missing from the nation list is only logged, as for the birth
            // nation.
            if (!String.IsNullOrEmpty(this.certificato.Lavoratore.Anagrafica.Cittadinanza))
            {
                try
                {
                    this.cmbCittadinanza.SelectedValue = this.certificato.Lavoratore.Anagrafica.Cittadinanza;
                }
                catch (Exception ex)
                {
                    log.Warn(this, ex);
                }
            }

            // Fills the birth town box. With an ISTAT code, the box shows the stored town name, or
            // else the name found by GetComuneFromIstat; if that lookup throws, the ISTAT code
            // itself is shown. With no code and a nation other than "ITALIA", including an empty
            // or null nation, the foreign place name ComuneEstero is shown instead.
            if (!string.IsNullOrEmpty(this.certificato.Lavoratore.Anagrafica.DatiComunali.CodiceISTAT))
            {
                this.tbLComuneIstat.Text = this.certificato.Lavoratore.Anagrafica.DatiComunali.CodiceISTAT;
                if (!string.IsNullOrEmpty(this.certificato.Lavoratore.Anagrafica.DatiComunali.NomeComune))
                {
                    this.tbLComuneEstero.Text = this.certificato.Lavoratore.Anagrafica.DatiComunali.NomeComune;
                }
                else
                {
                    try
                    {
                        Eu.Dedalus.MilleCommons.Beans.ICity comune = 
                            this.millebridgeLogic.GetComuneFromIstat(certificato.Lavoratore.Anagrafica.DatiComunali.CodiceISTAT);
                        if (comune != null)
                        {
                            this.tbLComuneEstero.Text = comune.Nome;
                        }
                    }
                    catch (Exception cityEx)
                    {
                        log.Debug(this, cityEx);
                        this.tbLComuneEstero.Text = certificato.Lavoratore.Anagrafica.DatiComunali.CodiceISTAT;
                    }
                }
            }
            else if(this.certificato.Lavoratore.Anagrafica.DatiComunali.Nazione != "ITALIA")
            {
                this.tbLComuneEstero.Text = certificato.Lavoratore.Anagrafica.DatiComunali.ComuneEstero;
            }
               

            // Only an explicit "ITALIA" checks the Italia radio; any other non-empty value checks
            // Estero and selects that nation. An empty nation touches neither radio, so the one
            // checked earlier stays, which is Italia right after construction.
            if (this.certificato.Lavoratore.ResidenzaLavoratore.DatiComunali.Nazione == "ITALIA")
            {
                this.rbResPossessoSi.Checked = true;
            }
            else if (!string.IsNullOrEmpty(this.certificato.Lavoratore.ResidenzaLavoratore.DatiComunali.Nazione))
            {
                // Checking Estero runs rbResPossessoNo_CheckedChanged, which puts the placeholder
                // into the CAP and ASL combos, clears the town and shows the nation combo before
                // it is selected below.
                this.rbResPossessoNo.Checked = true;
                try
                {
                    this.cmbVigNazioneresid.SelectedValue = this.certificato.Lavoratore.ResidenzaLavoratore.DatiComunali.Nazione;
                }
                catch (Exception ex)
                {
                    log.Warn(this, ex);
                }
            }

            this.tbResIndirizzo.Text = this.certificato.Lavoratore.ResidenzaLavoratore.Indirizzo;
            this.tbResCivico.Text = this.certificato.Lavoratore.ResidenzaLavoratore.Civico;

            // The residence town box is filled by the first rule that applies: a stored town name
            // wins; otherwise, for "ITALIA" with an ISTAT code, the name from GetComuneFromIstat
            // is shown; otherwise the foreign name ComuneEstero is shown with "000000" in the
            // ISTAT box. That last branch also runs when the nation is empty.
            if (!string.IsNullOrEmpty(this.certificato.Lavoratore.ResidenzaLavoratore.DatiComunali.NomeComune))
            {
                this.tbResCitta.Text = this.certificato.Lavoratore.ResidenzaLavoratore.DatiComunali.NomeComune;
                if (!string.IsNullOrEmpty(this.certificato.Lavoratore.ResidenzaLavoratore.DatiComunali.CodiceISTAT))
                {
                    this.tbResIstat.Text = this.certificato.Lavoratore.ResidenzaLavoratore.DatiComunali.CodiceISTAT;
                }
            }
            else if (this.certificato.Lavoratore.ResidenzaLavoratore.DatiComunali.Nazione == "ITALIA")
            {
                if (!string.IsNullOrEmpty(this.certificato.Lavoratore.ResidenzaLavoratore.DatiComunali.CodiceISTAT))
                {
                    this.tbResIstat.Text = this.certificato.Lavoratore.ResidenzaLavoratore.DatiComunali.CodiceISTAT;
                    // If the lookup returns null, a town with an empty name, or throws, the town
                    // box shows the ISTAT code itself, so the field is never left blank while a
                    // code exists.
                    try
                    {
                        String city = null;
                        Eu.Dedalus.MilleCommons.Beans.ICity inCity =
                            this.millebridgeLogic.GetComuneFromIstat(certificato.Lavoratore.ResidenzaLavoratore.DatiComunali.CodiceISTAT);
                        if (inCity != null)
                        {
                            city = inCity.Nome;
                        }
                        if (!string.IsNullOrEmpty(city))
                        {
                            this.tbResCitta.Text = city;
                        }
                        else
                        {
                            this.tbResCitta.Text = this.certificato.Lavoratore.ResidenzaLavoratore.DatiComunali.CodiceISTAT;
                        }
                    }
                    catch (Exception cityEx)
                    {
                        this.tbResCitta.Text = this.certificato.Lavoratore.ResidenzaLavoratore.DatiComunali.CodiceISTAT;
                        this.tbResIstat.Text = this.certificato.Lavoratore.ResidenzaLavoratore.DatiComunali.CodiceISTAT;
                        log.Debug(this, cityEx);
                    }
                }
            } else {
                this.tbResCitta.Text = this.certificato.Lavoratore.ResidenzaLavoratore.DatiComunali.ComuneEstero;
                this.tbResIstat.Text = "000000";
            }
            
            // The CAP combo is touched only when the model has a CAP. For Italy it gets exactly
            // that one CAP, selected, rather than the full list of the town; for any other nation
            // it gets only the placeholder, so Save keeps writing an empty CAP. With no CAP the
            // combo stays as the radio handler left it.
            if (!string.IsNullOrEmpty(this.certificato.Lavoratore.ResidenzaLavoratore.CAP))
            {
                this.tbLresccap.Enabled = true;
                if (this.certificato.Lavoratore.ResidenzaLavoratore.DatiComunali.Nazione == "ITALIA")
                {
                    this.tbLresccap.Items.Clear();
                    this.tbLresccap.Items.Add(this.certificato.Lavoratore.ResidenzaLavoratore.CAP);
                    this.tbLresccap.SelectedIndex = 0;
                }
                else
                {
                    this.tbLresccap.Items.Clear();
                    this.tbLresccap.Items.Add("- SELEZIONA -");
                    this.tbLresccap.SelectedIndex = 0;
                }
            }
               
            // Residence ASL for Italy: with an ISTAT code, the town's ASL list is loaded and the
            // stored ASL selected from it; with no code but a stored ASL, that ASL becomes the
            // only item and the combo is locked. For any other nation, including an empty one, the
            // combo shows the locked placeholder.
            if (this.certificato.Lavoratore.ResidenzaLavoratore.DatiComunali.Nazione == "ITALIA")
            {
                if (!string.IsNullOrEmpty(this.certificato.Lavoratore.ResidenzaLavoratore.DatiComunali.CodiceISTAT))
                {
                    this.PopolaComboBoxASL(this.certificato.Lavoratore.ResidenzaLavoratore.DatiComunali.CodiceISTAT, 
                        this.cbLASL);
                    if (!string.IsNullOrEmpty(this.certificato.Lavoratore.ResidenzaLavoratore.ASL))
                    {
                        this.cbLASL.SelectedItem = this.certificato.Lavoratore.ResidenzaLavoratore.ASL;
                    }
                }
                else {
                    if (!string.IsNullOrEmpty(this.certificato.Lavoratore.ResidenzaLavoratore.ASL))
                    {
                        this.cbLASL.Items.Clear();
                        this.cbLASL.Items.Add(this.certificato.Lavoratore.ResidenzaLavoratore.ASL);
                        this.cbLASL.SelectedIndex = 0;
                        this.cbLASL.Enabled = false;
                    }
                }
            }
            else //ESTERO
            {
                this.cbLASL.Items.Clear();
                this.cbLASL.Items.Add("- SELEZIONA -");
                this.cbLASL.SelectedIndex = 0;
                this.cbLASL.Enabled = false;
            }

            // The domicile section repeats the residence steps with the domicile controls: radio
            // first, then address and civic number, town and ISTAT code, CAP and ASL.
            if (this.certificato.Lavoratore.DomicilioLavoratore.DatiComunali.Nazione == "ITALIA")
            {
                this.rbDimoraPossessoSi.Checked = true;
            }
            else if (!string.IsNullOrEmpty(this.certificato.Lavoratore.DomicilioLavoratore.DatiComunali.Nazione))
            {
                this.rbDimoraPossessoNo.Checked = true;
                try
                {
                    this.cmbVigNazioneDimora.SelectedValue = this.certificato.Lavoratore.DomicilioLavoratore.DatiComunali.Nazione;
                }
                catch (Exception ex)
                {
                    log.Warn(this, ex);
                }
            }

            this.tbIndirizzoDimora.Text = this.certificato.Lavoratore.DomicilioLavoratore.Indirizzo;
            this.tbLresccivico.Text = this.certificato.Lavoratore.DomicilioLavoratore.Civico;

            // As for residence, a stored town name wins, then a lookup by ISTAT code for "ITALIA",
            // and finally the foreign name with "000000" in the ISTAT box, which is also what an
            // empty nation gets.
            if (!string.IsNullOrEmpty(this.certificato.Lavoratore.DomicilioLavoratore.DatiComunali.NomeComune))
            {
                this.tbLComuneDimora.Text = this.certificato.Lavoratore.DomicilioLavoratore.DatiComunali.NomeComune;
                if (!string.IsNullOrEmpty(this.certificato.Lavoratore.DomicilioLavoratore.DatiComunali.CodiceISTAT))
                {
                    this.tbLComuneDimoraIstat.Text = this.certificato.Lavoratore.DomicilioLavoratore.DatiComunali.CodiceISTAT;
                }
            }
            else if (this.certificato.Lavoratore.DomicilioLavoratore.DatiComunali.Nazione == "ITALIA")
            {
                if (!string.IsNullOrEmpty(this.certificato.Lavoratore.DomicilioLavoratore.DatiComunali.CodiceISTAT))
                {
                    this.tbLComuneDimoraIstat.Text = this.certificato.Lavoratore.DomicilioLavoratore.DatiComunali.CodiceISTAT;
                    try
                    {
                        String city = null;
                        Eu.Dedalus.MilleCommons.Beans.ICity inCity =
                            this.millebridgeLogic.GetComuneFromIstat(certificato.Lavoratore.DomicilioLavoratore.DatiComunali.CodiceISTAT);
                        if (inCity != null)
                        {
                            city = inCity.Nome;
                        }
                        if (!string.IsNullOrEmpty(city))
                        {
                            this.tbLComuneDimora.Text = city;
                        }
                        else
                        {
                            this.tbLComuneDimora.Text = this.certificato.Lavoratore.DomicilioLavoratore.DatiComunali.CodiceISTAT;
                        }
                    }
                    catch (Exception cityEx)
                    {
                        this.tbLComuneDimora.Text = this.certificato.Lavoratore.DomicilioLavoratore.DatiComunali.CodiceISTAT;
                        this.tbLComuneDimoraIstat.Text = this.certificato.Lavoratore.DomicilioLavoratore.DatiComunali.CodiceISTAT;
                        log.Debug(this, cityEx);
                    }
                }
            }
            else
            {
                this.tbLComuneDimora.Text = this.certificato.Lavoratore.DomicilioLavoratore.DatiComunali.ComuneEstero;
                this.tbLComuneDimoraIstat.Text = "000000";
            }

            // A stored domicile CAP is shown as the single selected item for Italy, or replaced by
            // the placeholder for any other nation.
            if(!string.IsNullOrEmpty(this.certificato.Lavoratore.DomicilioLavoratore.CAP)) {
                this.cmbDimoraCAP.Enabled = true;
                if (this.certificato.Lavoratore.DomicilioLavoratore.DatiComunali.Nazione == "ITALIA")
                {
                    this.cmbDimoraCAP.Items.Clear();
                    this.cmbDimoraCAP.Items.Add(this.certificato.Lavoratore.DomicilioLavoratore.CAP);
                    this.cmbDimoraCAP.SelectedIndex = 0;
                }
                else
                {
                    this.cmbDimoraCAP.Items.Clear();
                    this.cmbDimoraCAP.Items.Add("- SELEZIONA -");
                    this.cmbDimoraCAP.SelectedIndex = 0;
                }
            }

            // With a stored ISTAT code the list is loaded and the stored ASL selected; with only a
            // stored ASL it is shown locked; abroad the combo shows the locked placeholder.
            if (this.certificato.Lavoratore.DomicilioLavoratore.DatiComunali.Nazione == "ITALIA")
            {
                if (!string.IsNullOrEmpty(this.certificato.Lavoratore.DomicilioLavoratore.DatiComunali.CodiceISTAT))
                {
                    this.PopolaComboBoxASL(this.certificato.Lavoratore.DomicilioLavoratore.DatiComunali.CodiceISTAT, 
                        this.cbLASLdimora);
                    if (!string.IsNullOrEmpty(this.certificato.Lavoratore.DomicilioLavoratore.ASL))
                    {
                        this.cbLASLdimora.SelectedItem = this.certificato.Lavoratore.DomicilioLavoratore.ASL;
                    }
                }
                else {
                    if (!string.IsNullOrEmpty(this.certificato.Lavoratore.DomicilioLavoratore.ASL))
                    {
                        this.cbLASLdimora.Items.Clear();
                        this.cbLASLdimora.Items.Add(this.certificato.Lavoratore.DomicilioLavoratore.ASL);
                        this.cbLASLdimora.SelectedIndex = 0;
                        this.cbLASLdimora.Enabled = false;
                    }
                }
            }
            else //ESTERO
            {
                this.cbLASLdimora.Items.Clear();
                this.cbLASLdimora.Items.Add("- SELEZIONA -");
                this.cbLASLdimora.SelectedIndex = 0;
                this.cbLASLdimora.Enabled = false;
            }

            // Phone numbers are read only when RecapitoTelefonico exists, and then both Telefono
            // and Cellulare are expected to be set, since their fields are read without further
            // checks.
            if (this.certificato.Lavoratore.DomicilioLavoratore.RecapitoTelefonico != null)
            {
                this.textBox1.Text = certificato.Lavoratore.DomicilioLavoratore.RecapitoTelefonico.Telefono.PrefissoInternazionale;
                this.textBox2.Text = certificato.Lavoratore.DomicilioLavoratore.RecapitoTelefonico.Telefono.Numero;
                this.textBox4.Text = certificato.Lavoratore.DomicilioLavoratore.RecapitoTelefonico.Cellulare.PrefissoInternazionale;
                this.textBox3.Text = certificato.Lavoratore.DomicilioLavoratore.RecapitoTelefonico.Cellulare.Numero;
            }

            // An empty prefix box falls back to "0039", the same text InitializeComponent puts in
            // both prefix boxes, so a loaded record with no prefix still shows one.
            if (textBox1.Text == string.Empty) textBox1.Text = "0039";
            if (textBox4.Text == string.Empty) textBox4.Text = "0039";

            #region -------------------SEZIONE SULLA DIMORA CURE-----------------
            // The address during care uses radioButton2 for Italia and radioButton1 for Estero;
            // the steps follow those of the residence section.
            if (this.certificato.Lavoratore.DomicilioCureLavoratore.DatiComunali.Nazione == "ITALIA")
            {
                this.radioButton2.Checked = true;
            }
            else if(!string.IsNullOrEmpty(this.certificato.Lavoratore.DomicilioCureLavoratore.DatiComunali.Nazione))
            {
                this.radioButton1.Checked = true;
                try
                {
                    this.cmbVigNazioneDimCure.SelectedValue = 
                        this.certificato.Lavoratore.DomicilioCureLavoratore.DatiComunali.Nazione;
                }
                catch (Exception ex)
                {
                    log.Warn(this, ex);
                }
            }
            this.tbDimPressoIndirizzo.Text = 
                this.certificato.Lavoratore.DomicilioCureLavoratore.Indirizzo;
            this.tbDimPressoCivico.Text = 
                this.certificato.Lavoratore.DomicilioCureLavoratore.Civico;

            // Town fallback as for residence: stored name, then the name looked up by ISTAT code
            // for "ITALIA", then ComuneEstero with "000000" in the ISTAT box.
            if (!string.IsNullOrEmpty(this.certificato.Lavoratore.DomicilioCureLavoratore.DatiComunali.NomeComune))
            {
                this.tbDimPressoCitta.Text = this.certificato.Lavoratore.DomicilioCureLavoratore.DatiComunali.NomeComune;
                if (!string.IsNullOrEmpty(this.certificato.Lavoratore.DomicilioCureLavoratore.DatiComunali.CodiceISTAT))
                {
                    this.tbDimPressoIstat.Text = this.certificato.Lavoratore.DomicilioCureLavoratore.DatiComunali.CodiceISTAT;
                }
            }
            else if (this.certificato.Lavoratore.DomicilioCureLavoratore.DatiComunali.Nazione == "ITALIA")
            {
                if (!string.IsNullOrEmpty(this.certificato.Lavoratore.DomicilioCureLavoratore.DatiComunali.CodiceISTAT))
                {
                    this.tbDimPressoIstat.Text = this.certificato.Lavoratore.DomicilioCureLavoratore.DatiComunali.CodiceISTAT;
                    try
                    {
                        String city = null;
                        Eu.Dedalus.MilleCommons.Beans.ICity inCity =
                            this.millebridgeLogic.GetComuneFromIstat(certificato.Lavoratore.DomicilioCureLavoratore.DatiComunali.CodiceISTAT);
                        if (inCity != null)
                        {
                            city = inCity.Nome;
                        }
                        if (!string.IsNullOrEmpty(city))
                        {
                            this.tbDimPressoCitta.Text = city;
                        }
                        else
                        {
                            this.tbDimPressoCitta.Text = this.certificato.Lavoratore.DomicilioCureLavoratore.DatiComunali.CodiceISTAT;
                        }
                    }
                    catch (Exception cityEx)
                    {
                        this.tbDimPressoCitta.Text = this.certificato.Lavoratore.DomicilioCureLavoratore.DatiComunali.CodiceISTAT;
                        this.tbDimPressoIstat.Text = this.certificato.Lavoratore.DomicilioCureLavoratore.DatiComunali.CodiceISTAT;
                        log.Debug(this, cityEx);
                    }
                }
            }
            else
            {
                this.tbDimPressoCitta.Text = this.certificato.Lavoratore.DomicilioCureLavoratore.DatiComunali.ComuneEstero;
                this.tbDimPressoIstat.Text = "000000";
            }

            // A stored CAP is shown alone for Italy or replaced by the placeholder abroad; an
            // empty CAP leaves the combo as the radio handler set it.
            if(!string.IsNullOrEmpty(this.certificato.Lavoratore.DomicilioCureLavoratore.CAP)) {
                this.tbDimPressoCAP.Enabled = true;
                if (this.certificato.Lavoratore.DomicilioCureLavoratore.DatiComunali.Nazione == "ITALIA")
                {
                    this.tbDimPressoCAP.Items.Clear();
                    this.tbDimPressoCAP.Items.Add(this.certificato.Lavoratore.DomicilioCureLavoratore.CAP);
                    this.tbDimPressoCAP.SelectedIndex = 0;
                }
                else
                {
                    this.tbDimPressoCAP.Items.Clear();
                    this.tbDimPressoCAP.Items.Add("- SELEZIONA -");
                    this.tbDimPressoCAP.SelectedIndex = 0;
                }
            }

            // Unlike residence and domicile, a stored ASL here takes precedence: it is shown alone
            // and locked, and the list for the ISTAT code is loaded only when no ASL is stored.
            if (this.certificato.Lavoratore.DomicilioCureLavoratore.DatiComunali.Nazione == "ITALIA")
            {
                if (!string.IsNullOrEmpty(this.certificato.Lavoratore.DomicilioCureLavoratore.ASL))
                {
                    this.cmbAslDomCureLav.Items.Clear();
                    this.cmbAslDomCureLav.Items.Add(this.certificato.Lavoratore.DomicilioCureLavoratore.ASL);
                    this.cmbAslDomCureLav.SelectedIndex = 0;
                    this.cmbAslDomCureLav.Enabled = false;
                }
                else if (!string.IsNullOrEmpty(this.certificato.Lavoratore.DomicilioCureLavoratore.DatiComunali.CodiceISTAT))
                {
                    this.PopolaComboBoxASL(this.certificato.Lavoratore.DomicilioCureLavoratore.DatiComunali.CodiceISTAT, 
                        this.cmbAslDomCureLav);
                }
            }
            else //ESTERO
            {
                this.cmbAslDomCureLav.Items.Clear();
                this.cmbAslDomCureLav.Items.Add("- SELEZIONA -");
                this.cmbAslDomCureLav.SelectedIndex = 0;
                this.cmbAslDomCureLav.Enabled = false;
            }

            // The free text of the Presso field is copied as it is, with no check on it.
            this.tbDimPresso.Text = this.certificato.Lavoratore.DomicilioCureLavoratore.Presso;
            #endregion

            this.tbCertCognome.Text=this.certificato.Medico.Cognome;
            this.tbCertNome.Text=this.certificato.Medico.Nome;
            this.tbCertCodFisc.Text=this.certificato.Medico.CodiceFiscale;
        }

        /// <summary>
        /// Validates the model, not the controls, so Save must copy the controls into the
        /// certificate first. Checks run in a fixed order and the first failure shows one message
        /// box and returns false; if every check passes the result is true. Italian addresses need
        /// CAP, ISTAT code and ASL, while addresses abroad need the foreign place name instead.
        /// </summary>
        private bool CheckMandatory()
        {
            bool ok = true;
            if (string.IsNullOrEmpty(this.certificato.Lavoratore.Anagrafica.CodiceFiscale))
            {
                MessageBox.Show("Inserire il codice fiscale del lavoratore");
                return false;
            }
            if (string.IsNullOrEmpty(this.certificato.Lavoratore.Anagrafica.Cognome))
            {
                MessageBox.Show("Inserire il cognome del lavoratore");
                return false;
            }
            if (string.IsNullOrEmpty(this.certificato.Lavoratore.Anagrafica.Nome))
            {
                MessageBox.Show("Inserire il nome del lavoratore");
                return false;
            }
            if (!this.certificato.Lavoratore.Anagrafica.Sesso.HasValue)
            {
                MessageBox.Show("Inserire il sesso del lavoratore");
                return false;
            }
            if (!this.certificato.Lavoratore.Anagrafica.DataNascita.HasValue)
            {
                MessageBox.Show("Inserire la data di nascita del lavoratore");
                return false;
            }
            if (string.IsNullOrEmpty(this.certificato.Lavoratore.Anagrafica.DatiComunali.Nazione))
            {
                MessageBox.Show("Inserire la nazione di nascita del lavoratore");
                return false;
            }
            // The birth place rule depends on the nation: "ITALIA" needs an ISTAT code, set by the
            // town search, while any other nation needs the typed foreign place name.
            if (this.certificato.Lavoratore.Anagrafica.DatiComunali.Nazione.Equals("ITALIA"))
            {
                if (string.IsNullOrEmpty(this.certificato.Lavoratore.Anagrafica.DatiComunali.CodiceISTAT))
                {
                    MessageBox.Show("Inserire il comune di nascita del lavoratore");
                    return false;
                }
            }
            else if (string.IsNullOrEmpty(this.certificato.Lavoratore.Anagrafica.DatiComunali.ComuneEstero))
            {
                MessageBox.Show("Inserire la località estera di nascita del lavoratore");
                return false;
            }
            if (string.IsNullOrEmpty(this.certificato.Lavoratore.Anagrafica.Cittadinanza))
            {
                MessageBox.Show("Inserire la cittadinanza del lavoratore");
                return false;
            }
            // E-mail and PEC are read from the text boxes and are optional: an empty box passes,
            // and only non-empty text is checked with EmailAddress.IsValid.
            if (!string.IsNullOrEmpty(this.tbLMailLav.Text) && !new EmailAddress(this.tbLMailLav.Text).IsValid)
            {
                MessageBox.Show("L'indirizzo email del lavoratore non è valido");
                return false;
            }
            if (!string.IsNullOrEmpty(this.tbLPecLav.Text) && !new EmailAddress(this.tbLPecLav.Text).IsValid)
            {
                MessageBox.Show("L'indirizzo PEC del lavoratore non è valido");
                return false;
            }

            #region ----------verifica sulla residenza----------
            if (string.IsNullOrEmpty(this.certificato.Lavoratore.ResidenzaLavoratore.DatiComunali.Nazione))
            {
                MessageBox.Show("Inserire la nazione di residenza del lavoratore");
                return false;
            }
            // A foreign residence has no CAP and no ISTAT code: Save writes neither for it.
            if (this.certificato.Lavoratore.ResidenzaLavoratore.DatiComunali.Nazione.Equals("ITALIA")
                && string.IsNullOrEmpty(this.certificato.Lavoratore.ResidenzaLavoratore.CAP))
            {
                MessageBox.Show("Inserire il CAP di residenza del lavoratore");
                return false;
            }
            if (string.IsNullOrEmpty(this.certificato.Lavoratore.ResidenzaLavoratore.Indirizzo))
            {
                MessageBox.Show("Inserire l'indirizzo di residenza del lavoratore");
                return false;
            }
            if (string.IsNullOrEmpty(this.certificato.Lavoratore.ResidenzaLavoratore.Civico))
            {
                MessageBox.Show("Inserire il numero civico di residenza del lavoratore");
                return false;
            }
            // Runs after the empty check above, so here Indirizzo is non-empty; an address of one
            // character, such as "A", is rejected, while two or more characters pass.
            if (this.certificato.Lavoratore.ResidenzaLavoratore.Indirizzo.Length < 2)
            {
                MessageBox.Show("L'indirizzo di residenza del lavoratore è troppo corto");
                return false;
            }
            if (this.certificato.Lavoratore.ResidenzaLavoratore.DatiComunali.Nazione.Equals("ITALIA")
                && string.IsNullOrEmpty(this.certificato.Lavoratore.ResidenzaLavoratore.DatiComunali.CodiceISTAT))
            {
                MessageBox.Show("Inserire il comune di residenza del lavoratore");
                return false;
            }
            // For Italy the ASL must be set. Abroad the nation is already known to be non-empty
            // from the first residence check, so the foreign place name and a domicile nation are
            // what remain to be checked.
            if (this.certificato.Lavoratore.ResidenzaLavoratore.DatiComunali.Nazione.Equals("ITALIA"))
            {
                if (string.IsNullOrEmpty(this.certificato.Lavoratore.ResidenzaLavoratore.ASL))
                {
                    MessageBox.Show("Inserire l'ASL di residenza del lavoratore");
                    return false;
                }
            }
            else
            {
                if (string.IsNullOrEmpty(this.certificato.Lavoratore.ResidenzaLavoratore.DatiComunali.Nazione))
                {
                    MessageBox.Show("Inserire la nazione di residenza del lavoratore");
                    this.cmbVigNazioneresid.Focus();
                    return false;
                }
                if (string.IsNullOrEmpty(this.certificato.Lavoratore.ResidenzaLavoratore.DatiComunali.ComuneEstero))
                {
                    MessageBox.Show("Inserire la località estera di residenza del lavoratore");
                    return false;
                }
                // A worker living abroad must give a domicile: an empty domicile nation fails
                // here, before the domicile block below can be skipped for having no data.
                if (string.IsNullOrEmpty(this.certificato.Lavoratore.DomicilioLavoratore.DatiComunali.Nazione))
                {
                    MessageBox.Show("Per un lavoratore residente all'estero è obbligatorio il domicilio in Italia");
                    return false;
                }
            }
            #endregion ----------verifica sulla residenza----------

            #region ----------verifica sulla dimora----------
            // The domicile is optional: it is validated only when any one of nation, CAP, civic
            // number or address is filled. For example, a civic number typed alone makes the
            // nation mandatory.
            if (!string.IsNullOrEmpty(this.certificato.Lavoratore.DomicilioLavoratore.DatiComunali.Nazione)
                || !string.IsNullOrEmpty(this.certificato.Lavoratore.DomicilioLavoratore.CAP)
                || !string.IsNullOrEmpty(this.certificato.Lavoratore.DomicilioLavoratore.Civico)
                || !string.IsNullOrEmpty(this.certificato.Lavoratore.DomicilioLavoratore.Indirizzo))
            {
                if (string.IsNullOrEmpty(this.certificato.Lavoratore.DomicilioLavoratore.DatiComunali.Nazione))
                {
                    MessageBox.Show("Inserire la nazione del domicilio del lavoratore");
                    return false;
                }
                // With a foreign residence, a domicile abroad is refused too; the rbResPossessoNo
                // handler also disables the domicile Estero radio for this rule.
                if (!this.certificato.Lavoratore.ResidenzaLavoratore.DatiComunali.Nazione.Equals("ITALIA")
                    && !this.certificato.Lavoratore.DomicilioLavoratore.DatiComunali.Nazione.Equals("ITALIA"))
                {
                    MessageBox.Show("Per un lavoratore residente all'estero il domicilio deve essere in Italia");
                    return false;
                }
                if (this.certificato.Lavoratore.DomicilioLavoratore.DatiComunali.Nazione.Equals("ITALIA"))
                {
                    if (string.IsNullOrEmpty(this.certificato.Lavoratore.DomicilioLavoratore.CAP))
                    {
                        MessageBox.Show("Inserire il CAP del domicilio del lavoratore");
                        return false;
                    }
                    if (string.IsNullOrEmpty(this.certificato.Lavoratore.DomicilioLavoratore.Indirizzo))
                    {
                        MessageBox.Show("Inserire l'indirizzo del domicilio del lavoratore");
                        return false;
                    }
                    if (string.IsNullOrEmpty(this.certificato.Lavoratore.DomicilioLavoratore.Civico))
                    {
                        MessageBox.Show("Inserire il numero civico del domicilio del lavoratore");
                        return false;
                    }
                    if (string.IsNullOrEmpty(this.certificato.Lavoratore.DomicilioLavoratore.ASL))
                    {
                        MessageBox.Show("Inserire l'ASL del domicilio del lavoratore");
                        return false;
                    }
                    if (string.IsNullOrEmpty(this.certificato.Lavoratore.DomicilioLavoratore.DatiComunali.CodiceISTAT))
                    {
                        MessageBox.Show("Inserire il comune del domicilio del lavoratore");
                        return false;
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(this.certificato.Lavoratore.DomicilioLavoratore.DatiComunali.Nazione))
                    {
                        MessageBox.Show("Inserire la nazione del domicilio del lavoratore");
                        return false;
                    }
                    if (string.IsNullOrEmpty(this.certificato.Lavoratore.DomicilioLavoratore.DatiComunali.ComuneEstero))
                    {
                        MessageBox.Show("Inserire la località estera del domicilio del lavoratore");
                        return false;
                    }
                }
            }
            #endregion ----------verifica sulla dimora----------

            // A phone number needs a prefix; a prefix with no number passes.
            if (!string.IsNullOrEmpty(this.certificato.Lavoratore.DomicilioLavoratore.RecapitoTelefonico.Telefono.Numero)
                && string.IsNullOrEmpty(this.certificato.Lavoratore.DomicilioLavoratore.RecapitoTelefonico.Telefono.PrefissoInternazionale))
            {
                MessageBox.Show("Inserire il prefisso internazionale del telefono");
                return false;
            }

            #region ----------verifica sulla dimora durante le cure----------
            // The address during care is optional like the domicile and is validated only when one
            // of its nation, CAP, civic number or address is filled.
            if (!string.IsNullOrEmpty(this.certificato.Lavoratore.DomicilioCureLavoratore.DatiComunali.Nazione)
                || !string.IsNullOrEmpty(this.certificato.Lavoratore.DomicilioCureLavoratore.CAP)
                || !string.IsNullOrEmpty(this.certificato.Lavoratore.DomicilioCureLavoratore.Civico)
                || !string.IsNullOrEmpty(this.certificato.Lavoratore.DomicilioCureLavoratore.Indirizzo))
            {
                if (string.IsNullOrEmpty(this.certificato.Lavoratore.DomicilioCureLavoratore.DatiComunali.Nazione))
                {
                    MessageBox.Show("Inserire la nazione del recapito durante le cure");
                    return false;
                }
                if (this.certificato.Lavoratore.DomicilioCureLavoratore.DatiComunali.Nazione.Equals("ITALIA"))
                {
                    if (string.IsNullOrEmpty(this.certificato.Lavoratore.DomicilioCureLavoratore.CAP))
                    {
                        MessageBox.Show("Inserire il CAP del recapito durante le cure");
                        return false;
                    }
                    if (string.IsNullOrEmpty(this.certificato.Lavoratore.DomicilioCureLavoratore.Indirizzo))
                    {
                        MessageBox.Show("Inserire l'indirizzo del recapito durante le cure");
                        return false;
                    }
                    if (string.IsNullOrEmpty(this.certificato.Lavoratore.DomicilioCureLavoratore.Civico))
                    {
                        MessageBox.Show("Inserire il numero civico del recapito durante le cure");
                        return false;
                    }
                    if (string.IsNullOrEmpty(this.certificato.Lavoratore.DomicilioCureLavoratore.ASL))
                    {
                        MessageBox.Show("Inserire l'ASL del recapito durante le cure");
                        return false;
                    }
                    if (string.IsNullOrEmpty(this.certificato.Lavoratore.DomicilioCureLavoratore.DatiComunali.CodiceISTAT))
                    {
                        MessageBox.Show("Inserire il comune del recapito durante le cure");
                        return false;
                    }
                }
                else if (string.IsNullOrEmpty(this.certificato.Lavoratore.DomicilioCureLavoratore.DatiComunali.ComuneEstero))
                {
                    MessageBox.Show("Inserire la località estera del recapito durante le cure");
                    return false;
                }
            }
            #endregion ----------verifica sulla dimora durante le cure----------

            // As for the landline, a mobile number with an empty prefix fails, while a lone prefix
            // passes.
            if (!string.IsNullOrEmpty(this.certificato.Lavoratore.DomicilioLavoratore.RecapitoTelefonico.Cellulare.Numero)
                && string.IsNullOrEmpty(this.certificato.Lavoratore.DomicilioLavoratore.RecapitoTelefonico.Cellulare.PrefissoInternazionale))
            {
                MessageBox.Show("Inserire il prefisso internazionale del cellulare");
                return false;
            }
            if (string.IsNullOrEmpty(this.certificato.Medico.Cognome))
            {
                MessageBox.Show("Inserire il cognome del medico");
                return false;
            }
            if (string.IsNullOrEmpty(this.certificato.Medico.Nome))
            {
                MessageBox.Show("Inserire il nome del medico");
                return false;
            }
            if (string.IsNullOrEmpty(this.certificato.Medico.CodiceFiscale))
            {
                MessageBox.Show("Inserire il codice fiscale del medico");
                return false;
            }
            return ok;
        }

        /// <summary>
        /// Copies every control back into the certificate, section by section in the same order as
        /// SetCertificato, and then runs CheckMandatory only when asked. It returns false only when
        /// that check fails, so with boCheckMandatory false it always returns true.
        /// </summary>
        public bool Save(bool boCheckMandatory)
        {
            this.certificato.Lavoratore.Anagrafica.Cognome = this.tbLCognome.Text;
            this.certificato.Lavoratore.Anagrafica.Nome = this.tbLNome.Text;
            this.certificato.Lavoratore.Anagrafica.CodiceFiscale = this.tbLCodFisc.Text;
            // The picker always has a value, so after Save the birth date is always set in the
            // model.
            this.certificato.Lavoratore.Anagrafica.DataNascita = this.dtPkLNascitaData.Value;
            // Index 1 is "F" and index 0 is "M"; with no selection (-1) the stored sex is left as
            // it was.
            if (this.cmbLNascitaSesso.SelectedIndex == 1)
            {
                this.certificato.Lavoratore.Anagrafica.Sesso = FMType.F;
            }
            else if (this.cmbLNascitaSesso.SelectedIndex == 0)
            {
                this.certificato.Lavoratore.Anagrafica.Sesso = FMType.M;
            }
            this.certificato.Lavoratore.Anagrafica.Email = this.tbLMailLav.Text;
            this.certificato.Lavoratore.Anagrafica.PEC = this.tbLPecLav.Text;
            // A nation is written only for an index above 0: with no selection (-1), or the first
            // entry of the list (0), the stored nation stays unchanged. The Italian birth town is
            // not copied here, since button5_Click writes its name, ISTAT code and province into
            // the model.
            if (cmbVigNazione.SelectedIndex > 0)
            {
                this.certificato.Lavoratore.Anagrafica.DatiComunali.Nazione = this.cmbVigNazione.SelectedValue.ToString();
                if (this.certificato.Lavoratore.Anagrafica.DatiComunali.Nazione != "ITALIA")
                {
                    this.certificato.Lavoratore.Anagrafica.DatiComunali.ComuneEstero = this.tbLComuneEstero.Text;
                }
            }
            if (cmbCittadinanza.SelectedIndex > 0)
            {
                this.certificato.Lavoratore.Anagrafica.Cittadinanza = this.cmbCittadinanza.SelectedValue.ToString();
            }

            #region ----------verifica sulla residenza----------

            // The Italia radio sets "ITALIA"; the Estero radio writes the nation code only for an
            // index above 0, together with the typed place as ComuneEstero. The Italian town is
            // not written here: btnRicercaResComune_Click puts its ISTAT code in the model
            // directly.
            if (rbResPossessoSi.Checked)
            {
                this.certificato.Lavoratore.ResidenzaLavoratore.DatiComunali.Nazione = "ITALIA";
            }
            else if (rbResPossessoNo.Checked && cmbVigNazioneresid.SelectedIndex > 0)
            {
                this.certificato.Lavoratore.ResidenzaLavoratore.DatiComunali.Nazione = 
                    this.cmbVigNazioneresid.SelectedValue.ToString();
                this.certificato.Lavoratore.ResidenzaLavoratore.DatiComunali.ComuneEstero = tbResCitta.Text;
            }
            
            // The placeholder becomes an empty ASL. With no item selected,
            // SelectedItem?.ToString() gives null, which differs from the placeholder, so the ASL
            // is set to null; CheckMandatory treats that like empty.
            if (cbLASL.SelectedItem?.ToString() != "- SELEZIONA -")
            {
                this.certificato.Lavoratore.ResidenzaLavoratore.ASL = this.cbLASL.SelectedItem?.ToString();
            }
            else
            {
                this.certificato.Lavoratore.ResidenzaLavoratore.ASL = String.Empty;
            }
            
            this.certificato.Lavoratore.ResidenzaLavoratore.Indirizzo = tbResIndirizzo.Text;
            this.certificato.Lavoratore.ResidenzaLavoratore.Civico = tbResCivico.Text;
            // The CAP is written only when the combo shows text: the placeholder becomes empty,
            // any other text, typed or selected, is stored as it is. Empty text leaves the model's
            // CAP unchanged, which is why the town-search handler empties the model's CAP when a
            // new town is chosen.
            if (!string.IsNullOrEmpty(this.tbLresccap.Text))
            {
                if ((string)this.tbLresccap.SelectedItem != "- SELEZIONA -")
                {
                    this.certificato.Lavoratore.ResidenzaLavoratore.CAP = this.tbLresccap.Text;
                }
                else
                {
                    this.certificato.Lavoratore.ResidenzaLavoratore.CAP = String.Empty;
                }
            }

            #endregion ----------verifica sulla residenza----------

            #region ----------verifica sulla dimora----------

            // Same rules as residence: Italia sets "ITALIA", Estero with an index above 0 writes
            // the nation code and takes the typed town as ComuneEstero.
            if (rbDimoraPossessoSi.Checked)
            {
                this.certificato.Lavoratore.DomicilioLavoratore.DatiComunali.Nazione = "ITALIA";
            }
            else if (rbDimoraPossessoNo.Checked && cmbVigNazioneDimora.SelectedIndex > 0)
            {
                this.certificato.Lavoratore.DomicilioLavoratore.DatiComunali.Nazione = 
                    this.cmbVigNazioneDimora.SelectedValue.ToString();
                this.certificato.Lavoratore.DomicilioLavoratore.DatiComunali.ComuneEstero = 
                    this.tbLComuneDimora.Text;
            }

            if (cbLASLdimora.SelectedItem?.ToString() != "- SELEZIONA -")
            {
                this.certificato.Lavoratore.DomicilioLavoratore.ASL = this.cbLASLdimora.SelectedItem?.ToString();
            }
            else
            {
                this.certificato.Lavoratore.DomicilioLavoratore.ASL = String.Empty;
            }

            // Numbers are stored only when typed; an empty box leaves the stored number and prefix
            // unchanged. A "+" is removed from the prefix, so "+39" is stored as "39" and "0039"
            // stays "0039".
            if (!String.IsNullOrEmpty(this.textBox3.Text))
            {
                this.certificato.Lavoratore.DomicilioLavoratore.RecapitoTelefonico.Cellulare.Numero = this.textBox3.Text;
                this.certificato.Lavoratore.DomicilioLavoratore.RecapitoTelefonico.Cellulare.PrefissoInternazionale = 
                    this.textBox4.Text.Replace("+", String.Empty);
            }

            if (!String.IsNullOrEmpty(this.textBox2.Text))
            {
                this.certificato.Lavoratore.DomicilioLavoratore.RecapitoTelefonico.Telefono.Numero = this.textBox2.Text;
                this.certificato.Lavoratore.DomicilioLavoratore.RecapitoTelefonico.Telefono.PrefissoInternazionale = 
                    this.textBox1.Text.Replace("+", String.Empty);
            }

            this.certificato.Lavoratore.DomicilioLavoratore.Indirizzo = this.tbIndirizzoDimora.Text;
            this.certificato.Lavoratore.DomicilioLavoratore.Civico = this.tbLresccivico.Text;
            // As for residence, empty combo text keeps the model's CAP and the placeholder stores
            // an empty one.
            if (!String.IsNullOrEmpty(this.cmbDimoraCAP.Text))
            {
                if ((string)this.cmbDimoraCAP.SelectedItem != "- SELEZIONA -")
                {
                    this.certificato.Lavoratore.DomicilioLavoratore.CAP = this.cmbDimoraCAP.Text;
                }
                else
                {
                    this.certificato.Lavoratore.DomicilioLavoratore.CAP = String.Empty;
                }
            }

            #endregion ----------verifica sulla dimora----------

            #region ----------veririfica sulla dimora che cure le viene prestata----------

            // radioButton2 (Italia) sets "ITALIA"; radioButton1 (Estero) with a nation index above
            // 0 writes the nation code and the typed town as ComuneEstero.
            if (radioButton2.Checked)
            {
                this.certificato.Lavoratore.DomicilioCureLavoratore.DatiComunali.Nazione = "ITALIA";
            }
            else if (radioButton1.Checked && cmbVigNazioneDimCure.SelectedIndex > 0)
            {
                this.certificato.Lavoratore.DomicilioCureLavoratore.DatiComunali.Nazione = 
                    this.cmbVigNazioneDimCure.SelectedValue.ToString();
                this.certificato.Lavoratore.DomicilioCureLavoratore.DatiComunali.ComuneEstero = 
                    this.tbDimPressoCitta.Text;
            }

            if (cmbAslDomCureLav.SelectedItem?.ToString() != "- SELEZIONA -")
            {
                this.certificato.Lavoratore.DomicilioCureLavoratore.ASL = this.cmbAslDomCureLav.SelectedItem?.ToString();
            }
            else
            {
                this.certificato.Lavoratore.DomicilioCureLavoratore.ASL = String.Empty;
            }

            this.certificato.Lavoratore.DomicilioCureLavoratore.Indirizzo = tbDimPressoIndirizzo.Text;
            this.certificato.Lavoratore.DomicilioCureLavoratore.Civico = tbDimPressoCivico.Text;
            // The care CAP follows the same rule: empty text keeps the stored CAP, the placeholder
            // stores an empty one.
            if (!string.IsNullOrEmpty(this.tbDimPressoCAP.Text))
            {
                if ((string)this.tbDimPressoCAP.SelectedItem != "- SELEZIONA -")
                {
                    this.certificato.Lavoratore.DomicilioCureLavoratore.CAP = this.tbDimPressoCAP.Text;
                }
                else
                {
                    this.certificato.Lavoratore.DomicilioCureLavoratore.CAP = String.Empty;
                }
            }

            this.certificato.Lavoratore.DomicilioCureLavoratore.Presso = this.tbDimPresso.Text;
            #endregion ----------veririfica sulla dimora che cure le viene prestata----------

            this.certificato.Medico.Cognome = this.tbCertCognome.Text;
            this.certificato.Medico.Nome = this.tbCertNome.Text;
            this.certificato.Medico.CodiceFiscale = this.tbCertCodFisc.Text;

            if (boCheckMandatory)
            {
                return this.CheckMandatory();
            }


            return true;
        }

        
        #region ----------Metodi eventi cmb menu a tendina------
        /// <summary>
        /// Switches the domicile to abroad: the town search is disabled and the town becomes typed,
        /// the CAP and ASL combos are locked on the placeholder so Save stores them empty, the
        /// ISTAT box is cleared and the nation combo appears with focus.
        /// </summary>
        private void rbDimoraPossessoNo_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rbDimoraPossessoNo.Checked)
            {
                this.button3.Enabled = false;
                this.tbLComuneDimora.Text = "";
                this.tbLComuneDimora.ReadOnly = false;
                this.tbLComuneDimora.BackColor = Color.Aquamarine;
                // The combo is enabled before it is reset and disabled again afterwards, so it
                // ends locked and showing the placeholder.
                this.cmbDimoraCAP.Enabled = true;
                this.cmbDimoraCAP.Items.Clear();
                this.cmbDimoraCAP.Items.Add("- SELEZIONA -");
                this.cmbDimoraCAP.SelectedIndex = 0;
                this.cmbDimoraCAP.Enabled = false;
                this.cbLASLdimora.Items.Clear();
                this.cbLASLdimora.Items.Add("- SELEZIONA -");
                this.cbLASLdimora.SelectedIndex = 0;
                this.cbLASLdimora.Enabled = false;
                this.cbLASLdimora.BackColor = SystemColors.Window;
                this.tbLComuneDimoraIstat.Text = string.Empty;
                this.cmbVigNazioneDimora.Visible = true;
                this.cmbVigNazioneDimora.BackColor = Color.Aquamarine;
                this.cmbVigNazioneDimora.Focus();
                this.tbIndirizzoDimora.BackColor = SystemColors.Window;
                this.tbLresccivico.BackColor = SystemColors.Window;
                this.cmbDimoraCAP.BackColor = SystemColors.Window;
            }
        }

        /// <summary>
        /// Switches the domicile to Italy and sets the model's nation to "ITALIA" at once, without
        /// waiting for Save. Town, CAP, ASL and ISTAT are cleared and the nation combo hidden; CAP
        /// and ASL stay disabled until button3 picks a town and fills them.
        /// </summary>
        private void rbDimoraPossessoSi_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rbDimoraPossessoSi.Checked)
            {
                this.button3.Enabled = true;
                this.certificato.Lavoratore.DomicilioLavoratore.DatiComunali.Nazione = "ITALIA";
                this.tbLComuneDimora.Text = "";
                this.tbLComuneDimora.ReadOnly = true;
                this.cmbDimoraCAP.Enabled = true;
                this.cmbDimoraCAP.Items.Clear();
                this.cmbDimoraCAP.Text = "";
                this.cmbDimoraCAP.Enabled = false;
                this.cbLASLdimora.Enabled = true;
                this.cbLASLdimora.Items.Clear();
                this.cbLASLdimora.Text = "";
                this.cbLASLdimora.Enabled = false;
                this.cbLASLdimora.BackColor = Color.Aquamarine;
                this.tbLComuneDimoraIstat.Text = "";
                this.cmbVigNazioneDimora.Visible = false;
                this.tbLComuneDimora.BackColor = Color.Aquamarine;
                this.tbIndirizzoDimora.BackColor = Color.Aquamarine;
                this.tbLresccivico.BackColor = Color.Aquamarine;
                this.cmbDimoraCAP.BackColor = Color.Aquamarine;
            }
        }

        /// <summary>
        /// Opens the town search for the birth place; on OK the town name, ISTAT code and province
        /// go straight into the model, and the name and code are shown in their boxes. Cancel
        /// changes nothing, and the using block disposes the dialog either way.
        /// </summary>
        private void button5_Click(object sender, System.EventArgs e)
        {
            Eu.Dedalus.MilleCommons.Beans.Comune comune = null;
            using (frmRicercaComune m = new frmRicercaComune(this.millebridgeLogic))
            {
                if (m.ShowDialog() == DialogResult.OK)
                {
                    comune = m.Comune;                    
                    this.tbLComuneEstero.Text = comune.Nome;
                    this.certificato.Lavoratore.Anagrafica.DatiComunali.NomeComune = comune.Nome;
                    this.certificato.Lavoratore.Anagrafica.DatiComunali.CodiceISTAT = comune.CodiceIstat;
                    this.certificato.Lavoratore.Anagrafica.DatiComunali.SiglaProvincia = comune.Provincia;
                    tbLComuneIstat.Text = comune.CodiceIstat;
                }
            }
        }

        /// <summary>
        /// Picks the domicile town: the name is shown in the read-only box, which is briefly made
        /// writable to set it. The ISTAT code goes into the model and the model's CAP is emptied,
        /// so a CAP of the previous town cannot survive a Save when no new CAP is chosen.
        /// </summary>
        private void button3_Click(object sender, System.EventArgs e)
        {
            Eu.Dedalus.MilleCommons.Beans.Comune comune = null;
            using (frmRicercaComune m = new frmRicercaComune(this.millebridgeLogic))
            {
                if (m.ShowDialog() == DialogResult.OK)
                {
                    comune = m.Comune;
                    this.tbLComuneDimora.ReadOnly = false;
                    this.tbLComuneDimora.Text = comune.Nome;
                    this.tbLComuneDimora.ReadOnly = true;                    
                    this.certificato.Lavoratore.DomicilioLavoratore.DatiComunali.CodiceISTAT = comune.CodiceIstat;
                    this.certificato.Lavoratore.DomicilioLavoratore.CAP = string.Empty;
                    this.tbLComuneDimoraIstat.Text = comune.CodiceIstat;

                    //Recupero i cap dal db
                    using (CapManager capManager = new CapManager(millebridgeLogic.Pars))
                    {
                        // CAP codes are looked up by the upper-cased town name. Exactly one CAP is
                        // selected at once; with two or more, or none, the combo is left enabled
                        // with empty text, so the user picks or types one.
                        List<Beans.Cap> cap = capManager.GetCapList(comune.Nome.ToUpper());
                        cmbDimoraCAP.Enabled = true;
                        cmbDimoraCAP.Items.Clear();
                        foreach (Beans.Cap c in cap)
                        {
                            cmbDimoraCAP.Items.Add(c.Id);
                        }
                        if (cap.Count == 1) //se è presente un solo cap lo seleziono altrimenti lascio la cella vuota
                        {
                            cmbDimoraCAP.SelectedIndex = 0;
                        }
                        else
                        {
                            cmbDimoraCAP.Text = "";
                        }
                    }

                    // The ASL combo is filled last from the same ISTAT code.
                    PopolaComboBoxASL(comune.CodiceIstat, this.cbLASLdimora);                  
                }
            }
        }

        /// <summary>
        /// Runs on every birth nation change, including the one fired while binding in the
        /// constructor, which the null check skips. For a nation other than "ITALIA" the search
        /// button is disabled, the place name becomes typed, the model's ISTAT code is cleared and
        /// the box shows "000000"; for "ITALIA" the search is enabled and the name box made
        /// read-only.
        /// </summary>
        private void cmbVigNazione_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Text typed into the combo that matches no nation leaves no selection, and changes
            // nothing, as in Save.
            if (this.certificato != null && cmbVigNazione.SelectedValue != null)
            {
                if (cmbVigNazione.SelectedValue.ToString() != "ITALIA")
                {
                    button5.Enabled = false;
                    tbLComuneEstero.ReadOnly = false;
                    tbLComuneEstero.Focus();
                    //Annullo i codici istat e i comuni precedentemente inseriti
                    certificato.Lavoratore.Anagrafica.DatiComunali.CodiceISTAT = string.Empty;
                    tbLComuneIstat.Text = "000000";
                }
                else
                {
                    button5.Enabled = true;
                    tbLComuneEstero.ReadOnly = true;
                    // A code that is already empty is set to empty again and its box cleared, so
                    // the "000000" shown for a foreign nation does not linger after switching back
                    // to Italy; a code already set is kept.
                    if (certificato.Lavoratore.Anagrafica.DatiComunali.CodiceISTAT == string.Empty)
                    {
                        certificato.Lavoratore.Anagrafica.DatiComunali.CodiceISTAT = "";
                        tbLComuneIstat.Text = "";
                    }
                }
                // Both nation branches end by emptying the stored town name and its box, so a town
                // chosen for one nation is never kept under another.
                this.certificato.Lavoratore.Anagrafica.DatiComunali.NomeComune = "";
                tbLComuneEstero.Text = "";
            }
        }

        private void cmbVigNazioneresid_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }

        private void cmbVigNazioneDimora_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }

        private void cmbVigNazioneDimCure_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }

        private void resideInGroupBox_Enter(object sender, System.EventArgs e)
        {
        }

        private void tbResCitta_TextChanged(object sender, System.EventArgs e)
        {
        }

        #endregion

        #region ----------INIZZIO CODICE RELATIVO AI TELEFONI E CELLULARI-------
        /// <summary>
        /// Se la stringa passata può essere convertita in un intero ritorna il valore TRUE, FALSE altrimenti.
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        private bool IsNumermic(string c)
        {
            // Tells whether int.Parse accepts the text. Only FormatException is caught: for a
            // one-character string, "7" gives true while "a" or "-" gives false.
            try
            {
                int.Parse(c);
                return true;
            }
            catch (FormatException)
            {
                return false;
            }
        }

        /// <summary>
        /// Evita l'inserimento di carattere che non siano numeri all'interno delle caselle di testo
        /// Ignora questo controllo se il tasto premuto è il "Backspace"
        /// </summary>
        /// <param name="c"></param>
        /// <param name="e"></param>
        private void numberCheck(object c, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Suppresses every key that is not a digit, except Backspace (character 8), by marking
            // the key press handled. Both sides of the single & are always evaluated, with the
            // same result as &&.
            if ((!IsNumermic(e.KeyChar.ToString())) & e.KeyChar != (Char)8)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Consente la visualizzazioni delle caselle di testo relative ai cellulari
        /// </summary>
        /// <param name="c"></param>
        /// <param name="e"></param>
        private void tbNumCellDenuncia_GotFocus(object c, System.EventArgs e)
        {
            // When focus enters the mobile box, a mobile number with no landline resets the
            // landline boxes to the window colour; otherwise all four phone boxes take aquamarine,
            // the colour given to fields checked by CheckMandatory such as surname and tax code.
            if (this.textBox3.Text.Length > 0 && this.textBox2.Text.Length == 0)
            {
                this.textBox2.BackColor = SystemColors.Window;
                this.textBox1.BackColor = SystemColors.Window;
            }
            else
            {
                this.textBox2.BackColor = Color.Aquamarine;
                this.textBox1.BackColor = Color.Aquamarine;
                this.textBox3.BackColor = Color.Aquamarine;
                this.textBox4.BackColor = Color.Aquamarine;
            }
        }

        /// <summary>
        /// Consente la visualizzazioni delle caselle di testo relative ai telefoni fissi
        /// </summary>
        /// <param name="c"></param>
        /// <param name="e"></param>
        private void tbTelDenuncia_GotFocus(object c, System.EventArgs e)
        {
            // Mirror of the mobile handler: a landline with no mobile number resets the mobile
            // boxes, otherwise all four phone boxes are highlighted.
            if (this.textBox3.Text.Length == 0 && this.textBox2.Text.Length > 0)
            {
                this.textBox3.BackColor = SystemColors.Window;
                this.textBox4.BackColor = SystemColors.Window;
            }
            else
            {
                this.textBox2.BackColor = Color.Aquamarine;
                this.textBox1.BackColor = Color.Aquamarine;
                this.textBox3.BackColor = Color.Aquamarine;
                this.textBox4.BackColor = Color.Aquamarine;
            }
        }
        #endregion 

        #region ------CODICE RELATIVO AD OPERAZIONI SU COMUNE E CAP---------
        /// <summary>
        /// Switches the residence to abroad, resetting its town, CAP, ASL and ISTAT controls as the
        /// domicile abroad handler does. Because CheckMandatory requires an Italian domicile for a
        /// foreign resident, the whole domicile group is highlighted and its Estero radio disabled,
        /// leaving Italia as the only choice.
        /// </summary>
        private void rbResPossessoNo_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rbResPossessoNo.Checked)
            {
                this.btnRicercaResComune.Enabled = false;
                this.tbResCitta.Text = "";
                this.tbResCitta.ReadOnly = false;
                this.tbLresccap.Enabled = true;
                this.tbLresccap.Items.Clear();
                this.tbLresccap.Items.Add("- SELEZIONA -");
                this.tbLresccap.SelectedIndex = 0;
                this.tbLresccap.Enabled = false;
                this.cbLASL.Items.Clear();
                this.cbLASL.Items.Add("- SELEZIONA -");
                this.cbLASL.SelectedIndex = 0;
                this.cbLASL.Enabled = false;
                this.cbLASL.BackColor = SystemColors.Window;
                this.tbResIstat.Text = "";
                this.cmbVigNazioneresid.Visible = true;
                this.cmbVigNazioneresid.Focus();
                this.rbDimoraPossessoSi.BackColor = Color.Aquamarine;
                this.rbDimoraPossessoNo.BackColor = Color.Aquamarine;
                this.rbDimoraPossessoNo.Enabled = false;
                this.cmbVigNazioneDimora.BackColor = Color.Aquamarine;
                this.tbLComuneDimora.BackColor = Color.Aquamarine;
                this.cmbDimoraCAP.BackColor = Color.Aquamarine;
                this.tbIndirizzoDimora.BackColor = Color.Aquamarine;
                this.tbLresccivico.BackColor = Color.Aquamarine;
                this.cbLASLdimora.BackColor = Color.Aquamarine;
            }
        }

        /// <summary>
        /// Switches the residence to Italy and writes "ITALIA" to the model at once. Town, CAP and
        /// ASL are cleared and stay disabled until btnRicercaResComune picks a town. The domicile
        /// Estero radio is enabled again, and the domicile highlights are reset only when no
        /// domicile radio is checked, since a chosen domicile keeps its own colours.
        /// </summary>
        private void rbResPossessoSi_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rbResPossessoSi.Checked)
            {
                this.btnRicercaResComune.Enabled = true;
                this.certificato.Lavoratore.ResidenzaLavoratore.DatiComunali.Nazione = "ITALIA";
                this.tbResCitta.Text = "";
                this.tbResCitta.ReadOnly = true;
                this.tbLresccap.Enabled = true;
                this.tbLresccap.Items.Clear();
                this.tbLresccap.Text = "";
                this.tbLresccap.Enabled = false;
                this.cbLASL.Enabled = true;
                this.cbLASL.Items.Clear();
                this.cbLASL.Text = "";
                this.cbLASL.Enabled = false;
                this.cbLASL.BackColor = Color.Aquamarine;
                this.tbResIstat.Text = "";
                this.cmbVigNazioneresid.Visible = false;
                this.rbDimoraPossessoNo.Enabled = true;
                if (!this.rbDimoraPossessoSi.Checked && !this.rbDimoraPossessoNo.Checked)
                {
                    this.rbDimoraPossessoSi.BackColor = SystemColors.Window;
                    this.rbDimoraPossessoNo.BackColor = SystemColors.Window;
                    this.cmbVigNazioneDimora.BackColor = SystemColors.Window;
                    this.tbLComuneDimora.BackColor = SystemColors.Window;
                    this.cmbDimoraCAP.BackColor = SystemColors.Window;
                    this.tbIndirizzoDimora.BackColor = SystemColors.Window;
                    this.tbLresccivico.BackColor = SystemColors.Window;
                    this.cbLASLdimora.BackColor = SystemColors.Window;
                }
            }
        }

        /// <summary>
        /// Picks the residence town in the same way as the domicile search: name shown, ISTAT code
        /// stored in the model, the model's CAP emptied, then the CAP list of the town and finally
        /// its ASL list.
        /// </summary>
        private void btnRicercaResComune_Click(object sender, System.EventArgs e)
        {
            Eu.Dedalus.MilleCommons.Beans.Comune comune = null;
            using (frmRicercaComune m = new frmRicercaComune(this.millebridgeLogic))
            {
                if (m.ShowDialog() == DialogResult.OK)
                {
                    comune = m.Comune;
                    this.tbResCitta.ReadOnly = false;
                    this.tbResCitta.Text = comune.Nome;
                    this.tbResCitta.ReadOnly = true;
                    this.certificato.Lavoratore.ResidenzaLavoratore.DatiComunali.CodiceISTAT = comune.CodiceIstat;
                    this.certificato.Lavoratore.ResidenzaLavoratore.CAP = string.Empty;
                    this.tbResIstat.Text = comune.CodiceIstat;

                    //Recupero i cap dal db
                    using (CapManager capManager = new CapManager(millebridgeLogic.Pars))
                    {
                        // One CAP is selected at once; with several or none the combo is left
                        // enabled and empty for the user.
                        List<Beans.Cap> cap = capManager.GetCapList(comune.Nome.ToUpper());
                        tbLresccap.Enabled = true;
                        tbLresccap.Items.Clear();
                        foreach (Beans.Cap c in cap)
                        {
                            tbLresccap.Items.Add(c.Id);
                        }
                        if (cap.Count == 1) //se è presente un solo cap lo seleziono altrimenti lascio la cella vuota
                        {
                            tbLresccap.SelectedIndex = 0;
                        }
                        else
                        {
                            tbLresccap.Text = "";
                        }
                    }

                    PopolaComboBoxASL(comune.CodiceIstat, this.cbLASL);
                }
            }
        }

        /// <summary>
        /// Fills an ASL combo for an ISTAT code. One ASL is selected and the combo locked, so the
        /// user cannot change it; with two or more the combo stays enabled with empty text, and
        /// with none it is enabled and empty. For example, a list of three names leaves the choice
        /// to the user, and Save stores whichever is selected.
        /// </summary>
        private void PopolaComboBoxASL(string codiceIstat, ComboBox comboAsl)
        {
            List<string> listaAsl = this._SqliteExtractor.GetAslFromIstat(codiceIstat);
            comboAsl.Enabled = true;
            comboAsl.Items.Clear();
            foreach (string asl in listaAsl)
            {
                comboAsl.Items.Add(asl);
            }
            if (listaAsl.Count == 1)
            {
                comboAsl.SelectedIndex = 0;
                comboAsl.Enabled = false;
            }
            else
            {
                comboAsl.Enabled = true;
                comboAsl.Text = "";
            }
        }
        #endregion

        #region ------ EVENTI RELATIVI A RADIOBUTTON SESSIONE RECAPITO SIA DURANTE LE CURE-----
        /// <summary>
        /// Picks the town of the address during care with the same steps as the residence search:
        /// name, ISTAT code in the model, an emptied model CAP, the CAP list and the ASL list.
        /// </summary>
        private void btnRicercaDimCureComune_Click(object sender, System.EventArgs e)
        {
            Eu.Dedalus.MilleCommons.Beans.Comune comune = null;
            using (frmRicercaComune m = new frmRicercaComune(this.millebridgeLogic))
            {
                if (m.ShowDialog() == DialogResult.OK)
                {
                    comune = m.Comune;
                    tbDimPressoCitta.ReadOnly = false;
                    tbDimPressoCitta.Text = comune.Nome;
                    tbDimPressoCitta.ReadOnly = true;                    
                    this.certificato.Lavoratore.DomicilioCureLavoratore.DatiComunali.CodiceISTAT = comune.CodiceIstat;
                    this.certificato.Lavoratore.DomicilioCureLavoratore.CAP = string.Empty;
                    tbDimPressoIstat.Text = comune.CodiceIstat;

                    //Recupero i cap dal db
                    using (CapManager capManager = new CapManager(millebridgeLogic.Pars))
                    {
                        List<Beans.Cap> cap = capManager.GetCapList(comune.Nome.ToUpper());
                        tbDimPressoCAP.Enabled = true;
                        tbDimPressoCAP.Items.Clear();
                        foreach (Beans.Cap c in cap)
                        {
                            tbDimPressoCAP.Items.Add(c.Id);
                        }
                        if (cap.Count == 1) //se è presente un solo cap lo seleziono altrimenti lascio la cella vuota
                        {
                            tbDimPressoCAP.SelectedIndex = 0;
                        }
                        else
                        {
                            tbDimPressoCAP.Text = "";
                        }
                    }
                    PopolaComboBoxASL(comune.CodiceIstat, this.cmbAslDomCureLav);                  
                }
            }
        }

        /// <summary>
        /// Switches the address during care to Italy, writing "ITALIA" to the model at once and
        /// clearing town, CAP, ASL and ISTAT; CAP and ASL stay disabled until
        /// btnRicercaDimCureComune picks a town.
        /// </summary>
        private void radioButton2_CheckedChanged(object sender, System.EventArgs e)
        {
            if (radioButton2.Checked)
            {
                this.btnRicercaDimCureComune.Enabled = true;
                this.certificato.Lavoratore.DomicilioCureLavoratore.DatiComunali.Nazione = "ITALIA";
                this.tbDimPressoCitta.Text = "";
                this.tbDimPressoCitta.ReadOnly = true;
                this.tbDimPressoCAP.Enabled = true;
                this.tbDimPressoCAP.Items.Clear();
                this.tbDimPressoCAP.Text = "";
                this.tbDimPressoCAP.Enabled = false;
                this.cmbAslDomCureLav.Enabled = true;
                this.cmbAslDomCureLav.Items.Clear();
                this.cmbAslDomCureLav.Text = "";
                this.cmbAslDomCureLav.Enabled = false;
                this.cmbAslDomCureLav.BackColor = Color.Aquamarine;
                this.tbDimPressoIstat.Text = "";
                this.cmbVigNazioneDimCure.Visible = false;
                this.tbDimPressoCitta.BackColor = Color.Aquamarine;
                this.tbDimPressoIndirizzo.BackColor = Color.Aquamarine;
                this.tbDimPressoCivico.BackColor = Color.Aquamarine;
                this.tbDimPressoCAP.BackColor = Color.Aquamarine;
            }
        }

        /// <summary>
        /// Switches the address during care to abroad: the town becomes typed, CAP and ASL are
        /// locked on the placeholder, the ISTAT box is cleared and the nation combo appears with
        /// focus. Address and civic number are first coloured aquamarine and then reset, so they
        /// end with the window colour while town and nation stay aquamarine.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, System.EventArgs e)
        {
            if (radioButton1.Checked)
            {
                this.btnRicercaDimCureComune.Enabled = false;
                this.tbDimPressoCitta.Text = string.Empty;
                this.tbDimPressoCitta.BackColor = Color.Aquamarine;
                this.tbDimPressoCitta.ReadOnly = false;
                this.tbDimPressoCAP.Enabled = true;
                this.tbDimPressoCAP.Items.Clear();
                this.tbDimPressoCAP.Items.Add("- SELEZIONA -");
                this.tbDimPressoCAP.SelectedIndex = 0;
                this.tbDimPressoCAP.Enabled = false;
                this.cmbAslDomCureLav.Items.Clear();
                this.cmbAslDomCureLav.Items.Add("- SELEZIONA -");
                this.cmbAslDomCureLav.SelectedIndex = 0;
                this.cmbAslDomCureLav.Enabled = false;
                this.cmbAslDomCureLav.BackColor = SystemColors.Window;
                this.tbDimPressoIstat.Text = "";
                this.tbDimPressoIndirizzo.BackColor = Color.Aquamarine;
                this.tbDimPressoCivico.BackColor = Color.Aquamarine;
                this.cmbVigNazioneDimCure.Visible = true;
                this.cmbVigNazioneDimCure.BackColor = Color.Aquamarine;
                this.cmbVigNazioneDimCure.Focus();
                this.tbDimPressoIndirizzo.BackColor = SystemColors.Window;
                this.tbDimPressoCivico.BackColor = SystemColors.Window;
                this.tbDimPressoCAP.BackColor = SystemColors.Window;
            }
        }
        #endregion        

        /// <summary>
        /// When disposing, the component container is released first, if one exists, and then the
        /// base control disposes the child controls.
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
        /// Builds and lays out every control and wires the event handlers. rbResPossessoSi is
        /// checked before its handler is attached, so the residence starts as Italy without running
        /// that handler. Both prefix boxes start with "0039", the sex combo holds "M" then "F",
        /// whose indexes SetCertificato and Save rely on, and the nation combos of domicile,
        /// residence and care start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label48 = new System.Windows.Forms.Label();
            this.cmbCittadinanza = new System.Windows.Forms.ComboBox();
            this.tbLPecLav = new System.Windows.Forms.TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.tbLMailLav = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.tbLComuneIstat = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.dtPkLNascitaData = new Inail.Controls.MyDateTimePicker();
            this.tbLComuneEstero = new System.Windows.Forms.TextBox();
            this.button5 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbVigNazione = new System.Windows.Forms.ComboBox();
            this.cmbLNascitaSesso = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tbLCodFisc = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbLNome = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbLCognome = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.dimoraInGroupBox = new System.Windows.Forms.GroupBox();
            this.cbLASLdimora = new System.Windows.Forms.ComboBox();
            this.label32 = new System.Windows.Forms.Label();
            this.tbLComuneDimoraIstat = new System.Windows.Forms.TextBox();
            this.cmbVigNazioneDimora = new System.Windows.Forms.ComboBox();
            this.cmbDimoraCAP = new System.Windows.Forms.ComboBox();
            this.tbLComuneDimora = new System.Windows.Forms.TextBox();
            this.button3 = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.tbLresccivico = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.tbIndirizzoDimora = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.rbDimoraPossessoNo = new System.Windows.Forms.RadioButton();
            this.rbDimoraPossessoSi = new System.Windows.Forms.RadioButton();
            this.tbIntestazione = new System.Windows.Forms.TextBox();
            this.medicoGroupBox = new System.Windows.Forms.GroupBox();
            this.tbCertCodFisc = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.tbCertNome = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.tbCertCognome = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.resideInGroupBox = new System.Windows.Forms.GroupBox();
            this.cbLASL = new System.Windows.Forms.ComboBox();
            this.label29 = new System.Windows.Forms.Label();
            this.tbResIstat = new System.Windows.Forms.TextBox();
            this.cmbVigNazioneresid = new System.Windows.Forms.ComboBox();
            this.tbLresccap = new System.Windows.Forms.ComboBox();
            this.tbResCitta = new System.Windows.Forms.TextBox();
            this.btnRicercaResComune = new System.Windows.Forms.Button();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.tbResCivico = new System.Windows.Forms.TextBox();
            this.tbResIndirizzo = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.rbResPossessoNo = new System.Windows.Forms.RadioButton();
            this.rbResPossessoSi = new System.Windows.Forms.RadioButton();
            this.telefonoGroupBox = new System.Windows.Forms.GroupBox();
            this.tbNotaTelefono = new System.Windows.Forms.TextBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.presso = new System.Windows.Forms.GroupBox();
            this.cmbAslDomCureLav = new System.Windows.Forms.ComboBox();
            this.tbDimPresso = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.tbDimPressoIstat = new System.Windows.Forms.TextBox();
            this.cmbVigNazioneDimCure = new System.Windows.Forms.ComboBox();
            this.tbDimPressoCAP = new System.Windows.Forms.ComboBox();
            this.tbDimPressoCitta = new System.Windows.Forms.TextBox();
            this.btnRicercaDimCureComune = new System.Windows.Forms.Button();
            this.label40 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.tbDimPressoCivico = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.tbDimPressoIndirizzo = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.label49 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.dimoraInGroupBox.SuspendLayout();
            this.medicoGroupBox.SuspendLayout();
            this.resideInGroupBox.SuspendLayout();
            this.telefonoGroupBox.SuspendLayout();
            this.presso.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label48);
            this.groupBox1.Controls.Add(this.cmbCittadinanza);
            this.groupBox1.Controls.Add(this.tbLPecLav);
            this.groupBox1.Controls.Add(this.label47);
            this.groupBox1.Controls.Add(this.tbLMailLav);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.tbLComuneIstat);
            this.groupBox1.Controls.Add(this.label33);
            this.groupBox1.Controls.Add(this.dtPkLNascitaData);
            this.groupBox1.Controls.Add(this.tbLComuneEstero);
            this.groupBox1.Controls.Add(this.button5);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cmbVigNazione);
            this.groupBox1.Controls.Add(this.cmbLNascitaSesso);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.tbLCodFisc);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.tbLNome);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.tbLCognome);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 20);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(735, 149);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Dati anagrafici del lavoratore";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.BackColor = System.Drawing.Color.Transparent;
            this.label48.Location = new System.Drawing.Point(6, 97);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(65, 13);
            this.label48.TabIndex = 43;
            this.label48.Text = "Cittadinanza";
            // 
            // cmbCittadinanza
            // 
            this.cmbCittadinanza.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.cmbCittadinanza.BackColor = System.Drawing.Color.Aquamarine;
            this.cmbCittadinanza.FormattingEnabled = true;
            this.cmbCittadinanza.Location = new System.Drawing.Point(88, 93);
            this.cmbCittadinanza.Name = "cmbCittadinanza";
            this.cmbCittadinanza.Size = new System.Drawing.Size(295, 21);
            this.cmbCittadinanza.TabIndex = 42;
            // 
            // tbLPecLav
            // 
            this.tbLPecLav.BackColor = System.Drawing.SystemColors.Window;
            this.tbLPecLav.Location = new System.Drawing.Point(427, 121);
            this.tbLPecLav.MaxLength = 30;
            this.tbLPecLav.Name = "tbLPecLav";
            this.tbLPecLav.Size = new System.Drawing.Size(293, 20);
            this.tbLPecLav.TabIndex = 41;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.BackColor = System.Drawing.Color.Transparent;
            this.label47.Location = new System.Drawing.Point(393, 125);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(28, 13);
            this.label47.TabIndex = 40;
            this.label47.Text = "PEC";
            // 
            // tbLMailLav
            // 
            this.tbLMailLav.BackColor = System.Drawing.SystemColors.Window;
            this.tbLMailLav.Location = new System.Drawing.Point(88, 119);
            this.tbLMailLav.MaxLength = 30;
            this.tbLMailLav.Name = "tbLMailLav";
            this.tbLMailLav.Size = new System.Drawing.Size(295, 20);
            this.tbLMailLav.TabIndex = 39;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Location = new System.Drawing.Point(6, 125);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(32, 13);
            this.label15.TabIndex = 38;
            this.label15.Text = "Email";
            // 
            // tbLComuneIstat
            // 
            this.tbLComuneIstat.Location = new System.Drawing.Point(671, 68);
            this.tbLComuneIstat.Name = "tbLComuneIstat";
            this.tbLComuneIstat.ReadOnly = true;
            this.tbLComuneIstat.Size = new System.Drawing.Size(48, 20);
            this.tbLComuneIstat.TabIndex = 37;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.BackColor = System.Drawing.Color.Transparent;
            this.label33.Location = new System.Drawing.Point(600, 70);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(63, 13);
            this.label33.TabIndex = 36;
            this.label33.Text = "Codice ISTAT";
            // 
            // dtPkLNascitaData
            // 
            this.dtPkLNascitaData.BackColor = System.Drawing.Color.Aquamarine;
            this.dtPkLNascitaData.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtPkLNascitaData.Location = new System.Drawing.Point(370, 42);
            this.dtPkLNascitaData.Name = "dtPkLNascitaData";
            this.dtPkLNascitaData.Size = new System.Drawing.Size(93, 20);
            this.dtPkLNascitaData.TabIndex = 17;
            // 
            // tbLComuneEstero
            // 
            this.tbLComuneEstero.BackColor = System.Drawing.Color.Aquamarine;
            this.tbLComuneEstero.Location = new System.Drawing.Point(389, 68);
            this.tbLComuneEstero.Name = "tbLComuneEstero";
            this.tbLComuneEstero.ReadOnly = true;
            this.tbLComuneEstero.Size = new System.Drawing.Size(205, 20);
            this.tbLComuneEstero.TabIndex = 16;
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(294, 66);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(89, 23);
            this.button5.TabIndex = 15;
            this.button5.Text = "Cerca comune";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(6, 70);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Nato in";
            // 
            // cmbVigNazione
            // 
            this.cmbVigNazione.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.cmbVigNazione.BackColor = System.Drawing.Color.Aquamarine;
            this.cmbVigNazione.FormattingEnabled = true;
            this.cmbVigNazione.Location = new System.Drawing.Point(88, 67);
            this.cmbVigNazione.Name = "cmbVigNazione";
            this.cmbVigNazione.Size = new System.Drawing.Size(200, 21);
            this.cmbVigNazione.TabIndex = 10;
            this.cmbVigNazione.SelectedIndexChanged += new System.EventHandler(this.cmbVigNazione_SelectedIndexChanged);
            // 
            // cmbLNascitaSesso
            // 
            this.cmbLNascitaSesso.BackColor = System.Drawing.Color.Aquamarine;
            this.cmbLNascitaSesso.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLNascitaSesso.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbLNascitaSesso.FormattingEnabled = true;
            this.cmbLNascitaSesso.Items.AddRange(new object[] {
            "M",
            "F"});
            this.cmbLNascitaSesso.Location = new System.Drawing.Point(598, 41);
            this.cmbLNascitaSesso.Name = "cmbLNascitaSesso";
            this.cmbLNascitaSesso.Size = new System.Drawing.Size(121, 21);
            this.cmbLNascitaSesso.TabIndex = 9;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(548, 46);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(36, 13);
            this.label7.TabIndex = 8;
            this.label7.Text = "Sesso";
            // 
            // tbLCodFisc
            // 
            this.tbLCodFisc.BackColor = System.Drawing.Color.Aquamarine;
            this.tbLCodFisc.Location = new System.Drawing.Point(88, 42);
            this.tbLCodFisc.Name = "tbLCodFisc";
            this.tbLCodFisc.Size = new System.Drawing.Size(158, 20);
            this.tbLCodFisc.TabIndex = 7;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(6, 46);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(76, 13);
            this.label6.TabIndex = 6;
            this.label6.Text = "Codice fiscale";
            // 
            // tbLNome
            // 
            this.tbLNome.BackColor = System.Drawing.Color.Aquamarine;
            this.tbLNome.Location = new System.Drawing.Point(448, 17);
            this.tbLNome.MaxLength = 30;
            this.tbLNome.Name = "tbLNome";
            this.tbLNome.Size = new System.Drawing.Size(271, 20);
            this.tbLNome.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(405, 20);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Nome";
            // 
            // tbLCognome
            // 
            this.tbLCognome.BackColor = System.Drawing.Color.Aquamarine;
            this.tbLCognome.Location = new System.Drawing.Point(88, 17);
            this.tbLCognome.MaxLength = 30;
            this.tbLCognome.Name = "tbLCognome";
            this.tbLCognome.Size = new System.Drawing.Size(295, 20);
            this.tbLCognome.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(6, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Cognome";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(265, 46);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "Data di nascita";
            // 
            // dimoraInGroupBox
            // 
            this.dimoraInGroupBox.Controls.Add(this.cbLASLdimora);
            this.dimoraInGroupBox.Controls.Add(this.label32);
            this.dimoraInGroupBox.Controls.Add(this.tbLComuneDimoraIstat);
            this.dimoraInGroupBox.Controls.Add(this.cmbVigNazioneDimora);
            this.dimoraInGroupBox.Controls.Add(this.cmbDimoraCAP);
            this.dimoraInGroupBox.Controls.Add(this.tbLComuneDimora);
            this.dimoraInGroupBox.Controls.Add(this.button3);
            this.dimoraInGroupBox.Controls.Add(this.label14);
            this.dimoraInGroupBox.Controls.Add(this.label17);
            this.dimoraInGroupBox.Controls.Add(this.label18);
            this.dimoraInGroupBox.Controls.Add(this.label22);
            this.dimoraInGroupBox.Controls.Add(this.tbLresccivico);
            this.dimoraInGroupBox.Controls.Add(this.label21);
            this.dimoraInGroupBox.Controls.Add(this.tbIndirizzoDimora);
            this.dimoraInGroupBox.Controls.Add(this.label23);
            this.dimoraInGroupBox.Controls.Add(this.rbDimoraPossessoNo);
            this.dimoraInGroupBox.Controls.Add(this.rbDimoraPossessoSi);
            this.dimoraInGroupBox.Location = new System.Drawing.Point(0, 293);
            this.dimoraInGroupBox.Name = "dimoraInGroupBox";
            this.dimoraInGroupBox.Size = new System.Drawing.Size(735, 116);
            this.dimoraInGroupBox.TabIndex = 2;
            this.dimoraInGroupBox.TabStop = false;
            this.dimoraInGroupBox.Text = "Domicilio";
            // 
            // cbLASLdimora
            // 
            this.cbLASLdimora.BackColor = System.Drawing.SystemColors.Control;
            this.cbLASLdimora.Enabled = false;
            this.cbLASLdimora.FormattingEnabled = true;
            this.cbLASLdimora.Location = new System.Drawing.Point(624, 25);
            this.cbLASLdimora.Name = "cbLASLdimora";
            this.cbLASLdimora.Size = new System.Drawing.Size(95, 21);
            this.cbLASLdimora.TabIndex = 37;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.BackColor = System.Drawing.Color.Transparent;
            this.label32.Location = new System.Drawing.Point(557, 60);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(63, 13);
            this.label32.TabIndex = 35;
            this.label32.Text = "Codice ISTAT";
            // 
            // tbLComuneDimoraIstat
            // 
            this.tbLComuneDimoraIstat.BackColor = System.Drawing.SystemColors.Control;
            this.tbLComuneDimoraIstat.Location = new System.Drawing.Point(624, 56);
            this.tbLComuneDimoraIstat.Name = "tbLComuneDimoraIstat";
            this.tbLComuneDimoraIstat.ReadOnly = true;
            this.tbLComuneDimoraIstat.Size = new System.Drawing.Size(95, 20);
            this.tbLComuneDimoraIstat.TabIndex = 34;
            // 
            // cmbVigNazioneDimora
            // 
            this.cmbVigNazioneDimora.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.cmbVigNazioneDimora.BackColor = System.Drawing.SystemColors.Window;
            this.cmbVigNazioneDimora.FormattingEnabled = true;
            this.cmbVigNazioneDimora.Location = new System.Drawing.Point(203, 25);
            this.cmbVigNazioneDimora.Name = "cmbVigNazioneDimora";
            this.cmbVigNazioneDimora.Size = new System.Drawing.Size(337, 21);
            this.cmbVigNazioneDimora.TabIndex = 33;
            this.cmbVigNazioneDimora.Visible = false;
            this.cmbVigNazioneDimora.SelectedIndexChanged += new System.EventHandler(this.cmbVigNazioneDimora_SelectedIndexChanged);
            // 
            // cmbDimoraCAP
            // 
            this.cmbDimoraCAP.BackColor = System.Drawing.SystemColors.Window;
            this.cmbDimoraCAP.Enabled = false;
            this.cmbDimoraCAP.FormattingEnabled = true;
            this.cmbDimoraCAP.Location = new System.Drawing.Point(445, 55);
            this.cmbDimoraCAP.Name = "cmbDimoraCAP";
            this.cmbDimoraCAP.Size = new System.Drawing.Size(95, 21);
            this.cmbDimoraCAP.TabIndex = 31;
            // 
            // tbLComuneDimora
            // 
            this.tbLComuneDimora.BackColor = System.Drawing.SystemColors.Window;
            this.tbLComuneDimora.Location = new System.Drawing.Point(173, 56);
            this.tbLComuneDimora.Name = "tbLComuneDimora";
            this.tbLComuneDimora.ReadOnly = true;
            this.tbLComuneDimora.Size = new System.Drawing.Size(207, 20);
            this.tbLComuneDimora.TabIndex = 30;
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(9, 53);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(89, 23);
            this.button3.TabIndex = 17;
            this.button3.Text = "Cerca comune";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Location = new System.Drawing.Point(6, 25);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(52, 13);
            this.label14.TabIndex = 29;
            this.label14.Text = "Nazione";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Location = new System.Drawing.Point(557, 30);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(27, 13);
            this.label17.TabIndex = 20;
            this.label17.Text = "ASL";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Location = new System.Drawing.Point(393, 59);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(37, 13);
            this.label18.TabIndex = 18;
            this.label18.Text = "CAP";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.BackColor = System.Drawing.Color.Transparent;
            this.label22.Location = new System.Drawing.Point(106, 60);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(46, 13);
            this.label22.TabIndex = 16;
            this.label22.Text = "Comune";
            // 
            // tbLresccivico
            // 
            this.tbLresccivico.BackColor = System.Drawing.SystemColors.Window;
            this.tbLresccivico.Location = new System.Drawing.Point(624, 86);
            this.tbLresccivico.Name = "tbLresccivico";
            this.tbLresccivico.Size = new System.Drawing.Size(95, 20);
            this.tbLresccivico.TabIndex = 5;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.Location = new System.Drawing.Point(556, 90);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(51, 13);
            this.label21.TabIndex = 4;
            this.label21.Text = "N. civico";
            // 
            // tbIndirizzoDimora
            // 
            this.tbIndirizzoDimora.BackColor = System.Drawing.SystemColors.Window;
            this.tbIndirizzoDimora.Location = new System.Drawing.Point(59, 86);
            this.tbIndirizzoDimora.MaxLength = 50;
            this.tbIndirizzoDimora.Multiline = true;
            this.tbIndirizzoDimora.Name = "tbIndirizzoDimora";
            this.tbIndirizzoDimora.Size = new System.Drawing.Size(481, 20);
            this.tbIndirizzoDimora.TabIndex = 3;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.BackColor = System.Drawing.Color.Transparent;
            this.label23.Location = new System.Drawing.Point(8, 90);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(45, 13);
            this.label23.TabIndex = 2;
            this.label23.Text = "Indirizzo";
            // 
            // rbDimoraPossessoNo
            // 
            this.rbDimoraPossessoNo.AutoSize = true;
            this.rbDimoraPossessoNo.BackColor = System.Drawing.Color.Transparent;
            this.rbDimoraPossessoNo.Location = new System.Drawing.Point(129, 23);
            this.rbDimoraPossessoNo.Name = "rbDimoraPossessoNo";
            this.rbDimoraPossessoNo.Size = new System.Drawing.Size(55, 17);
            this.rbDimoraPossessoNo.TabIndex = 1;
            this.rbDimoraPossessoNo.Text = "Estero";
            this.rbDimoraPossessoNo.UseVisualStyleBackColor = false;
            this.rbDimoraPossessoNo.CheckedChanged += new System.EventHandler(this.rbDimoraPossessoNo_CheckedChanged);
            // 
            // rbDimoraPossessoSi
            // 
            this.rbDimoraPossessoSi.AutoSize = true;
            this.rbDimoraPossessoSi.BackColor = System.Drawing.Color.Transparent;
            this.rbDimoraPossessoSi.Location = new System.Drawing.Point(68, 23);
            this.rbDimoraPossessoSi.Name = "rbDimoraPossessoSi";
            this.rbDimoraPossessoSi.Size = new System.Drawing.Size(47, 17);
            this.rbDimoraPossessoSi.TabIndex = 0;
            this.rbDimoraPossessoSi.Text = "Italia";
            this.rbDimoraPossessoSi.UseVisualStyleBackColor = false;
            this.rbDimoraPossessoSi.CheckedChanged += new System.EventHandler(this.rbDimoraPossessoSi_CheckedChanged);
            // 
            // tbIntestazione
            // 
            this.tbIntestazione.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.tbIntestazione.Dock = System.Windows.Forms.DockStyle.Top;
            this.tbIntestazione.Location = new System.Drawing.Point(0, 0);
            this.tbIntestazione.Name = "tbIntestazione";
            this.tbIntestazione.ReadOnly = true;
            this.tbIntestazione.Size = new System.Drawing.Size(735, 20);
            this.tbIntestazione.TabIndex = 1;
            this.tbIntestazione.Text = "Dati del lavoratore e del medico";
            this.tbIntestazione.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // medicoGroupBox
            // 
            this.medicoGroupBox.Controls.Add(this.tbCertCodFisc);
            this.medicoGroupBox.Controls.Add(this.label25);
            this.medicoGroupBox.Controls.Add(this.tbCertNome);
            this.medicoGroupBox.Controls.Add(this.label26);
            this.medicoGroupBox.Controls.Add(this.tbCertCognome);
            this.medicoGroupBox.Controls.Add(this.label27);
            this.medicoGroupBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.medicoGroupBox.Location = new System.Drawing.Point(0, 651);
            this.medicoGroupBox.Name = "medicoGroupBox";
            this.medicoGroupBox.Size = new System.Drawing.Size(735, 77);
            this.medicoGroupBox.TabIndex = 4;
            this.medicoGroupBox.TabStop = false;
            this.medicoGroupBox.Text = "Medico certificatore";
            // 
            // tbCertCodFisc
            // 
            this.tbCertCodFisc.BackColor = System.Drawing.Color.Aquamarine;
            this.tbCertCodFisc.Location = new System.Drawing.Point(87, 45);
            this.tbCertCodFisc.Name = "tbCertCodFisc";
            this.tbCertCodFisc.Size = new System.Drawing.Size(158, 20);
            this.tbCertCodFisc.TabIndex = 13;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.BackColor = System.Drawing.Color.Transparent;
            this.label25.Location = new System.Drawing.Point(5, 49);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(76, 13);
            this.label25.TabIndex = 12;
            this.label25.Text = "Codice fiscale";
            // 
            // tbCertNome
            // 
            this.tbCertNome.BackColor = System.Drawing.Color.Aquamarine;
            this.tbCertNome.Location = new System.Drawing.Point(351, 19);
            this.tbCertNome.MaxLength = 30;
            this.tbCertNome.Name = "tbCertNome";
            this.tbCertNome.Size = new System.Drawing.Size(201, 20);
            this.tbCertNome.TabIndex = 11;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.BackColor = System.Drawing.Color.Transparent;
            this.label26.Location = new System.Drawing.Point(310, 23);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(35, 13);
            this.label26.TabIndex = 10;
            this.label26.Text = "Nome";
            // 
            // tbCertCognome
            // 
            this.tbCertCognome.BackColor = System.Drawing.Color.Aquamarine;
            this.tbCertCognome.Location = new System.Drawing.Point(87, 19);
            this.tbCertCognome.MaxLength = 30;
            this.tbCertCognome.Name = "tbCertCognome";
            this.tbCertCognome.Size = new System.Drawing.Size(201, 20);
            this.tbCertCognome.TabIndex = 9;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.BackColor = System.Drawing.Color.Transparent;
            this.label27.Location = new System.Drawing.Point(8, 23);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(52, 13);
            this.label27.TabIndex = 8;
            this.label27.Text = "Cognome";
            // 
            // resideInGroupBox
            // 
            this.resideInGroupBox.Controls.Add(this.cbLASL);
            this.resideInGroupBox.Controls.Add(this.label29);
            this.resideInGroupBox.Controls.Add(this.tbResIstat);
            this.resideInGroupBox.Controls.Add(this.cmbVigNazioneresid);
            this.resideInGroupBox.Controls.Add(this.tbLresccap);
            this.resideInGroupBox.Controls.Add(this.tbResCitta);
            this.resideInGroupBox.Controls.Add(this.btnRicercaResComune);
            this.resideInGroupBox.Controls.Add(this.label30);
            this.resideInGroupBox.Controls.Add(this.label31);
            this.resideInGroupBox.Controls.Add(this.label34);
            this.resideInGroupBox.Controls.Add(this.label35);
            this.resideInGroupBox.Controls.Add(this.tbResCivico);
            this.resideInGroupBox.Controls.Add(this.label49);
            this.resideInGroupBox.Controls.Add(this.tbResIndirizzo);
            this.resideInGroupBox.Controls.Add(this.label36);
            this.resideInGroupBox.Controls.Add(this.rbResPossessoNo);
            this.resideInGroupBox.Controls.Add(this.rbResPossessoSi);
            this.resideInGroupBox.Location = new System.Drawing.Point(0, 175);
            this.resideInGroupBox.Name = "resideInGroupBox";
            this.resideInGroupBox.Size = new System.Drawing.Size(735, 112);
            this.resideInGroupBox.TabIndex = 5;
            this.resideInGroupBox.TabStop = false;
            this.resideInGroupBox.Text = "Residenza";
            this.resideInGroupBox.Enter += new System.EventHandler(this.resideInGroupBox_Enter);
            // 
            // cbLASL
            // 
            this.cbLASL.BackColor = System.Drawing.Color.Aquamarine;
            this.cbLASL.Enabled = false;
            this.cbLASL.FormattingEnabled = true;
            this.cbLASL.Location = new System.Drawing.Point(624, 24);
            this.cbLASL.Name = "cbLASL";
            this.cbLASL.Size = new System.Drawing.Size(95, 21);
            this.cbLASL.TabIndex = 36;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(557, 59);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(63, 13);
            this.label29.TabIndex = 35;
            this.label29.Text = "Codice ISTAT";
            // 
            // tbResIstat
            // 
            this.tbResIstat.Location = new System.Drawing.Point(624, 55);
            this.tbResIstat.Name = "tbResIstat";
            this.tbResIstat.ReadOnly = true;
            this.tbResIstat.Size = new System.Drawing.Size(95, 20);
            this.tbResIstat.TabIndex = 34;
            // 
            // cmbVigNazioneresid
            // 
            this.cmbVigNazioneresid.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.cmbVigNazioneresid.BackColor = System.Drawing.Color.Aquamarine;
            this.cmbVigNazioneresid.FormattingEnabled = true;
            this.cmbVigNazioneresid.Location = new System.Drawing.Point(203, 24);
            this.cmbVigNazioneresid.Name = "cmbVigNazioneresid";
            this.cmbVigNazioneresid.Size = new System.Drawing.Size(337, 21);
            this.cmbVigNazioneresid.TabIndex = 33;
            this.cmbVigNazioneresid.Visible = false;
            this.cmbVigNazioneresid.SelectedIndexChanged += new System.EventHandler(this.cmbVigNazioneresid_SelectedIndexChanged);
            // 
            // tbLresccap
            // 
            this.tbLresccap.BackColor = System.Drawing.Color.Aquamarine;
            this.tbLresccap.Enabled = false;
            this.tbLresccap.FormattingEnabled = true;
            this.tbLresccap.Location = new System.Drawing.Point(445, 54);
            this.tbLresccap.Name = "tbLresccap";
            this.tbLresccap.Size = new System.Drawing.Size(95, 21);
            this.tbLresccap.TabIndex = 31;
            // 
            // tbResCitta
            // 
            this.tbResCitta.BackColor = System.Drawing.Color.Aquamarine;
            this.tbResCitta.Location = new System.Drawing.Point(173, 55);
            this.tbResCitta.Name = "tbResCitta";
            this.tbResCitta.ReadOnly = true;
            this.tbResCitta.Size = new System.Drawing.Size(207, 20);
            this.tbResCitta.TabIndex = 30;
            this.tbResCitta.TextChanged += new System.EventHandler(this.tbResCitta_TextChanged);
            // 
            // btnRicercaResComune
            // 
            this.btnRicercaResComune.Location = new System.Drawing.Point(9, 52);
            this.btnRicercaResComune.Name = "btnRicercaResComune";
            this.btnRicercaResComune.Size = new System.Drawing.Size(89, 23);
            this.btnRicercaResComune.TabIndex = 17;
            this.btnRicercaResComune.Text = "Cerca comune";
            this.btnRicercaResComune.UseVisualStyleBackColor = true;
            this.btnRicercaResComune.Click += new System.EventHandler(this.btnRicercaResComune_Click);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.BackColor = System.Drawing.Color.Transparent;
            this.label30.Location = new System.Drawing.Point(6, 30);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(60, 13);
            this.label30.TabIndex = 29;
            this.label30.Text = "Nazione";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.BackColor = System.Drawing.Color.Transparent;
            this.label31.Location = new System.Drawing.Point(557, 29);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(27, 13);
            this.label31.TabIndex = 20;
            this.label31.Text = "ASL";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.BackColor = System.Drawing.Color.Transparent;
            this.label34.Location = new System.Drawing.Point(393, 58);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(37, 13);
            this.label34.TabIndex = 18;
            this.label34.Text = "CAP";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.BackColor = System.Drawing.Color.Transparent;
            this.label35.Location = new System.Drawing.Point(106, 59);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(46, 13);
            this.label35.TabIndex = 16;
            this.label35.Text = "Comune";
            // 
            // tbResCivico
            // 
            this.tbResCivico.BackColor = System.Drawing.Color.Aquamarine;
            this.tbResCivico.Location = new System.Drawing.Point(624, 85);
            this.tbResCivico.Name = "tbResCivico";
            this.tbResCivico.Size = new System.Drawing.Size(95, 20);
            this.tbResCivico.TabIndex = 5;
            // 
            // tbResIndirizzo
            // 
            this.tbResIndirizzo.BackColor = System.Drawing.Color.Aquamarine;
            this.tbResIndirizzo.Location = new System.Drawing.Point(59, 85);
            this.tbResIndirizzo.MaxLength = 50;
            this.tbResIndirizzo.Multiline = true;
            this.tbResIndirizzo.Name = "tbResIndirizzo";
            this.tbResIndirizzo.Size = new System.Drawing.Size(481, 20);
            this.tbResIndirizzo.TabIndex = 3;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.BackColor = System.Drawing.Color.Transparent;
            this.label36.Location = new System.Drawing.Point(8, 89);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(45, 13);
            this.label36.TabIndex = 2;
            this.label36.Text = "Indirizzo";
            // 
            // rbResPossessoNo
            // 
            this.rbResPossessoNo.AutoSize = true;
            this.rbResPossessoNo.BackColor = System.Drawing.Color.Aquamarine;
            this.rbResPossessoNo.Location = new System.Drawing.Point(129, 28);
            this.rbResPossessoNo.Name = "rbResPossessoNo";
            this.rbResPossessoNo.Size = new System.Drawing.Size(55, 17);
            this.rbResPossessoNo.TabIndex = 1;
            this.rbResPossessoNo.TabStop = true;
            this.rbResPossessoNo.Text = "Estero";
            this.rbResPossessoNo.UseVisualStyleBackColor = false;
            this.rbResPossessoNo.CheckedChanged += new System.EventHandler(this.rbResPossessoNo_CheckedChanged);
            // 
            // rbResPossessoSi
            // 
            this.rbResPossessoSi.AutoSize = true;
            this.rbResPossessoSi.BackColor = System.Drawing.Color.Aquamarine;
            this.rbResPossessoSi.Checked = true;
            this.rbResPossessoSi.Location = new System.Drawing.Point(68, 28);
            this.rbResPossessoSi.Name = "rbResPossessoSi";
            this.rbResPossessoSi.Size = new System.Drawing.Size(47, 17);
            this.rbResPossessoSi.TabIndex = 0;
            this.rbResPossessoSi.TabStop = true;
            this.rbResPossessoSi.Text = "Italia";
            this.rbResPossessoSi.UseVisualStyleBackColor = false;
            this.rbResPossessoSi.CheckedChanged += new System.EventHandler(this.rbResPossessoSi_CheckedChanged);
            // 
            // telefonoGroupBox
            // 
            this.telefonoGroupBox.Controls.Add(this.tbNotaTelefono);
            this.telefonoGroupBox.Controls.Add(this.textBox3);
            this.telefonoGroupBox.Controls.Add(this.textBox4);
            this.telefonoGroupBox.Controls.Add(this.label37);
            this.telefonoGroupBox.Controls.Add(this.textBox2);
            this.telefonoGroupBox.Controls.Add(this.textBox1);
            this.telefonoGroupBox.Controls.Add(this.label38);
            this.telefonoGroupBox.Location = new System.Drawing.Point(0, 578);
            this.telefonoGroupBox.Name = "telefonoGroupBox";
            this.telefonoGroupBox.Size = new System.Drawing.Size(735, 70);
            this.telefonoGroupBox.TabIndex = 6;
            this.telefonoGroupBox.TabStop = false;
            this.telefonoGroupBox.Text = "Recapiti telefonici";
            // 
            // tbNotaTelefono
            // 
            this.tbNotaTelefono.Location = new System.Drawing.Point(274, 19);
            this.tbNotaTelefono.Multiline = true;
            this.tbNotaTelefono.Name = "tbNotaTelefono";
            this.tbNotaTelefono.ReadOnly = true;
            this.tbNotaTelefono.Size = new System.Drawing.Size(415, 33);
            this.tbNotaTelefono.TabIndex = 40;
            this.tbNotaTelefono.Text = "Indicare il prefisso internazionale e il numero di telefono o di cellulare";
            // 
            // textBox3
            // 
            this.textBox3.BackColor = System.Drawing.SystemColors.Window;
            this.textBox3.Location = new System.Drawing.Point(133, 40);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(133, 20);
            this.textBox3.TabIndex = 38;
            // 
            // textBox4
            // 
            this.textBox4.BackColor = System.Drawing.SystemColors.Window;
            this.textBox4.Location = new System.Drawing.Point(59, 40);
            this.textBox4.MaxLength = 5;
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(70, 20);
            this.textBox4.TabIndex = 37;
            this.textBox4.Text = "0039";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.BackColor = System.Drawing.Color.Transparent;
            this.label37.Location = new System.Drawing.Point(6, 43);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(47, 13);
            this.label37.TabIndex = 36;
            this.label37.Text = "Cellulare";
            // 
            // textBox2
            // 
            this.textBox2.BackColor = System.Drawing.SystemColors.Window;
            this.textBox2.Location = new System.Drawing.Point(133, 14);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(133, 20);
            this.textBox2.TabIndex = 35;
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.SystemColors.Window;
            this.textBox1.Location = new System.Drawing.Point(59, 14);
            this.textBox1.MaxLength = 5;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(70, 20);
            this.textBox1.TabIndex = 34;
            this.textBox1.Text = "0039";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.BackColor = System.Drawing.Color.Transparent;
            this.label38.Location = new System.Drawing.Point(6, 17);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(49, 13);
            this.label38.TabIndex = 33;
            this.label38.Text = "Telefono";
            // 
            // presso
            // 
            this.presso.Controls.Add(this.cmbAslDomCureLav);
            this.presso.Controls.Add(this.tbDimPresso);
            this.presso.Controls.Add(this.label46);
            this.presso.Controls.Add(this.label39);
            this.presso.Controls.Add(this.tbDimPressoIstat);
            this.presso.Controls.Add(this.cmbVigNazioneDimCure);
            this.presso.Controls.Add(this.tbDimPressoCAP);
            this.presso.Controls.Add(this.tbDimPressoCitta);
            this.presso.Controls.Add(this.btnRicercaDimCureComune);
            this.presso.Controls.Add(this.label40);
            this.presso.Controls.Add(this.label41);
            this.presso.Controls.Add(this.label42);
            this.presso.Controls.Add(this.label43);
            this.presso.Controls.Add(this.tbDimPressoCivico);
            this.presso.Controls.Add(this.label44);
            this.presso.Controls.Add(this.tbDimPressoIndirizzo);
            this.presso.Controls.Add(this.label45);
            this.presso.Controls.Add(this.radioButton1);
            this.presso.Controls.Add(this.radioButton2);
            this.presso.Location = new System.Drawing.Point(0, 415);
            this.presso.Name = "presso";
            this.presso.Size = new System.Drawing.Size(735, 157);
            this.presso.TabIndex = 7;
            this.presso.TabStop = false;
            this.presso.Text = "Recapito durante le cure";
            // 
            // cmbAslDomCureLav
            // 
            this.cmbAslDomCureLav.BackColor = System.Drawing.SystemColors.Control;
            this.cmbAslDomCureLav.Enabled = false;
            this.cmbAslDomCureLav.FormattingEnabled = true;
            this.cmbAslDomCureLav.Location = new System.Drawing.Point(624, 26);
            this.cmbAslDomCureLav.Name = "cmbAslDomCureLav";
            this.cmbAslDomCureLav.Size = new System.Drawing.Size(95, 21);
            this.cmbAslDomCureLav.TabIndex = 38;
            // 
            // tbDimPresso
            // 
            this.tbDimPresso.BackColor = System.Drawing.SystemColors.Window;
            this.tbDimPresso.Location = new System.Drawing.Point(59, 123);
            this.tbDimPresso.MaxLength = 80;
            this.tbDimPresso.Multiline = true;
            this.tbDimPresso.Name = "tbDimPresso";
            this.tbDimPresso.Size = new System.Drawing.Size(481, 20);
            this.tbDimPresso.TabIndex = 37;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.BackColor = System.Drawing.Color.Transparent;
            this.label46.Location = new System.Drawing.Point(13, 127);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(39, 13);
            this.label46.TabIndex = 36;
            this.label46.Text = "Presso";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.BackColor = System.Drawing.Color.Transparent;
            this.label39.Location = new System.Drawing.Point(557, 64);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(63, 13);
            this.label39.TabIndex = 35;
            this.label39.Text = "Codice ISTAT";
            // 
            // tbDimPressoIstat
            // 
            this.tbDimPressoIstat.Location = new System.Drawing.Point(624, 63);
            this.tbDimPressoIstat.Name = "tbDimPressoIstat";
            this.tbDimPressoIstat.ReadOnly = true;
            this.tbDimPressoIstat.Size = new System.Drawing.Size(95, 20);
            this.tbDimPressoIstat.TabIndex = 34;
            // 
            // cmbVigNazioneDimCure
            // 
            this.cmbVigNazioneDimCure.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.cmbVigNazioneDimCure.BackColor = System.Drawing.SystemColors.Window;
            this.cmbVigNazioneDimCure.FormattingEnabled = true;
            this.cmbVigNazioneDimCure.Location = new System.Drawing.Point(203, 29);
            this.cmbVigNazioneDimCure.Name = "cmbVigNazioneDimCure";
            this.cmbVigNazioneDimCure.Size = new System.Drawing.Size(337, 21);
            this.cmbVigNazioneDimCure.TabIndex = 33;
            this.cmbVigNazioneDimCure.Visible = false;
            this.cmbVigNazioneDimCure.SelectedIndexChanged += new System.EventHandler(this.cmbVigNazioneDimCure_SelectedIndexChanged);
            // 
            // tbDimPressoCAP
            // 
            this.tbDimPressoCAP.BackColor = System.Drawing.SystemColors.Window;
            this.tbDimPressoCAP.Enabled = false;
            this.tbDimPressoCAP.FormattingEnabled = true;
            this.tbDimPressoCAP.Location = new System.Drawing.Point(445, 62);
            this.tbDimPressoCAP.Name = "tbDimPressoCAP";
            this.tbDimPressoCAP.Size = new System.Drawing.Size(95, 21);
            this.tbDimPressoCAP.TabIndex = 31;
            // 
            // tbDimPressoCitta
            // 
            this.tbDimPressoCitta.BackColor = System.Drawing.SystemColors.Window;
            this.tbDimPressoCitta.Location = new System.Drawing.Point(173, 63);
            this.tbDimPressoCitta.Name = "tbDimPressoCitta";
            this.tbDimPressoCitta.ReadOnly = true;
            this.tbDimPressoCitta.Size = new System.Drawing.Size(207, 20);
            this.tbDimPressoCitta.TabIndex = 30;
            // 
            // btnRicercaDimCureComune
            // 
            this.btnRicercaDimCureComune.Location = new System.Drawing.Point(9, 60);
            this.btnRicercaDimCureComune.Name = "btnRicercaDimCureComune";
            this.btnRicercaDimCureComune.Size = new System.Drawing.Size(89, 23);
            this.btnRicercaDimCureComune.TabIndex = 17;
            this.btnRicercaDimCureComune.Text = "Cerca comune";
            this.btnRicercaDimCureComune.UseVisualStyleBackColor = true;
            this.btnRicercaDimCureComune.Click += new System.EventHandler(this.btnRicercaDimCureComune_Click);
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.BackColor = System.Drawing.Color.Transparent;
            this.label40.Location = new System.Drawing.Point(6, 32);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(52, 13);
            this.label40.TabIndex = 29;
            this.label40.Text = "Nazione";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.BackColor = System.Drawing.Color.Transparent;
            this.label41.Location = new System.Drawing.Point(556, 30);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(27, 13);
            this.label41.TabIndex = 20;
            this.label41.Text = "ASL";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.BackColor = System.Drawing.Color.Transparent;
            this.label42.Location = new System.Drawing.Point(393, 66);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(37, 13);
            this.label42.TabIndex = 18;
            this.label42.Text = "CAP";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.BackColor = System.Drawing.Color.Transparent;
            this.label43.Location = new System.Drawing.Point(106, 67);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(46, 13);
            this.label43.TabIndex = 16;
            this.label43.Text = "Comune";
            // 
            // tbDimPressoCivico
            // 
            this.tbDimPressoCivico.BackColor = System.Drawing.SystemColors.Window;
            this.tbDimPressoCivico.Location = new System.Drawing.Point(624, 96);
            this.tbDimPressoCivico.Name = "tbDimPressoCivico";
            this.tbDimPressoCivico.Size = new System.Drawing.Size(95, 20);
            this.tbDimPressoCivico.TabIndex = 5;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.BackColor = System.Drawing.Color.Transparent;
            this.label44.Location = new System.Drawing.Point(556, 100);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(51, 13);
            this.label44.TabIndex = 4;
            this.label44.Text = "N. civico";
            // 
            // tbDimPressoIndirizzo
            // 
            this.tbDimPressoIndirizzo.BackColor = System.Drawing.SystemColors.Window;
            this.tbDimPressoIndirizzo.Location = new System.Drawing.Point(59, 97);
            this.tbDimPressoIndirizzo.MaxLength = 50;
            this.tbDimPressoIndirizzo.Multiline = true;
            this.tbDimPressoIndirizzo.Name = "tbDimPressoIndirizzo";
            this.tbDimPressoIndirizzo.Size = new System.Drawing.Size(481, 20);
            this.tbDimPressoIndirizzo.TabIndex = 3;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.BackColor = System.Drawing.Color.Transparent;
            this.label45.Location = new System.Drawing.Point(13, 101);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(45, 13);
            this.label45.TabIndex = 2;
            this.label45.Text = "Indirizzo";
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.BackColor = System.Drawing.Color.Transparent;
            this.radioButton1.Location = new System.Drawing.Point(129, 30);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(55, 17);
            this.radioButton1.TabIndex = 1;
            this.radioButton1.Text = "Estero";
            this.radioButton1.UseVisualStyleBackColor = false;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.BackColor = System.Drawing.Color.Transparent;
            this.radioButton2.Location = new System.Drawing.Point(68, 30);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(47, 17);
            this.radioButton2.TabIndex = 0;
            this.radioButton2.Text = "Italia";
            this.radioButton2.UseVisualStyleBackColor = false;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.BackColor = System.Drawing.Color.Transparent;
            this.label49.Location = new System.Drawing.Point(556, 89);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(51, 13);
            this.label49.TabIndex = 4;
            this.label49.Text = "N. civico";
            // 
            // Page1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.presso);
            this.Controls.Add(this.telefonoGroupBox);
            this.Controls.Add(this.medicoGroupBox);
            this.Controls.Add(this.dimoraInGroupBox);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.tbIntestazione);
            this.Controls.Add(this.resideInGroupBox);
            this.Name = "Page1";
            this.Size = new System.Drawing.Size(735, 728);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.dimoraInGroupBox.ResumeLayout(false);
            this.dimoraInGroupBox.PerformLayout();
            this.medicoGroupBox.ResumeLayout(false);
            this.medicoGroupBox.PerformLayout();
            this.resideInGroupBox.ResumeLayout(false);
            this.resideInGroupBox.PerformLayout();
            this.telefonoGroupBox.ResumeLayout(false);
            this.telefonoGroupBox.PerformLayout();
            this.presso.ResumeLayout(false);
            this.presso.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Holds the birth town name: read-only and filled by button5_Click for "ITALIA", or typed
        /// by the user for any other nation, in which case Save stores it as ComuneEstero.
        /// </summary>
        private System.Windows.Forms.TextBox tbLComuneEstero;
    }
}
