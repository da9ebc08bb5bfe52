/*
 * Shows the worker, domicile and doctor data of a medical certificate in an editable panel and
 * writes the edits back into the same object. SetCertificato stores the certificate in c and fills
 * the controls. Save copies the control values back into c, passes the supplier id to the
 * MillebridgeLogic and can then run CheckOblig, which checks c rather than the controls. The
 * nation combos, domicile radio buttons and municipality search buttons also write into c while
 * the user works, so c is state shared by loading, editing and saving. For that reason
 * SetCertificato must run before Save or before any domicile handler fires.
 */
using Eu.Dedalus.MilleCommons.Beans;
using Inail.Resources;
using log4net;
using MilleBridge;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Inail
{
    public partial class Page1OLD : UserControl
    {
        /// <summary>
        /// The certificate being edited. SetCertificato sets it, and Save, CheckOblig and most
        /// event handlers read it or write into it.
        /// </summary>
        private CertificatoMedicoType c;
        /// <summary>
        /// Serves the municipality lookups by ISTAT code and the parameters handed to CapManager,
        /// and receives the supplier id on every Save.
        /// </summary>
        private MillebridgeLogic millebridgeLogic;
        /// <summary>
        /// One logger is shared by all instances.
        /// </summary>
        private static ILog log = LogManager.GetLogger(typeof(Page1));

        /// <summary>
        /// Each pair in liNazioni is a key and a display text. The combos show Value and return Key
        /// through SelectedValue.
        /// </summary>
        public Page1OLD(List<KeyValuePair<string, string>> liNazioni, MillebridgeLogic l)
        {
            InitializeComponent();

            millebridgeLogic = l;
            // With an empty list the combos get no data source and no ValueMember. The later
            // SelectedValue assignments in SetCertificato may then throw, and those assignments
            // are wrapped in try/catch blocks that only log.
            if (liNazioni.Count > 0)
            {
                // Each combo gets its own BindingSource over the same list. Two combos bound to
                // one BindingSource share its current position, so picking a birth nation would
                // also move the domicile nation.
                this.cmbNazioneLav.DataSource = new BindingSource(liNazioni, null);
                this.cmbNazioneLav.DisplayMember = "Value";
                this.cmbNazioneLav.ValueMember = "Key";
                this.cmbNazioneDom.DataSource = new BindingSource(liNazioni, null);
                this.cmbNazioneDom.DisplayMember = "Value";
                this.cmbNazioneDom.ValueMember = "Key";
            }
        }

        /* CARICO A VIDEO TUTTI I DATI CONTENUTI NELLA CLASSE C */
        public void SetCertificato(CertificatoMedicoType c)
        {
            // This must come first. The Checked and SelectedValue assignments below raise handlers
            // that write into this.c.
            this.c = c;
            /* LAVORATORE */
            this.txtCognomeLav.Text = c.Lavoratore.Anagrafica.Cognome;
            this.txtNomeLav.Text = c.Lavoratore.Anagrafica.Nome;
            this.txtCodFiscLav.Text = c.Lavoratore.Anagrafica.CodiceFiscale;
            // A missing birth date leaves the picker on whatever it already shows. Save later
            // writes that value back, so the certificate then carries a date.
            if (c.Lavoratore.Anagrafica.DataNascita.HasValue)
            {
                this.dtDtnascLav.Value = c.Lavoratore.Anagrafica.DataNascita.Value;
            }
            // Index 0 is "M" and index 1 is "F", following the Items order set in
            // InitializeComponent. Any other Sesso value leaves the selection unchanged.
            if (c.Lavoratore.Anagrafica.Sesso.HasValue)
            {
                if (c.Lavoratore.Anagrafica.Sesso.Value == FMType.F)
                {
                    this.cmbSessoLav.SelectedIndex = 1;
                }
                else if (c.Lavoratore.Anagrafica.Sesso.Value == FMType.M)
                {
                    this.cmbSessoLav.SelectedIndex = 0;
                }
            }
            if (!string.IsNullOrEmpty(c.Lavoratore.Anagrafica.DatiComunali.Nazione))
            {
                try
                {
                    // When the selection changes, this raises cmbNazioneLav_SelectedIndexChanged.
                    // That handler may overwrite the birthplace name and ISTAT code in c, so the
                    // block below reads them as the handler left them. A key that cannot be set is
                    // only logged as a warning.
                    this.cmbNazioneLav.SelectedValue = c.Lavoratore.Anagrafica.DatiComunali.Nazione;
                }
                catch (Exception e) { log.Warn(this, e); }
            }
            // The birthplace is shown only when an ISTAT code exists. The stored name is used
            // first; otherwise the name is looked up by code. A null lookup result leaves the
            // description as it was, and an exception puts the bare code in its place.
            if (!string.IsNullOrEmpty(c.Lavoratore.Anagrafica.DatiComunali.CodiceISTAT))
            {
                this.txtCodIstatNascLav.Text = c.Lavoratore.Anagrafica.DatiComunali.CodiceISTAT;
                if (!string.IsNullOrEmpty(c.Lavoratore.Anagrafica.DatiComunali.NomeComune))
                {
                    this.txtDescrComNascLav.Text = c.Lavoratore.Anagrafica.DatiComunali.NomeComune;
                }
                else
                {
                    try
                    {
                        ICity cit = this.millebridgeLogic.GetComuneFromIstat(c.Lavoratore.Anagrafica.DatiComunali.CodiceISTAT);
                        if (cit != null)
                        {
                            this.txtDescrComNascLav.Text = cit.Nome;
                        }
                    }
                    catch (Exception e)
                    {
                        log.Debug(this, e);
                        this.txtDescrComNascLav.Text = c.Lavoratore.Anagrafica.DatiComunali.CodiceISTAT;
                    }
                }
            }
            /* DOMICILIO */
            if (c.Lavoratore.DomicilioLavoratore.DatiComunali.Nazione == "")
            {
                this.rdbNazItalDom.Checked = true;
            }
            else if (!string.IsNullOrEmpty(c.Lavoratore.DomicilioLavoratore.DatiComunali.Nazione))
            {
                // This raises rdbNazEsteroDom_CheckedChanged, which overwrites the domicile ISTAT
                // code, NomeComune and CAP in c with its marker values before the lines below read
                // them. Traced: NomeComune becomes "ESTERO", so the description shows "ESTERO",
                // txtCodIstatDom shows "099999999", and the CAP combo gets the single item "99999"
                // and is enabled again.
                this.rdbNazEsteroDom.Checked = true;
                try
                {
                    this.cmbNazioneDom.SelectedValue = c.Lavoratore.DomicilioLavoratore.DatiComunali.Nazione;
                }
                catch (Exception e) { log.Warn(this, e); }
            }
            this.txtIndirizzoDom.Text = c.Lavoratore.DomicilioLavoratore.Indirizzo;
            this.txtCivicoDom.Text = c.Lavoratore.DomicilioLavoratore.Civico;
            // The stored municipality name takes priority. The ISTAT code is shown next to it only
            // when present.
            if (!string.IsNullOrEmpty(c.Lavoratore.DomicilioLavoratore.DatiComunali.NomeComune))
            {
                this.txtDescrComDom.Text = c.Lavoratore.DomicilioLavoratore.DatiComunali.NomeComune;
                if (!string.IsNullOrEmpty(c.Lavoratore.DomicilioLavoratore.DatiComunali.CodiceISTAT))
                {
                    this.txtCodIstatDom.Text = c.Lavoratore.DomicilioLavoratore.DatiComunali.CodiceISTAT;
                }

            }
            else if (!string.IsNullOrEmpty(c.Lavoratore.DomicilioLavoratore.DatiComunali.CodiceISTAT))
            {
                // "099999999" is the code the foreign handlers pair with "ESTERO". For it no
                // lookup is made, and the name "ESTERO" is written into c as well as onto the
                // screen.
                if (c.Lavoratore.DomicilioLavoratore.DatiComunali.CodiceISTAT != "099999999")
                {
                    this.txtCodIstatDom.Text = c.Lavoratore.DomicilioLavoratore.DatiComunali.CodiceISTAT;
                    try
                    {
                        String description = null;
                        ICity cit = this.millebridgeLogic.GetComuneFromIstat(c.Lavoratore.DomicilioLavoratore.DatiComunali.CodiceISTAT);
                        if (cit != null)
                        {
                            description = cit.Nome;
                        }
                        // Unlike the birthplace branch, a null or empty lookup name falls back to
                        // showing the code itself as the description.
                        if (!string.IsNullOrEmpty(description))
                        {
                            this.txtDescrComDom.Text = description;
                        }
                        else
                        {
                            this.txtDescrComDom.Text = c.Lavoratore.DomicilioLavoratore.DatiComunali.CodiceISTAT;
                        }
                    }
                    catch (Exception e)
                    {
                        this.txtDescrComDom.Text = c.Lavoratore.DomicilioLavoratore.DatiComunali.CodiceISTAT;
                        this.txtCodIstatDom.Text = c.Lavoratore.DomicilioLavoratore.DatiComunali.CodiceISTAT;
                        log.Debug(this, e);
                    }


                }
                else
                {
                    this.txtDescrComDom.Text = "ESTERO";
                    c.Lavoratore.DomicilioLavoratore.DatiComunali.NomeComune = "ESTERO";
                    this.txtCodIstatDom.Text = "099999999";
                }
            }
            // CAP
            if (!string.IsNullOrEmpty(c.Lavoratore.DomicilioLavoratore.CAP))
            {
                // Whether or not the CAP is "99999", the combo ends up with exactly one item, the
                // stored CAP, selected. A full CAP list only comes from btnSearchComDom_Click. An
                // empty CAP leaves the combo untouched, which on a first load means disabled.
                this.cmbDomCAP.Enabled = true;
                // ESTERO
                if (c.Lavoratore.DomicilioLavoratore.CAP != "99999")
                {
                    this.cmbDomCAP.Items.Clear();
                    this.cmbDomCAP.Items.Add(c.Lavoratore.DomicilioLavoratore.CAP);
                    this.cmbDomCAP.SelectedIndex = 0;
                }
                else
                {
                    this.cmbDomCAP.Items.Clear();
                    this.cmbDomCAP.Items.Add("99999");
                    this.cmbDomCAP.SelectedIndex = 0;
                }
            }
            // Both branches show the stored ASL as it is. "099" is also the value the foreign
            // radio handler writes into this box.
            if (c.Lavoratore.ResidenzaLavoratore.ASL != "099")
            {
                this.txtAslDomicilio.Text = c.Lavoratore.ResidenzaLavoratore.ASL;
            }
            else
            {
                this.txtAslDomicilio.Text = "099";
            }

            // Telefono and Cellulare are both read without a null check, so a phone object passed
            // in must carry both parts.
            if (c.Lavoratore.DomicilioLavoratore.RecapitoTelefonico != null)
            {
                RecapitiTelefoniciType ref1 = c.Lavoratore.DomicilioLavoratore.RecapitoTelefonico;
                this.txtPrefTelefonico.Text = ref1.Telefono.PrefissoInternazionale;
                this.txtNumTel.Text = ref1.Telefono.Numero;
                this.txtPrefCell.Text = ref1.Cellulare.PrefissoInternazionale;
                this.txtNumCell.Text = ref1.Cellulare.Numero;
            }
            /* MEDICO */
            this.txtCognomeMedico.Text = c.Medico.Cognome;
            this.txtNomeMedico.Text = c.Medico.Nome;
            this.txtCodFiscMedico.Text = c.Medico.CodiceFiscale;
        }

        /* CONTROLLO A VIDEO CHE SIANO STATI INSERITI I DATI OBBLIGATORI, ALTRIMENTI AVVISO L'UTENTE */
        private bool CheckOblig()
        {
            // Validates c, not the controls, so its result means something only after Save has
            // copied the controls into c. It shows one message and returns false at the first rule
            // that fails, so the order of the checks decides which message appears. Ok is never
            // changed, so reaching the end returns true.
            bool Ok = true;
            if (string.IsNullOrEmpty(c.Lavoratore.Anagrafica.CodiceFiscale))
            {
                MessageBox.Show("Attenzione! Inserire il Codice Fiscale dell'assistito.");
                return false;
            }
            if (string.IsNullOrEmpty(c.Lavoratore.Anagrafica.Cognome))
            {
                MessageBox.Show("Attenzione! Inserire il Cognome dell'assistito.");
                return false;
            }
            if (string.IsNullOrEmpty(c.Lavoratore.Anagrafica.Nome))
            {
                MessageBox.Show("Attenzione! Inserire il Nome dell'assistito.");
                return false;
            }
            if (!c.Lavoratore.Anagrafica.Sesso.HasValue)
            {
                MessageBox.Show("Attenzione! Inserire il Sesso dell'assistito.");
                return false;
            }
            // After Save this check always passes, because Save always assigns the picker's value
            // to DataNascita.
            if (!c.Lavoratore.Anagrafica.DataNascita.HasValue)
            {
                MessageBox.Show("Attenzione! Inserire la data di nascita dell'assistito.");
                return false;
            }
            if (string.IsNullOrEmpty(c.Lavoratore.Anagrafica.DatiComunali.CodiceISTAT))
            {
                MessageBox.Show("Attenzione! Inserire il luogo di nascita dell'assistito.");
                return false;
            }
            if (string.IsNullOrEmpty(c.Lavoratore.Anagrafica.DatiComunali.Nazione))
            {
                MessageBox.Show("Attenzione! Inserire la nazione di nascita dell'assistito.");
                return false;
            }
            if (string.IsNullOrEmpty(c.Lavoratore.DomicilioLavoratore.CAP))
            {
                MessageBox.Show("Attenzione! Inserire il CAP del domicilio dell'assistito.");
                return false;
            }
            if (string.IsNullOrEmpty(c.Lavoratore.DomicilioLavoratore.Civico))
            {
                MessageBox.Show("Attenzione! Inserire il civico del domicilio dell'assistito.");
                return false;
            }
            if (string.IsNullOrEmpty(c.Lavoratore.DomicilioLavoratore.Indirizzo))
            {
                MessageBox.Show("Attenzione! Inserire l'indirizzo del domicilio dell'assistito.");
                return false;
            }
            // Only the length is checked. For example, "A" fails here while "Vi" passes.
            if (c.Lavoratore.DomicilioLavoratore.Indirizzo.Length < 2)
            {
                MessageBox.Show("Attenzione!! Inserire un indirizzo valido per il domicilio dell'assistito.");
                return false;
            }
            if (string.IsNullOrEmpty(c.Lavoratore.DomicilioLavoratore.DatiComunali.CodiceISTAT))
            {
                MessageBox.Show("Attenzione! Inserire il luogo del domicilio dell'assistito.");
                return false;
            }
            // An Italian domicile is saved with an empty nation, so only a missing one is rejected.
            if (c.Lavoratore.DomicilioLavoratore.DatiComunali.Nazione == null)
            {
                MessageBox.Show("Attenzione! Inserire la nazione del domicilio dell'assistito.");
                return false;
            }
            if (c.Lavoratore.DomicilioLavoratore.RecapitoTelefonico == null)
            {
                MessageBox.Show("Attenzione! Inserire almeno un recapito telefonico valido dell'assistito.");
                return false;
            }
            // This is an exact type comparison. An instance of a derived type skips every phone
            // check below.
            if (c.Lavoratore.DomicilioLavoratore.RecapitoTelefonico.GetType() == typeof(RecapitiTelefoniciType)) {
                RecapitiTelefoniciType r = c.Lavoratore.DomicilioLavoratore.RecapitoTelefonico;
                // The rules are: at least one number is required, each number present needs its
                // own international prefix, and when both numbers are present the mobile prefix is
                // checked first. For example, a landline "0612345" with an empty prefix and no
                // mobile number gives the landline prefix message.
                if (string.IsNullOrEmpty(r.Telefono.Numero) && string.IsNullOrEmpty(r.Cellulare.Numero))
                {
                    MessageBox.Show("Attenzione! Inserire almeno un recapito telefonico valido dell'assistito.");
                    return false;
                }
                else if (!string.IsNullOrEmpty(r.Telefono.Numero) && !string.IsNullOrEmpty(r.Cellulare.Numero))
                {
                    if (string.IsNullOrEmpty(r.Cellulare.PrefissoInternazionale))
                    {
                        MessageBox.Show("Attenzione! Inserire il prefisso internazionale del cellulare.");
                        return false;
                    }
                    else if (string.IsNullOrEmpty(r.Telefono.PrefissoInternazionale))
                    {
                        MessageBox.Show("Attenzione! Inserire il prefisso internazionale del telefono.");
                        return false;
                    }
                }
                else if (!string.IsNullOrEmpty(r.Telefono.Numero) && string.IsNullOrEmpty(r.Cellulare.Numero))
                {
                    if (string.IsNullOrEmpty(r.Telefono.PrefissoInternazionale))
                    {
                        MessageBox.Show("Attenzione! Inserire il prefisso internazionale del telefono.");
                        return false;
                    }
                }
                else if (string.IsNullOrEmpty(r.Telefono.Numero) && !string.IsNullOrEmpty(r.Cellulare.Numero))
                {
                    if (string.IsNullOrEmpty(r.Cellulare.PrefissoInternazionale))
                    {
                        MessageBox.Show("Attenzione! Inserire il prefisso internazionale del cellulare.");
                        return false;
                    }
                }
            }
            if (string.IsNullOrEmpty(c.Medico.Cognome))
            {
                MessageBox.Show("Attenzione! Inserire il Cognome del Medico.");
                return false;
            }
            if (string.IsNullOrEmpty(c.Medico.Nome))
            {
                MessageBox.Show("Attenzione! Inserire il Nome del Medico.");
                return false;
            }
            if (string.IsNullOrEmpty(c.Medico.CodiceFiscale))
            {
                MessageBox.Show("Attenzione! Inserire il Codice Fiscale del Medico.");
                return false;
            }
            return Ok;
        }

        /// <summary>
        /// Copies the controls into c, then validates only when boCheckMandatory is true; otherwise
        /// it returns true so partial input can be stored. The phone boxes are not read here, so
        /// CheckOblig checks the phone numbers already held in c.
        /// </summary>
        public bool Save(bool boCheckMandatory)
        {
            this.c.Lavoratore.Anagrafica.Cognome = this.txtCognomeLav.Text;
            this.c.Lavoratore.Anagrafica.Nome = this.txtNomeLav.Text;
            this.c.Lavoratore.Anagrafica.CodiceFiscale = this.txtCodFiscLav.Text;
            this.c.Lavoratore.Anagrafica.DataNascita = this.dtDtnascLav.Value;
            // With no selection (index -1) the previous Sesso stays in c.
            if (this.cmbSessoLav.SelectedIndex == 1)
            {
                this.c.Lavoratore.Anagrafica.Sesso = FMType.F;
            }
            else if (this.cmbSessoLav.SelectedIndex == 0)
            {
                this.c.Lavoratore.Anagrafica.Sesso = FMType.M;
            }
            // Because the test is "> 0", the first list entry is never saved: choosing it leaves
            // the previous nation in c. The same rule applies to the domicile nation below.
            if (this.cmbNazioneLav.SelectedIndex > 0)
            {
                KeyValuePair<string, string> s = (KeyValuePair<string, string>)this.cmbNazioneLav.SelectedItem;
                this.c.Lavoratore.Anagrafica.DatiComunali.Nazione = s.Key;
            }
            /* DOMICILIO */
            if (this.rdbNazItalDom.Checked)
            {
                // An Italian domicile is stored as an empty nation. CheckOblig accepts that value,
                // and SetCertificato maps it back to the Italian radio.
                this.c.Lavoratore.DomicilioLavoratore.DatiComunali.Nazione = "";
            }
            else if (this.rdbNazEsteroDom.Checked && this.cmbNazioneDom.SelectedIndex > 0)
            {
                KeyValuePair<string, string> s = (KeyValuePair<string, string>)this.cmbNazioneDom.SelectedItem;
                c.Lavoratore.DomicilioLavoratore.DatiComunali.Nazione = s.Key;
            }
            /* ASL */
            if (this.txtAslDomicilio.Text != "099")
            {
                c.Lavoratore.ResidenzaLavoratore.ASL = this.txtAslDomicilio.Text;
            }
            else
            {
                c.Lavoratore.ResidenzaLavoratore.ASL = "099";
            }

            // The birthplace and domicile ISTAT codes are not copied here. The search buttons and
            // the radio and nation handlers write them into c directly.
            this.c.Lavoratore.DomicilioLavoratore.Indirizzo = this.txtIndirizzoDom.Text;
            this.c.Lavoratore.DomicilioLavoratore.Civico = this.txtCivicoDom.Text;

            /* CAP */
            if (!string.IsNullOrEmpty(this.cmbDomCAP.Text))
            {
                // SelectedItem is null when a CAP was typed rather than picked. The cast then
                // gives null, which differs from "99999", so the typed text is stored. An empty
                // combo text keeps the CAP already in c.
                if ((string)this.cmbDomCAP.SelectedItem != "99999")
                {
                    this.c.Lavoratore.DomicilioLavoratore.CAP = this.cmbDomCAP.Text;
                }
                else
                {
                    this.c.Lavoratore.DomicilioLavoratore.CAP = "99999";
                }
            }
            /* MEDICO */
            this.c.Medico.Cognome = this.txtCognomeMedico.Text;
            this.c.Medico.Nome = this.txtNomeMedico.Text;
            this.c.Medico.CodiceFiscale = this.txtCodFiscMedico.Text;
            // The supplier id is passed on every call, even when empty, and before any validation
            // runs.
            this.millebridgeLogic.SetFornitoreInail(this.txtIdFornitore.Text);
            if (boCheckMandatory)
            {
                return CheckOblig();
            }
            else
            {
                return true;
            }

        }

        /// <summary>
        /// Checking the box blanks and disables all four phone boxes. Unchecking re-enables them
        /// and presets both prefixes to "0039", leaving the numbers empty. Only the controls change
        /// here; c is not touched.
        /// </summary>
        private void chkTelefonoCell_CheckedChanged(object c, System.EventArgs e)
        {
            if (this.chkTelefonoCell.Checked)
            {
                this.txtNumCell.Text = "";
                this.txtNumCell.BackColor = System.Drawing.SystemColors.Control;
                this.txtNumCell.Enabled = false;
                this.txtNumTel.Text = "";
                this.txtNumTel.BackColor = System.Drawing.SystemColors.Control;
                this.txtNumTel.Enabled = false;
                this.txtPrefCell.Text = "";
                this.txtPrefCell.BackColor = System.Drawing.SystemColors.Control;
                this.txtPrefCell.Enabled = false;
                this.txtPrefTelefonico.Text = "";
                this.txtPrefTelefonico.BackColor = System.Drawing.SystemColors.Control;
                this.txtPrefTelefonico.Enabled = false;
            }
            else
            {
                this.txtNumCell.Enabled = true;
                this.txtNumCell.BackColor = System.Drawing.Color.Aquamarine;
                this.txtNumTel.Enabled = true;
                this.txtNumTel.BackColor = System.Drawing.Color.Aquamarine;
                this.txtPrefCell.Enabled = true;
                this.txtPrefCell.BackColor = System.Drawing.Color.Aquamarine;
                this.txtPrefCell.Text = "0039";
                this.txtPrefTelefonico.Enabled = true;
                this.txtPrefTelefonico.BackColor = System.Drawing.Color.Aquamarine;
                this.txtPrefTelefonico.Text = "0039";
            }
        }

        /// <summary>
        /// The marker values go into c at once, not at Save. The CAP combo is enabled just long
        /// enough to fill it and select "99999", then disabled again. The ASL is fixed to "099" and
        /// made read-only, and the domicile nation combo is shown. SetCertificato also triggers
        /// this when it loads a foreign domicile.
        /// </summary>
        private void rdbNazEsteroDom_CheckedChanged(object c, System.EventArgs e)
        {
            if (this.rdbNazEsteroDom.Checked)
            {
                this.btnSearcComDom.Enabled = false;
                this.c.Lavoratore.DomicilioLavoratore.DatiComunali.CodiceISTAT = "099999999";
                this.c.Lavoratore.DomicilioLavoratore.DatiComunali.NomeComune = "ESTERO";
                this.c.Lavoratore.DomicilioLavoratore.CAP = "99999";
                this.txtDescrComDom.ReadOnly = false;
                this.txtDescrComDom.Text = "ESTERO";
                this.cmbDomCAP.Enabled = true;
                this.cmbDomCAP.Items.Clear();
                this.cmbDomCAP.Items.Add("99999");
                this.cmbDomCAP.SelectedIndex = 0;
                this.txtAslDomicilio.Text = "099";
                this.txtDescrComDom.ReadOnly = true;
                this.cmbDomCAP.Enabled = false;
                this.txtAslDomicilio.ReadOnly = true;
                this.txtCodIstatDom.Text = "99999999";
                this.cmbNazioneDom.Visible = true;
            }
        }

        /// <summary>
        /// Clears the domicile ISTAT code, name and CAP in c and the matching boxes, so a new
        /// municipality search is needed. The ASL becomes editable again and the nation combo is
        /// hidden. The nation in c is left alone here; Save writes the empty nation.
        /// </summary>
        private void rdbNazItalDom_CheckedChanged(object c, EventArgs e)
        {
            if (this.rdbNazItalDom.Checked)
            {
                this.btnSearcComDom.Enabled = true;
                this.c.Lavoratore.DomicilioLavoratore.DatiComunali.CodiceISTAT = "";
                this.c.Lavoratore.DomicilioLavoratore.DatiComunali.NomeComune = "";
                this.c.Lavoratore.DomicilioLavoratore.CAP = "";
                this.txtDescrComDom.ReadOnly = false;
                this.txtDescrComDom.Text = "";
                this.txtAslDomicilio.Text = "";
                this.txtDescrComDom.ReadOnly = true;
                this.cmbDomCAP.Enabled = true;
                this.cmbDomCAP.Items.Clear();
                this.cmbDomCAP.Text = "";
                this.cmbDomCAP.Enabled = false;
                this.txtAslDomicilio.ReadOnly = false;
                this.txtCodIstatDom.Text = "";
                this.cmbNazioneDom.Visible = false;
            }
        }

        /// <summary>
        /// The search dialog is modal and is disposed by the using block. Only an OK result copies
        /// the name, ISTAT code and province into c and into the boxes; any other result changes
        /// nothing.
        /// </summary>
        private void btnSearchComNasc_Click(object c, EventArgs e)
        {
            Comune cit = null;
            using (frmRicercaComune f = new frmRicercaComune(this.millebridgeLogic))
            {
                if (f.ShowDialog() == DialogResult.OK)
                {
                    cit = f.Comune;
                    this.txtDescrComNascLav.Text = cit.Nome;
                    this.c.Lavoratore.Anagrafica.DatiComunali.NomeComune = cit.Nome;
                    this.c.Lavoratore.Anagrafica.DatiComunali.CodiceISTAT = cit.CodiceIstat;
                    this.c.Lavoratore.Anagrafica.DatiComunali.SiglaProvincia = cit.Provincia;
                    this.txtCodIstatNascLav.Text = cit.CodiceIstat;
                }
            }
        }

        /// <summary>
        /// On OK only the ISTAT code is written into c here; the name goes to the screen. The CAPs
        /// are then fetched by the upper-cased municipality name.
        /// </summary>
        private void btnSearchComDom_Click(object c, EventArgs e)
        {
            Comune cit = null;
            using (frmRicercaComune f = new frmRicercaComune(this.millebridgeLogic))
            {
                if (f.ShowDialog() == DialogResult.OK)
                {
                    cit = f.Comune;
                    this.txtDescrComDom.ReadOnly = false;
                    this.txtDescrComDom.Text = cit.Nome;
                    this.txtDescrComDom.ReadOnly = true;
                    this.c.Lavoratore.DomicilioLavoratore.DatiComunali.CodiceISTAT = cit.CodiceIstat;
                    this.txtCodIstatDom.Text = cit.CodiceIstat;
                    using (CapManager m = new CapManager(this.millebridgeLogic.Pars))
                    {
                        List<Beans.Cap> caps = m.GetCapList(cit.Nome.ToUpper());
                        this.cmbDomCAP.Enabled = true;
                        this.cmbDomCAP.Items.Clear();
                        foreach (Beans.Cap cap in caps)
                        {
                            this.cmbDomCAP.Items.Add(cap.Id);
                        }
                        // A single CAP is preselected. Otherwise, including when none is found,
                        // the text is cleared so the user picks one. While the text stays empty,
                        // Save keeps the CAP already in c.
                        if (caps.Count == 1)
                        {
                            this.cmbDomCAP.SelectedIndex = 0;
                        }
                        else
                        {
                            this.cmbDomCAP.Text = "";
                        }
                    }
                }
            }
        }

        private void txtIdFornitore_MouseHover(object c, EventArgs e)
        {
        }

        /// <summary>
        /// A single ToolTip instance is reused for every entry into txtIdFornitore.
        /// </summary>
        private ToolTip tool = new ToolTip();

        private void txtIdFornitore_Enter(object c, EventArgs e)
        {
            // The one tooltip is shown again on every entry into the field. It stays visible for 5
            // seconds, 20 pixels below the box.
            tool.Show("Fornisci un idFornitore 'Anonimo' \n con cui identificare al sistema Inail il fornitore", this.txtIdFornitore, 0, 20, 5 * 1000);
        }

        private void cmbNazioneLav_SelectedIndexChanged(object c, System.EventArgs e)
        {
            // Typed text that matches no nation leaves no selection and changes nothing.
            if(this.c != null && cmbNazioneLav.SelectedValue != null)
            {
                // The value "100" is the only nation key treated as the home country. Any other
                // key forces the birthplace to the foreign marker and disables the municipality
                // search. Binding the DataSource in the constructor can raise this event before
                // SetCertificato, so the null check on this.c is needed.
                if(cmbNazioneLav.SelectedValue.ToString() != "100")
                {
                    btnSearchComNasc.Enabled = false;
                    this.c.Lavoratore.Anagrafica.DatiComunali.NomeComune = "ESTERO";
                    this.txtDescrComNascLav.Text = "ESTERO";
                    this.c.Lavoratore.Anagrafica.DatiComunali.CodiceISTAT = "099999999";
                    this.txtCodIstatNascLav.Text = "99999999";
                } else
                {
                    btnSearchComNasc.Enabled = true;
                    if(txtDescrComNascLav.Text == "" || this.c.Lavoratore.Anagrafica.DatiComunali.CodiceISTAT == "")
                    {
                        this.c.Lavoratore.Anagrafica.DatiComunali.NomeComune = "";
                        this.txtDescrComNascLav.Text = "";
                        this.c.Lavoratore.Anagrafica.DatiComunali.CodiceISTAT = "";
                        this.txtCodIstatNascLav.Text = "";
                    }
                }
            }
            
        }
        /// <summary>
        /// Used on one typed character at a time. For example, "7" parses and returns true, while
        /// "a" or "-" throws FormatException and returns false. A single character cannot overflow
        /// an int.
        /// </summary>
        private bool IsNumber(string c) {
            try
            {
                int d = int.Parse(c);
                return true;
            }
            catch (FormatException)
            {
                return false;
            }
        }

        private void txtNumTel_KeyPress(object c, System.Windows.Forms.KeyPressEventArgs e)
        {   
            // Any keystroke other than a digit or backspace (char 8) is marked handled, so it
            // never reaches the box. Only txtNumTel has this filter, and text pasted in does not
            // pass through KeyPress.
            if (!IsNumber(e.KeyChar.ToString()) && e.KeyChar != (char)8)
            {
                e.Handled = true;
            }

        }

        private void txtNumCell_TextChanged(object c, EventArgs e)
        {
            // Example: typing a mobile number while the landline is empty removes the highlight
            // from the landline box and its prefix, since one number is enough. Any other
            // combination restores the highlight on all four boxes.
            if(this.txtNumCell.Text.Length > 0 && this.txtNumTel.Text.Length==0)
            {
                this.txtNumTel.BackColor = System.Drawing.SystemColors.Window;
                this.txtPrefTelefonico.BackColor = System.Drawing.SystemColors.Window;
            } else
            {
                this.txtNumTel.BackColor = System.Drawing.Color.Aquamarine;
                this.txtPrefTelefonico.BackColor = System.Drawing.Color.Aquamarine;
                this.txtNumCell.BackColor = System.Drawing.Color.Aquamarine;
                this.txtPrefCell.BackColor = System.Drawing.Color.Aquamarine;
            }
        }

        private void txtNumTel_TextChanged(object c, EventArgs e)
        {
            // This mirrors txtNumCell_TextChanged. A landline number with an empty mobile box
            // removes the highlight from the mobile box and its prefix.
            if(this.txtNumCell.Text.Length==0 && this.txtNumTel.Text.Length > 0)
            {
                this.txtNumCell.BackColor = System.Drawing.SystemColors.Window;
                this.txtPrefCell.BackColor = System.Drawing.SystemColors.Window;
            }
            else
            {
                this.txtNumTel.BackColor = System.Drawing.Color.Aquamarine;
                this.txtPrefTelefonico.BackColor = System.Drawing.Color.Aquamarine;
                this.txtNumCell.BackColor = System.Drawing.Color.Aquamarine;
                this.txtPrefCell.BackColor = System.Drawing.Color.Aquamarine;
            }
        }
    }
}
