/*
 * Edits the event and employer sections of a medical certificate, as a WinForms user control.
 * SetCertificato copies a CertificatoMedicoType into the controls. Save copies the controls back
 * into the same object and, if asked, runs CheckMandatory. CheckMandatory shows one message box
 * for the first missing or inconsistent value and returns false. The radio buttons, the town
 * search buttons, the time validators and Page3_VisibleChanged all read or write _certificato in
 * place, so SetCertificato must run before the page is shown or any handler fires. Town names come
 * from _m.GetComuneFromIstat, postal codes from CapManager and ASL codes from the SqliteExtractor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Eu.Dedalus.MilleCommons.Beans;
using Inail.Controls;
using Inail.Resources;
using log4net;
using MilleBridge;

namespace Inail
{
    /// <summary>
    /// Summary description for Page3.
    /// </summary>
    public class Page3 : UserControl
    {
    #region UI Controls
        /// <summary>
        /// Picker for the work-abandonment date. Its Enabled state is set by Page3_VisibleChanged
        /// and by the checkbox, and together with checkBoxAbbandono it decides whether Save stores
        /// an abandonment date and time.
        /// </summary>
        private MyDateTimePicker dateTimePickerAbbandono;
        #endregion
        /// <summary>
        /// The certificate being edited. SetCertificato sets it, then Save and the event handlers
        /// write into this same object. It stays null until SetCertificato is called.
        /// </summary>
        private CertificatoMedicoType _certificato;
        /// <summary>
        /// Supplies the ISTAT-to-town lookup and the town search dialog, and its Pars configure
        /// CapManager.
        /// </summary>
        private readonly MillebridgeLogic _m;
        private static readonly ILog _Log=LogManager.GetLogger(typeof(Page3));
        /// <summary>
        /// Country list for comboBoxNazione. The constructor replaces the initial empty list with
        /// the caller's list.
        /// </summary>
        List<NazioneCittadinanza> listaNazioni;


        /// <summary>
        /// Builds the controls, then binds comboBoxNazione only when the country list has entries.
        /// With an empty list the combo has no DataSource and no ValueMember. Selecting a country
        /// then leaves SelectedIndex at -1, so Save writes no Nazione.
        /// </summary>
        public Page3(MillebridgeLogic m, List<NazioneCittadinanza> liNazioni) : base()
        {
            listaNazioni = new List<NazioneCittadinanza>();

            //
            // Required for Windows Form Designer support
            //
            extractor = new SqliteExtractor();
            // The extractor is created just above, before the controls, because caricaAslDaIstat
            // uses it.
            InitializeComponent();

            _m = m;
            listaNazioni = liNazioni;

            if (liNazioni.Count > 0)
            {
                // DisplayMember shows each country's DESCRIPTION, and SelectedValue yields its ID.
                // SetCertificato assigns the stored Nazione through SelectedValue and Save reads
                // it back the same way, so Nazione holds the ID.
                this.comboBoxNazione.DataSource = new BindingSource(liNazioni, null);
                this.comboBoxNazione.DisplayMember = "DESCRIPTION";
                this.comboBoxNazione.ValueMember = "ID";

            }
        }

        /// <summary>
        /// Set up form to show contents of passed-in CertificatoMedicoType
        /// </summary>
        public void SetCertificato(CertificatoMedicoType c)
        {
            // The reference is kept, so later edits land in the caller's object.
            _certificato = c;

            // page 2a

            // evento
            // parse nazione into the appropriate RadioButton. The radio handlers clear the
            // country, ISTAT code and town in the certificate, so they are put back.
            string nazione = _certificato.Evento.DatiComunali.Nazione;
            string codiceIstat = _certificato.Evento.DatiComunali.CodiceISTAT;
            string nomeComune = _certificato.Evento.DatiComunali.NomeComune;
            // An Italian event checks the Italia radio. Any other non-empty country checks Estero
            // and then selects that country in the combo. An empty country leaves the radios as
            // they are.
            if (nazione == Constants.ITALY)
            {
                radioButtonItalia.Checked = true;
            }
            else if (!string.IsNullOrEmpty(nazione))
            {
                radioButtonEstero.Checked = true;
                // Setting SelectedValue throws when the combo has no ValueMember, which happens
                // when the country list was empty. The exception is logged and the combo keeps no
                // selection.
                try
                {
                    comboBoxNazione.SelectedValue = nazione;
                }
                catch (Exception e)
                {
                    _Log.Warn(this, e);
                }
            }
            _certificato.Evento.DatiComunali.Nazione = nazione;
            _certificato.Evento.DatiComunali.CodiceISTAT = codiceIstat;
            _certificato.Evento.DatiComunali.NomeComune = nomeComune;

            textBoxEventoIndirizzo.Text = _certificato.Evento.Indirizzo;
            textBoxEventoCivico.Text = _certificato.Evento.Civico;
            // A stored town name takes precedence. The ISTAT lookup runs only when the name is
            // empty and the country is Italy; an event abroad shows its foreign town.
            if (!string.IsNullOrEmpty(_certificato.Evento.DatiComunali.NomeComune))
            {
                textBoxEventoComune.Text = _certificato.Evento.DatiComunali.NomeComune;
                if (!string.IsNullOrEmpty(_certificato.Evento.DatiComunali.CodiceISTAT))
                {
                    textBoxEventoIstat.Text = _certificato.Evento.DatiComunali.CodiceISTAT;
                }
                

            }
            else if (!string.IsNullOrEmpty(_certificato.Evento.DatiComunali.CodiceISTAT))
            {
                if (_certificato.Evento.DatiComunali.Nazione == Constants.ITALY)
                {
                    // The town box is filled from the ISTAT lookup. When the lookup finds no name
                    // or throws, the code itself is shown as the town, so the box is never left
                    // with stale text in this branch.
                    textBoxEventoIstat.Text = _certificato.Evento.DatiComunali.CodiceISTAT;
                    //ricerco il comune grazie al codice istat
                    try
                    {
                        string donom = null;
                        ICity com = _m.GetComuneFromIstat(_certificato.Evento.DatiComunali.CodiceISTAT);
                        if (com != null)
                        {
                            donom = com.Nome;
                        }
                        if (!string.IsNullOrEmpty(donom))
                        {
                            textBoxEventoComune.Text = donom;
                        }
                        else
                        {
                            textBoxEventoComune.Text = _certificato.Evento.DatiComunali.CodiceISTAT;
                        }
                        
                    }
                    catch (Exception ex)
                    {
                        textBoxEventoComune.Text = _certificato.Evento.DatiComunali.CodiceISTAT;
                        textBoxEventoIstat.Text = _certificato.Evento.DatiComunali.CodiceISTAT;
                        _Log.Debug(this, ex);
                    }
                }
                else
                {
                    // A non-Italian event that has an ISTAT code but no town name shows a notice
                    // in the ISTAT box instead of the code. The certificate keeps the code.
                    textBoxEventoComune.Focus();
                    textBoxEventoIstat.Text = "Il codice ISTAT serve solo per l'Italia";
                }
            }
            else if (!string.IsNullOrEmpty(nazione) && nazione != Constants.ITALY)
            {
                // A foreign event with neither a town name nor an ISTAT code shows its
                // ComuneEstero.
                textBoxEventoComune.Text = _certificato.Evento.DatiComunali.ComuneEstero;
            }
            // When no date is stored, the picker keeps its current value. Save always writes
            // DataEvento from the picker, so that value becomes the event date.
            if (_certificato.Evento.DataEvento.HasValue)
            {
                dateTimePickerEvento.Value = _certificato.Evento.DataEvento.Value;
            }
            if (_certificato.Evento.OraEvento.HasValue)
            {
                // The time is shown as HH:mm, for example 07:05. This is the shape the time
                // validator produces and the shape Save parses by fixed character positions.
                textBoxOraEvento.Text =
                    _certificato.Evento.OraEvento.Value.ToString("HH") + ":" +
                    _certificato.Evento.OraEvento.Value.ToString("mm");
            }

            textBoxEventoLuogo.Text = _certificato.Evento.LuogoEvento;


            // Checking the box runs checkBoxAbbandono_CheckedChanged when the state changes. That
            // handler enables the picker and makes the time box writable, and this happens before
            // the date is assigned.
            if (_certificato.Evento.DataAbbandonoLavoro.HasValue)
            {
                checkBoxAbbandono.Checked = true;
                dateTimePickerAbbandono.Value = _certificato.Evento.DataAbbandonoLavoro.Value;
            }
            // The time is restored on its own even when no abandonment date is stored.
            if (_certificato.Evento.OraAbbandonoLavoro.HasValue)
            {
                textBoxOraAbbandono.Text =
                    _certificato.Evento.OraAbbandonoLavoro.Value.ToString("HH") + ":" +
                    _certificato.Evento.OraAbbandonoLavoro.Value.ToString("mm");
            }

            textBoxCauseCircostanze.Text = _certificato.Evento.CauseCircostanze;

            // page 2b
            textBoxRagioneSociale.Text = c.DatoreLavoro.RagioneSociale;
            textBoxDatoreLavoroIndirizzo.Text = c.DatoreLavoro.Domicilio.Indirizzo;
            textBoxDatoreLavoroCivico.Text = c.DatoreLavoro.Domicilio.Civico;
            // A stored ASL becomes the only item and the combo is locked. Without one, the ASLs
            // are loaded from the employer's ISTAT code, and a single match is also locked.
            if (!string.IsNullOrEmpty(c.DatoreLavoro.Domicilio.ASL))
            {
                comboBoxDatoreLavoroAsl.Items.Clear();
                comboBoxDatoreLavoroAsl.Items.Add(c.DatoreLavoro.Domicilio.ASL);
                comboBoxDatoreLavoroAsl.SelectedIndex = 0;
                comboBoxDatoreLavoroAsl.Enabled = false;
            }
            else if (!string.IsNullOrEmpty(_certificato.DatoreLavoro.Domicilio.CodiceISTAT))
            {
                caricaAslDaIstat(_certificato.DatoreLavoro.Domicilio.CodiceISTAT,comboBoxDatoreLavoroAsl);
            }

            if (!string.IsNullOrEmpty(_certificato.DatoreLavoro.Domicilio.CodiceISTAT))
            {
                
                // Unlike the event section, a failed or empty town lookup here leaves the town box
                // with whatever text it already had.
                textBoxDatoreLavoroIstat.Text = _certificato.DatoreLavoro.Domicilio.CodiceISTAT;
                //ricerco il comune grazie al codice istat
                try
                {
                    string donom = null;
                    ICity com = _m.GetComuneFromIstat(_certificato.DatoreLavoro.Domicilio.CodiceISTAT);
                    if (com != null)
                    {
                        donom = com.Nome;
                    }
                    if (!string.IsNullOrEmpty(donom))
                    {
                        textBoxDatoreLavoroComune.Text = donom;
                    }
                }
                catch (Exception donex)
                {
                    _Log.Debug(this, donex);
                }
            }
            if (!string.IsNullOrEmpty(_certificato.DatoreLavoro.Domicilio.Cap))
            {
                // A stored postal code becomes the only item. The combo's Enabled state is not
                // changed here; the designer disables it until a town search.
                comboBoxDatoreLavoroCAP.Items.Clear();
                comboBoxDatoreLavoroCAP.Items.Add(c.DatoreLavoro.Domicilio.Cap);
                comboBoxDatoreLavoroCAP.SelectedIndex = 0;
            }

            textBoxMansione.Text = _certificato.DatoreLavoro.MansioneAttuale;
        }

        /// <summary>
        /// Copia i campi della pagina nel certificato; se richiesto verifica i campi obbligatori.
        /// </summary>
        /// <returns>false se manca un campo obbligatorio</returns>
        public bool Save(bool boCheckMandatory)
        {
            // convert the input UI fields into the certificato structure
            //**********page2a
            //**evento;
            _certificato.Evento.DataEvento =
                new DateTime(dateTimePickerEvento.Value.Year, dateTimePickerEvento.Value.Month, dateTimePickerEvento.Value.Day);
            // The time is parsed by position: characters 0 and 1 give the hour, characters 3 and 4
            // give the minute. For example, "09:30" gives hour 9, minute 30, on the picker's date.
            // A shorter text makes Substring throw, which is logged and leaves OraEvento
            // unchanged. An empty box also leaves OraEvento unchanged rather than clearing it.
            try
            {
                if (textBoxOraEvento.Text.Length > 0)
                {
                    // split by ':'
                    string hour = textBoxOraEvento.Text.Substring(0, 2);
                    string minute = textBoxOraEvento.Text.Substring(3, 2);

                    _certificato.Evento.OraEvento = new DateTime(dateTimePickerEvento.Value.Year, dateTimePickerEvento.Value.Month,
                        dateTimePickerEvento.Value.Day, Convert.ToInt32(hour), Convert.ToInt32(minute), 0);
                }
            }
            catch (Exception e)
            {
                _Log.Warn(this, e);
            }

            _certificato.Evento.LuogoEvento = textBoxEventoLuogo.Text;

            // Italia stores the Italy constant. Estero stores the selected country ID and takes
            // the foreign town from the town box, but only when SelectedIndex is above 0.
            // Otherwise Nazione and ComuneEstero keep their current values.
            if (radioButtonItalia.Checked)
            {
                _certificato.Evento.DatiComunali.Nazione = Constants.ITALY;
            }
            else if (radioButtonEstero.Checked && comboBoxNazione.SelectedIndex > 0)
            {
                _certificato.Evento.DatiComunali.Nazione = comboBoxNazione.SelectedValue.ToString();
                
                _certificato.Evento.DatiComunali.ComuneEstero = textBoxEventoComune.Text;
            }

            _certificato.Evento.Indirizzo = textBoxEventoIndirizzo.Text;
            _certificato.Evento.Civico = textBoxEventoCivico.Text;


            // When the checkbox is visible (the AssenzaPrognosi layout), its tick decides. When it
            // is hidden, the picker's Enabled state decides, and that is false when
            // MalattiaInfettiva is S. CheckMandatory repeats this condition, so both must change
            // together.
            if ((checkBoxAbbandono.Visible && checkBoxAbbandono.Checked) ||
                (!checkBoxAbbandono.Visible && dateTimePickerAbbandono.Enabled))
            {
                _certificato.Evento.DataAbbandonoLavoro =
                    new DateTime(dateTimePickerAbbandono.Value.Year, dateTimePickerAbbandono.Value.Month, dateTimePickerAbbandono.Value.Day);

                // parse text into hours and minutes
                try
                {
                    // Uses the same fixed-position parse as the event time, on the abandonment
                    // picker's date.
                    if (textBoxOraAbbandono.Text.Length > 0)
                    {
                        // split by ':'
                        string hour = textBoxOraAbbandono.Text.Substring(0, 2);
                        string minute = textBoxOraAbbandono.Text.Substring(3, 2);

                        _certificato.Evento.OraAbbandonoLavoro = new DateTime(dateTimePickerAbbandono.Value.Year,
                            dateTimePickerAbbandono.Value.Month, dateTimePickerAbbandono.Value.Day, Convert.ToInt32(hour), Convert.ToInt32(minute),
                            0);
                    }
                }
                catch (Exception e)
                {
                    _Log.Warn(this, e);
                }
            }
            else
            {
                // When abandonment does not apply, both values are cleared so an earlier entry is
                // not kept.
                _certificato.Evento.DataAbbandonoLavoro = null;
                _certificato.Evento.OraAbbandonoLavoro = null;
            }
            _certificato.Evento.CauseCircostanze = textBoxCauseCircostanze.Text;

                // page 2b
             
            _certificato.DatoreLavoro.RagioneSociale = textBoxRagioneSociale.Text;
                _certificato.DatoreLavoro.Domicilio.Indirizzo = textBoxDatoreLavoroIndirizzo.Text;
                _certificato.DatoreLavoro.Domicilio.Civico = textBoxDatoreLavoroCivico.Text;
                // The null-conditional call yields null instead of throwing when no ASL is
                // selected. The Constants.EMPTY item is stored as an empty string.
                if (comboBoxDatoreLavoroAsl.SelectedItem?.ToString() != Constants.EMPTY)
                {
                    _certificato.DatoreLavoro.Domicilio.ASL = comboBoxDatoreLavoroAsl.SelectedItem?.ToString();
                }
                else
                {
                    _certificato.DatoreLavoro.Domicilio.ASL = string.Empty;
                }
                // A blank CAP combo keeps the previous Cap. The employer town search resets Cap to
                // empty before offering new codes.
                if (!string.IsNullOrEmpty(comboBoxDatoreLavoroCAP.Text))
                {
                    _certificato.DatoreLavoro.Domicilio.Cap = comboBoxDatoreLavoroCAP.Text;
                }
                
                _certificato.DatoreLavoro.MansioneAttuale = textBoxMansione.Text;

                // CheckMandatory reads only the certificate, so it runs after every field has been
                // copied. With the flag false, Save returns true whatever was entered.
                return !boCheckMandatory || CheckMandatory();
            
        }

        #region UI events
        //***********************source event handlers *** Page2a
        //*****evento
        private void radioButtonEstero_CheckedChanged(object sender, EventArgs e)
        {
            // Choosing abroad clears the town and ISTAT boxes and the certificate's country, code
            // and name. It disables the Italian town search and makes the town box editable for a
            // typed foreign town. It then shows the country combo and focuses it.
            if (radioButtonEstero.Checked)
            {
                textBoxEventoComune.ReadOnly = false;
                textBoxEventoComune.Text = "";
                textBoxEventoComune.ReadOnly = false;
                textBoxEventoIstat.Text = "";
                buttonCercaComune.Enabled = false;

                _certificato.Evento.DatiComunali.Nazione = "";

                _certificato.Evento.DatiComunali.CodiceISTAT = "";
                _certificato.Evento.DatiComunali.NomeComune = "";

                comboBoxNazione.Visible = true;
                comboBoxNazione.Focus();
            }
        }

        //****Italia change
        private void radioButtonItalia_CheckedChanged(object sender, EventArgs e)
        {
            // Choosing Italy sets the country constant and clears the code and name. The town box
            // is emptied and made read-only, so an Italian town can only come from the search
            // dialog. The country combo is hidden.
            if (radioButtonItalia.Checked)
            {
                _certificato.Evento.DatiComunali.Nazione = Constants.ITALY;
                _certificato.Evento.DatiComunali.CodiceISTAT = "";
                _certificato.Evento.DatiComunali.NomeComune = "";

                textBoxEventoComune.ReadOnly = false;

                textBoxEventoComune.Text = "";
                textBoxEventoComune.ReadOnly = true;

                textBoxEventoIstat.Text = "";


                buttonCercaComune.Enabled = true;
                comboBoxNazione.Visible = false;
            }
        }

        //******cerca comune evento
        private void buttonCercaComune_Click(object sender, EventArgs e)
        {
            // Only an OK result changes anything. The chosen town's ISTAT code goes to
            // DatiComunali.CodiceISTAT and its name to Evento.NomeComuneEvento. The town box is
            // unlocked only while its text is set.
            Comune comune = null;
            using (var f = new frmRicercaComune(_m))
            {
                if (f.ShowDialog() == DialogResult.OK)
                {
                    comune = f.Comune;
                    textBoxEventoComune.ReadOnly = false;
                    textBoxEventoComune.Text = comune.Nome;
                    textBoxEventoComune.ReadOnly = true;
                    _certificato.Evento.DatiComunali.CodiceISTAT = comune.CodiceIstat;
                    _certificato.Evento.NomeComuneEvento = comune.Nome;
                    textBoxEventoIstat.Text = comune.CodiceIstat;
                }
            }
        }

        //** source check mandatory
        /// <summary>
        /// NB *** assumes data input from UI has already been parsed into the class structures. ***
        /// </summary>
        private bool CheckMandatory()
        {
            // Runs the checks in a fixed order and stops at the first failure with one message
            // box, returning false. It returns true when every check passes.
            bool c = true;

            // DataEvento is a whole date at midnight while DateTime.Now includes the time, so
            // today passes the future check. A date equal to DataDecesso also passes. The lower
            // bound rejects anything before 1 January 1900.
            if (_certificato.Evento.DataEvento != null)
            {
                if (_certificato.Evento.DataEvento < new DateTime(1900, 1, 1))
                {
                    MessageBox.Show("Data Fine Assenza: data meno 01/01/1900. Controllare la Data fine Assenza");
                    return false;
                }

                if (_certificato.Evento.DataEvento > DateTime.Now)
                {
                    MessageBox.Show("Data Fine Assenza nel futuro. Controllare la Data Fine Assenza");
                    return false;
                }

                if (_certificato.DatiCertificato.DataDecesso!=null)
                {
                    if (_certificato.Evento.DataEvento > _certificato.DatiCertificato.DataDecesso)
                    {
                        MessageBox.Show("Data fine Assenza maggiore della data di decesso");
                        return false;
                    }
                }
                

            }
            else
            {
                MessageBox.Show("manca data evento");
                return false;
            }

            // The place of the event is required as free text.
            if (string.IsNullOrEmpty(_certificato.Evento.LuogoEvento))
            {
                MessageBox.Show("specificare il luogo dell'evento");
                return false;
            }

            // An empty country stops the check here, so the later branches can assume Nazione is
            // not null.
            if (string.IsNullOrEmpty(_certificato.Evento.DatiComunali.Nazione))
            {
                MessageBox.Show("manca nazione dove si è verificato l'evento");
                return false;
            }

            // The address is optional. When present it must have at least two characters, so "A"
            // is rejected and "Via" passes.
            if (!string.IsNullOrEmpty(_certificato.Evento.Indirizzo))
            {
                if (_certificato.Evento.Indirizzo.Length < 2)
                {
                    MessageBox.Show("manca indirizzo del luogo dell'evento");
                    return false;
                }
            }

            // Only an event in Italy has an ISTAT code: choosing abroad clears it.
            if (_certificato.Evento.DatiComunali.Nazione.Equals(Constants.ITALY)
                && string.IsNullOrEmpty(_certificato.Evento.DatiComunali.CodiceISTAT))
            {
                MessageBox.Show("Manca codice ISTAT luogo dove si è verificato l'evento");
                return false;
            }

            // A foreign event needs ComuneEstero. Save fills it from the town box only when a
            // country is selected in the combo.
            if (!_certificato.Evento.DatiComunali.Nazione.Equals(Constants.ITALY))
            {

                //obbliga a compilare tutti gli strutturati
                if (string.IsNullOrEmpty(_certificato.Evento.DatiComunali.Nazione))
                {
                    MessageBox.Show("Manca ISTAT Nazione luogo dell'evento (Nato all'estero)");
                    comboBoxNazione.Focus();
                    return false;
                }

                if (string.IsNullOrEmpty(_certificato.Evento.DatiComunali.ComuneEstero))
                {
                    MessageBox.Show("Manca Comune estero dove si è verificato l'evento");
                    return false;
                }
            }


            // Same condition as in Save. The comparison of two nullable dates is false when either
            // is null, so a missing date passes this test. The abandonment time is required
            // whenever the condition holds.
            if ((checkBoxAbbandono.Visible && checkBoxAbbandono.Checked) ||
                (!checkBoxAbbandono.Visible && dateTimePickerAbbandono.Enabled))
            {
                if (_certificato.Evento.DataAbbandonoLavoro < _certificato.Evento.DataEvento)
                {
                    MessageBox.Show("data effettivo abbandono lavoro precedente a data evento: controllare date");
                    return false;
                }

                if (_certificato.Evento.OraAbbandonoLavoro == null)
                {
                    MessageBox.Show("manca ora effettivo abbandono lavoro");
                    return false;
                }
            }

            // dep cause circostanze dell'infortunio
            if (string.IsNullOrEmpty(_certificato.Evento.CauseCircostanze))
            {
                // The causes and circumstances text is required.
                MessageBox.Show("Attenzione: manca causa");
                return false;
            }

            //***page2b
            if (string.IsNullOrEmpty(_certificato.DatoreLavoro.RagioneSociale))
            {
                // The employer name is required.
                MessageBox.Show("manca la Ragione sociale del datore di lavoro");
                return false;
            }


            // The four employer address parts are all or nothing. When all four are empty the
            // check passes. When any one is filled, each must be filled, and they are reported in
            // the order address, ISTAT, street number, CAP. For example, only a CAP filled reports
            // the missing address first.
            var e = string.IsNullOrEmpty(_certificato.DatoreLavoro.Domicilio.Cap);
            var l = string.IsNullOrEmpty(_certificato.DatoreLavoro.Domicilio.Indirizzo);
            var m = string.IsNullOrEmpty(_certificato.DatoreLavoro.Domicilio.Civico);
            var n = string.IsNullOrEmpty(_certificato.DatoreLavoro.Domicilio.CodiceISTAT);

            if (!(e && l && n && m))
            {
                if (string.IsNullOrEmpty(_certificato.DatoreLavoro.Domicilio.Indirizzo))
                {
                    MessageBox.Show("Manca indirizzo del dato lavoro");
                    return false;
                }

                if (string.IsNullOrEmpty(_certificato.DatoreLavoro.Domicilio.CodiceISTAT))
                {
                    MessageBox.Show("Manca ISTAT del luogo del datore di lavoro");
                    return false;
                }

                if (string.IsNullOrEmpty(_certificato.DatoreLavoro.Domicilio.Civico))
                {
                    MessageBox.Show("Manca civico del Datore di lavoro");
                    return false;
                }
                if (string.IsNullOrEmpty(_certificato.DatoreLavoro.Domicilio.Cap))
                {
                    MessageBox.Show("Manca CAP del Datore di lavoro");
                    return false;
                }
            }

            return c;
        }
        #endregion

        //page 2a
        private void dateTimePickerAbbandono_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Empty handlers are subscribed in InitializeComponent. Removing one also requires
        /// removing its subscription there.
        /// </summary>
        private void dateTimePickerEvento_ValueChanged(object sender, EventArgs e)
        {
        }

        private void textBoxOraEvento_TextChanged(object sender, EventArgs e)
        {
        }

        private void textBoxEventoLuogo_TextChanged(object sender, EventArgs e)
        {
        }

        private void groupBoxEvento_Enter(object sender, EventArgs e)
        {
        }

        private void labelEventoLuogo_Click(object sender, EventArgs e)
        {
        }

        private void textBoxEventoIndirizzo_TextChanged(object sender, EventArgs e)
        {
        }

        private void labelEventoCivico_Click(object sender, EventArgs e)
        {
        }

        private void textBoxEventoCivico_TextChanged(object sender, EventArgs e)
        {
        }

        private void labelEventoIndirizzo_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Verifica se la stringa è un numero intero.
        /// </summary>
        /// <param name="c"></param>
        /// <returns>parsebile in un intero</returns>
        private bool IsInteger(string c)
        {
            // Used by the KeyPress handlers on single characters, so "7" gives true and "a" gives
            // false. Only FormatException is caught.
            try
            {
                int.Parse(c);
                return true;
            }
            catch (FormatException e)
            {
                return false;
            }
        }

        /// <summary>
        /// Cerca il separatore tra ore e minuti (':' oppure '.').
        /// </summary>
        /// <param name="c"></param>
        /// <returns>Posizione del carattere ':'</returns>
        private int GetSeparatorPosition(string c)
        {
            // Returns the index of ':' when it sits after the first character, otherwise the index
            // of '.', or -1 when neither is found. For example, "9:30" gives 1, "9.30" gives 1,
            // and ":30" looks for '.' and gives -1, so it is treated as having no separator. Any
            // exception returns 0, which callers also treat as no separator.
            try
            {
                int x = c.IndexOf(':');
                if (x <= 0)
                {
                    x = c.IndexOf('.');
                }
                return x;
            }
            catch
            {
                return 0;
            }
        }


        /// <summary>
        /// Normalises free time input into HH:mm, then checks the format and the range. On failure
        /// it shows a message, clears the box and sets Cancel, which keeps focus in the box. An
        /// empty box is accepted as is, and Save then leaves OraEvento unchanged.
        /// </summary>
        private void textBoxOraEvento_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            String pattern = @"^([0-9]{2}\:[0-9]{2})$";
            String ore = "";
            String cen = "";

            if (textBox != null && !string.IsNullOrEmpty(textBox.Text))
            {
                String x = textBox.Text;

                //***il try catch non serve a trappare il caso di un valore non valido, ma > di due carartteri. per questo esiste il regexpr.
                try
                {


                    int n = GetSeparatorPosition(x);
                    if (n > 0)
                    {
                        // With one or two characters before the separator, the hour is left-padded
                        // to two digits. For example, "9:5" gives hour "09" and, with one digit
                        // after the separator, minute "05", so "09:05". The input "9:" gives
                        // minute "0", and the result "09:0" fails the format check.
                        if (n <= 2)// cioè se ci sono uno o due caratteri prima di un eventuale ":"
                        {
                            ore = x.Substring(0, n);
                            if (ore.Length < 2)
                            {
                                ore = '0' + ore;
                            }

                            if (x.Length > n + 2) //per gestire i :30. per cui la string non ha più di due cifre dopo il :
                            {
                                cen = x.Substring(n + 1, 2);
                            }
                            else if (x.Length == n + 2) //manca ancora un car dopo il ":"
                            {
                                cen = '0' + x.Substring(n + 1);
                            }
                            else //se non c'è uno solo dopo il ":" sono considerati entrambi come minuti
                            {
                                cen = '0' + x.Substring(n + 1);
                            }
                        }
                        else //> di due è considerato come una ora in 23:30
                        {
                            // With three or more characters before the separator, only the first
                            // two are kept as the hour. For example, "123:4" gives "12:04".
                            ore = x.Substring(0, 2);
                            if (x.Length > n + 2)
                            { 
                                cen = x.Substring(n + 1, 2);
                            }
                            else
                            {
                                cen = '0' + x.Substring(n + 1);
                            }
                        }

                        textBox.Text = ore + ':' + cen;
                    }



                    else //se non c'è il carattere separatore 2330
                    {
                        // Without a separator, the digits are split by length. "7" gives "07:00",
                        // "12" gives "12:00", "930" gives "93:00", which later fails the range
                        // check, "2330" gives "23:30", and "12345" gives "12:34".
                        if (x.Length == 1)
                        {
                            ore = '0' + x;
                            cen = "00";
                        }
                        else if (x.Length == 2)
                        {
                            ore = x;
                            cen = "00";
                        }
                        else if (x.Length == 3)
                        {
                            ore = x.Substring(0, 2);
                            cen = '0' + x.Substring(2);
                        }
                        else if (x.Length == 5 || x.Length == 4)
                        {
                            ore = x.Substring(0, 2);
                            cen = x.Substring(2, 2);
                        }

                        textBox.Text = ore + ':' + cen;
                    }
                }
                catch (Exception noproblem)
                {
                    // An exception during the rebuild is only logged. The format and range checks
                    // below still run on the box text.
                    _Log.Warn(this, noproblem);
                }
                //******


                // verifica che la stringa inserita corrisponda al formato hh:mm
                if (!Regex.IsMatch(textBox.Text, pattern, RegexOptions.CultureInvariant))
                {
                    // Text that does not match the format, such as "09:0", is rejected here.
                    MessageBox.Show("Manca valore ORA");
                    e.Cancel = true;
                    textBox.Text = "";
                }
                else //verifica se è nel range
                {
                    // ore and cen are the parts built above. The range accepts hours 0 to 23 and
                    // minutes 0 to 59, the times that Save can store.
                    int intore = int.Parse(ore);
                    int intcen = int.Parse(cen);
                    if (intore < 0 || intore > 23 || intcen < 0 || intcen >= 60)
                    {
                        MessageBox.Show("Ora non valida: 00:00 - 23:59");
                        e.Cancel = true;
                        textBox.Text = "";
                    }
                }

            }
        }

        /// <summary>
        /// Lets only digits, backspace (character 8), ':' and '.' reach the box. Any other key is
        /// swallowed by setting Handled. With MaxLength 5, the validator sees at most five such
        /// characters.
        /// </summary>
        private void textBoxOraEvento_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!IsInteger(e.KeyChar.ToString()) && e.KeyChar != 8 && e.KeyChar != ':' && e.KeyChar != '.')
                e.Handled = true;
        }
        private void textBoxOraAbbandono_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!IsInteger(e.KeyChar.ToString()) && e.KeyChar != 8 && e.KeyChar != ':' && e.KeyChar != '.')
                e.Handled = true;
        }
        /// <summary>
        /// Same normalisation and checks as the event time validator; only the message texts
        /// differ.
        /// </summary>
        private void textBoxOraAbbandono_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            String pattern = @"^([0-9]{2}\:[0-9]{2})$";
            String ore = "";
            String cen = "";

            if (textBox != null && !string.IsNullOrEmpty(textBox.Text))
            {
                String x = textBox.Text;

                //***il try catch non serve a trappare il caso di un valore non valido, ma > di due carartteri. per questo esiste il regexpr.
                try
                {


                    int n = GetSeparatorPosition(x);
                    if (n > 0)
                    {
                        if (n <= 2)// cioè se ci sono uno o due caratteri prima di un eventuale ":"
                        {
                            ore = x.Substring(0, n);
                            if (ore.Length < 2)
                            {
                                ore = '0' + ore;
                            }

                            if (x.Length > n + 2) //per gestire i :30. per cui la string non ha più di due cifre dopo il :
                            {
                                cen = x.Substring(n + 1, 2);
                            }
                            else if (x.Length == n + 2) //manca ancora un car dopo il ":"
                            {
                                cen = '0' + x.Substring(n + 1);
                            }
                            else //se non c'è uno solo dopo il ":" sono considerati entrambi come minuti
                            {
                                cen = '0' + x.Substring(n + 1);
                            }
                        }
                        else //> di due è considerato come una ora in 23:30
                        {
                            ore = x.Substring(0, 2);
                            if (x.Length > n + 2)
                            {
                                cen = x.Substring(n + 1, 2);
                            }
                            else
                            {
                                cen = '0' + x.Substring(n + 1);
                            }
                        }

                        textBox.Text = ore + ':' + cen;
                    }



                    else //se non c'è il carattere separatore 2330
                    {
                        if (x.Length == 1)
                        {
                            ore = '0' + x;
                            cen = "00";
                        }
                        else if (x.Length == 2)
                        {
                            ore = x;
                            cen = "00";
                        }
                        else if (x.Length == 3)
                        {
                            ore = x.Substring(0, 2);
                            cen = '0' + x.Substring(2);
                        }
                        else if (x.Length == 5 || x.Length == 4)
                        {
                            ore = x.Substring(0, 2);
                            cen = x.Substring(2, 2);
                        }

                        textBox.Text = ore + ':' + cen;
                    }
                }
                catch (Exception noproblem)
                {
                    _Log.Warn(this, noproblem);
                }
                //******


                // verifica che la stringa inserita corrisponda al formato hh:mm
                if (!Regex.IsMatch(textBox.Text, pattern, RegexOptions.CultureInvariant))
                {
                    MessageBox.Show("Formato  di Ora non valido (00:00 - 23:59)");
                    e.Cancel = true;
                    textBox.Text = "";
                }
                else //verifica se è nel range
                {
                    int intore = int.Parse(ore);
                    int intcen = int.Parse(cen);
                    if (intore < 0 || intore > 23 || intcen < 0 || intcen >= 60)
                    {
                        MessageBox.Show("Ora non valida (00:00 - 23:59)");
                        e.Cancel = true;
                        textBox.Text = "";
                    }
                }

            }
        }

        //page 2b
        private void buttonCercaComuneDatoreLavoro_Click(object sender, EventArgs e)
        {
            // Only an OK result changes anything. The employer's ISTAT code is stored, and Cap is
            // reset to empty so an old code cannot survive a change of town. The postal codes for
            // the upper-cased town name are then listed. A single code is selected; otherwise the
            // text is left blank for the user to pick. The ASLs are reloaded for the new code.
            Comune comune = null;
            using (var f = new frmRicercaComune(_m))
            {
                if (f.ShowDialog() == DialogResult.OK)
                {
                    comune = f.Comune;
                    textBoxDatoreLavoroComune.ReadOnly = false;
                    textBoxDatoreLavoroComune.Text = comune.Nome;
                    textBoxDatoreLavoroComune.ReadOnly = true;
                    _certificato.DatoreLavoro.Domicilio.CodiceISTAT = comune.CodiceIstat;
                    _certificato.DatoreLavoro.Domicilio.Cap = string.Empty;
                    textBoxDatoreLavoroIstat.Text = comune.CodiceIstat;
                    // The CapManager is disposed when the block ends, after its list has been
                    // copied into the combo.
                    using (var capManager = new CapManager(_m.Pars))
                    {
                        List<Beans.Cap> capList = capManager.GetCapList(comune.Nome.ToUpper());
                        comboBoxDatoreLavoroCAP.Enabled = true;
                        comboBoxDatoreLavoroCAP.Items.Clear();

                        foreach (var item in capList)
                        {
                            comboBoxDatoreLavoroCAP.Items.Add(item.Id);
                        }

                        if (capList.Count == 1)
                        {
                            comboBoxDatoreLavoroCAP.SelectedIndex = 0;
                        }
                        else
                        {
                            comboBoxDatoreLavoroCAP.Text = "";
                        }
                    }

                    caricaAslDaIstat(comune.CodiceIstat,comboBoxDatoreLavoroAsl);
                }
            }
        }

        /// <summary>
        /// Fills comboAsl with the ASLs found for codiceIstat. With exactly one result, it is
        /// selected and the box is locked. With none or several, the box stays open and its text is
        /// blank.
        /// </summary>
        private void caricaAslDaIstat(string codiceIstat, ComboBox comboAsl)
        {
            List<string> aslList = extractor.GetAslFromIstat(codiceIstat);
            comboAsl.Enabled = true;
            comboAsl.Items.Clear();
            foreach (string asl in aslList)
            {
                comboAsl.Items.Add(asl);
            }

            if (aslList.Count == 1)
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

        #region Boilerplate Code
        private Label labelDataEvento;
        private Label labelNazione;
        private RadioButton radioButtonEstero;
        private RadioButton radioButtonItalia;
        private Label labelComune;
        private Label labelDataAssenza;
        private TextBox textBoxCauseCircostanze;
        private Label labelCauseCircostanze;
        private Label labelAbbandonoLavoro;
        private Button buttonCercaComune;
        private TextBox textBoxEventoComune;
        private TextBox textBoxOraAbbandono;
        private MyDateTimePicker dateTimePickerEvento;
        private TextBox textBoxEventoIstat;
        private Label labelEventoIstat;
        private TextBox textBoxOraEvento;
        private Label labelOraEvento;
        private TextBox textBoxEventoLuogo;
        private Label labelEventoLuogo;
        private ComboBox comboBoxNazione;
        private TextBox textBoxEventoCivico;
        private Label labelEventoCivico;
        private TextBox textBoxEventoIndirizzo;
        private Label labelEventoIndirizzo;
        private CheckBox checkBoxAbbandono;
        private GroupBox groupBoxDatoreLavoro;
        private TextBox textBoxDatoreLavoroIstat;
        private Label labelDatoreLavoroIstat;
        private ComboBox comboBoxDatoreLavoroCAP;
        private TextBox textBoxDatoreLavoroComune;
        private Button buttonCercaComuneDatoreLavoro;
        private Label labelDatoreLavoroCapAsl;
        private TextBox textBoxDatoreLavoroIndirizzo;
        private Label labelDatoreLavoroIndirizzo;
        private Label labelDatoreLavoroComune;
        private TextBox textBoxRagioneSociale;
        private Label labelRagioneSociale;
        private TextBox textBoxMansione;
        private Label labelMansione;
        private TextBox textBoxTitoloDatoreLavoro;
        private TextBox textBoxDatoreLavoroCivico;
        private Label labelDatoreLavoroCivico;
        private Label labelDatoreLavoroAsl;
        private ComboBox comboBoxDatoreLavoroAsl;
        /// <summary>
        /// ASL lookup used by caricaAslDaIstat, created in the constructor before
        /// InitializeComponent.
        /// </summary>
        private SqliteExtractor extractor;
        private System.ComponentModel.IContainer components;
        private TextBox textBoxTitoloEvento;
        private GroupBox groupBoxEvento;

/// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {



            // Designer components are released only on an explicit Dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            textBoxTitoloEvento = new TextBox();
            groupBoxEvento = new GroupBox();
            checkBoxAbbandono = new CheckBox();
            textBoxEventoCivico = new TextBox();
            labelEventoCivico = new Label();
            textBoxEventoIndirizzo = new TextBox();
            labelEventoIndirizzo = new Label();
            comboBoxNazione = new ComboBox();
            textBoxEventoLuogo = new TextBox();
            labelEventoLuogo = new Label();
            textBoxOraEvento = new TextBox();
            labelOraEvento = new Label();
            textBoxEventoIstat = new TextBox();
            labelEventoIstat = new Label();
            dateTimePickerEvento = new MyDateTimePicker();
            textBoxOraAbbandono = new TextBox();
            buttonCercaComune = new Button();
            textBoxEventoComune = new TextBox();
            labelAbbandonoLavoro = new Label();
            dateTimePickerAbbandono = new MyDateTimePicker();
            textBoxCauseCircostanze = new TextBox();
            labelCauseCircostanze = new Label();
            labelDataAssenza = new Label();
            labelComune = new Label();
            labelNazione = new Label();
            radioButtonEstero = new RadioButton();
            radioButtonItalia = new RadioButton();
            labelDataEvento = new Label();
            groupBoxDatoreLavoro = new GroupBox();
            comboBoxDatoreLavoroAsl = new ComboBox();
            textBoxDatoreLavoroCivico = new TextBox();
            labelDatoreLavoroCivico = new Label();
            labelDatoreLavoroAsl = new Label();
            textBoxMansione = new TextBox();
            labelMansione = new Label();
            textBoxDatoreLavoroIstat = new TextBox();
            labelDatoreLavoroIstat = new Label();
            comboBoxDatoreLavoroCAP = new ComboBox();
            textBoxDatoreLavoroComune = new TextBox();
            buttonCercaComuneDatoreLavoro = new Button();
            labelDatoreLavoroCapAsl = new Label();
            textBoxDatoreLavoroIndirizzo = new TextBox();
            labelDatoreLavoroIndirizzo = new Label();
            labelDatoreLavoroComune = new Label();
            textBoxRagioneSociale = new TextBox();
            labelRagioneSociale = new Label();
            textBoxTitoloDatoreLavoro = new TextBox();
            groupBoxEvento.SuspendLayout();
            groupBoxDatoreLavoro.SuspendLayout();
            SuspendLayout();
            // 
            // textBoxTitoloEvento
            // 
            textBoxTitoloEvento.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            textBoxTitoloEvento.Location = new System.Drawing.Point(0, 0);
            textBoxTitoloEvento.Name = "textBoxTitoloEvento";
            textBoxTitoloEvento.ReadOnly = true;
            textBoxTitoloEvento.Size = new System.Drawing.Size(735, 20);
            textBoxTitoloEvento.TabIndex = 3;
            textBoxTitoloEvento.Text = "DATI DELL\'EVENTO";
            textBoxTitoloEvento.TextAlign = HorizontalAlignment.Center;
            // 
            // groupBoxEvento
            // 
            groupBoxEvento.Controls.Add(checkBoxAbbandono);
            groupBoxEvento.Controls.Add(textBoxEventoCivico);
            groupBoxEvento.Controls.Add(labelEventoCivico);
            groupBoxEvento.Controls.Add(textBoxEventoIndirizzo);
            groupBoxEvento.Controls.Add(labelEventoIndirizzo);
            groupBoxEvento.Controls.Add(comboBoxNazione);
            groupBoxEvento.Controls.Add(textBoxEventoLuogo);
            groupBoxEvento.Controls.Add(labelEventoLuogo);
            groupBoxEvento.Controls.Add(textBoxOraEvento);
            groupBoxEvento.Controls.Add(labelOraEvento);
            groupBoxEvento.Controls.Add(textBoxEventoIstat);
            groupBoxEvento.Controls.Add(labelEventoIstat);
            groupBoxEvento.Controls.Add(dateTimePickerEvento);
            groupBoxEvento.Controls.Add(textBoxOraAbbandono);
            groupBoxEvento.Controls.Add(buttonCercaComune);
            groupBoxEvento.Controls.Add(textBoxEventoComune);
            groupBoxEvento.Controls.Add(labelAbbandonoLavoro);
            groupBoxEvento.Controls.Add(dateTimePickerAbbandono);
            groupBoxEvento.Controls.Add(textBoxCauseCircostanze);
            groupBoxEvento.Controls.Add(labelCauseCircostanze);
            groupBoxEvento.Controls.Add(labelDataAssenza);
            groupBoxEvento.Controls.Add(labelComune);
            groupBoxEvento.Controls.Add(labelNazione);
            groupBoxEvento.Controls.Add(radioButtonEstero);
            groupBoxEvento.Controls.Add(radioButtonItalia);
            groupBoxEvento.Controls.Add(labelDataEvento);
            groupBoxEvento.Location = new System.Drawing.Point(0, 20);
            groupBoxEvento.Name = "groupBoxEvento";
            groupBoxEvento.Size = new System.Drawing.Size(735, 315);
            groupBoxEvento.TabIndex = 4;
            groupBoxEvento.TabStop = false;
            groupBoxEvento.Text = "Evento";
            groupBoxEvento.Enter += groupBoxEvento_Enter;
            // 
            // checkBoxAbbandono
            // 
            checkBoxAbbandono.AutoSize = true;
            checkBoxAbbandono.Location = new System.Drawing.Point(186, 222);
            checkBoxAbbandono.Name = "checkBoxAbbandono";
            checkBoxAbbandono.Size = new System.Drawing.Size(15, 14);
            checkBoxAbbandono.TabIndex = 65;
            checkBoxAbbandono.UseVisualStyleBackColor = true;
            checkBoxAbbandono.CheckedChanged += checkBoxAbbandono_CheckedChanged;
            // 
            // textBoxEventoCivico
            // 
            textBoxEventoCivico.BackColor = System.Drawing.SystemColors.Window;
            textBoxEventoCivico.Location = new System.Drawing.Point(630, 178);
            textBoxEventoCivico.Name = "textBoxEventoCivico";
            textBoxEventoCivico.Size = new System.Drawing.Size(95, 20);
            textBoxEventoCivico.TabIndex = 64;
            textBoxEventoCivico.TextChanged += textBoxEventoCivico_TextChanged;
            // 
            // labelEventoCivico
            // 
            labelEventoCivico.AutoSize = true;
            labelEventoCivico.BackColor = System.Drawing.Color.Transparent;
            labelEventoCivico.Location = new System.Drawing.Point(559, 182);
            labelEventoCivico.Name = "labelEventoCivico";
            labelEventoCivico.Size = new System.Drawing.Size(51, 13);
            labelEventoCivico.TabIndex = 63;
            labelEventoCivico.Text = "(Opzional";
            labelEventoCivico.Click += labelEventoCivico_Click;
            // 
            // textBoxEventoIndirizzo
            // 
            textBoxEventoIndirizzo.BackColor = System.Drawing.SystemColors.Window;
            textBoxEventoIndirizzo.Location = new System.Drawing.Point(62, 178);
            textBoxEventoIndirizzo.MaxLength = 50;
            textBoxEventoIndirizzo.Multiline = true;
            textBoxEventoIndirizzo.Name = "textBoxEventoIndirizzo";
            textBoxEventoIndirizzo.Size = new System.Drawing.Size(476, 20);
            textBoxEventoIndirizzo.TabIndex = 62;
            textBoxEventoIndirizzo.Text = "";
            textBoxEventoIndirizzo.TextChanged += textBoxEventoIndirizzo_TextChanged;
            // 
            // labelEventoIndirizzo
            // 
            labelEventoIndirizzo.AutoSize = true;
            labelEventoIndirizzo.BackColor = System.Drawing.Color.Transparent;
            labelEventoIndirizzo.Location = new System.Drawing.Point(8, 182);
            labelEventoIndirizzo.Name = "labelEventoIndirizzo";
            labelEventoIndirizzo.Size = new System.Drawing.Size(45, 13);
            labelEventoIndirizzo.TabIndex = 61;
            labelEventoIndirizzo.Text = "Indirizzo";
            labelEventoIndirizzo.Click += labelEventoIndirizzo_Click;
            // 
            // comboBoxNazione
            // 
            comboBoxNazione.AutoCompleteMode = AutoCompleteMode.Append;
            comboBoxNazione.BackColor = System.Drawing.Color.Aquamarine;
            comboBoxNazione.FormattingEnabled = true;
            comboBoxNazione.Location = new System.Drawing.Point(193, 110);
            comboBoxNazione.Name = "comboBoxNazione";
            comboBoxNazione.Size = new System.Drawing.Size(337, 21);
            comboBoxNazione.TabIndex = 60;
            comboBoxNazione.Visible = false;
            // 
            // textBoxEventoLuogo
            // 
            textBoxEventoLuogo.BackColor = System.Drawing.Color.Aquamarine;
            textBoxEventoLuogo.Location = new System.Drawing.Point(10, 73);
            textBoxEventoLuogo.MaxLength = 130;
            textBoxEventoLuogo.Name = "textBoxEventoLuogo";
            textBoxEventoLuogo.Size = new System.Drawing.Size(701, 20);
            textBoxEventoLuogo.TabIndex = 59;
            textBoxEventoLuogo.TextChanged += textBoxEventoLuogo_TextChanged;
            // 
            // labelEventoLuogo
            // 
            labelEventoLuogo.AutoSize = true;
            labelEventoLuogo.BackColor = System.Drawing.Color.Transparent;
            labelEventoLuogo.Location = new System.Drawing.Point(8, 57);
            labelEventoLuogo.Name = "labelEventoLuogo";
            labelEventoLuogo.Size = new System.Drawing.Size(280, 13);
            labelEventoLuogo.TabIndex = 58;
            labelEventoLuogo.Text = "Luogo dell'evento (specificare sede ospedaliera se ricovero)";
            labelEventoLuogo.Click += labelEventoLuogo_Click;
            // 
            // textBoxOraEvento
            // 
            textBoxOraEvento.Location = new System.Drawing.Point(473, 20);
            textBoxOraEvento.MaxLength = 5;
            textBoxOraEvento.Name = "textBoxOraEvento";
            textBoxOraEvento.Size = new System.Drawing.Size(91, 20);
            textBoxOraEvento.TabIndex = 57;
            textBoxOraEvento.TextChanged += textBoxOraEvento_TextChanged;
            textBoxOraEvento.KeyPress += textBoxOraEvento_KeyPress;
            textBoxOraEvento.Validating += textBoxOraEvento_Validating;
            // 
            // labelOraEvento
            // 
            labelOraEvento.AutoSize = true;
            labelOraEvento.BackColor = System.Drawing.Color.Transparent;
            labelOraEvento.Location = new System.Drawing.Point(302, 24);
            labelOraEvento.Name = "labelOraEvento";
            labelOraEvento.Size = new System.Drawing.Size(165, 13);
            labelOraEvento.TabIndex = 56;
            labelOraEvento.Text = "Ora esatta presunta di accadimento";
            // 
            // textBoxEventoIstat
            // 
            textBoxEventoIstat.Location = new System.Drawing.Point(536, 141);
            textBoxEventoIstat.Name = "textBoxEventoIstat";
            textBoxEventoIstat.ReadOnly = true;
            textBoxEventoIstat.Size = new System.Drawing.Size(189, 20);
            textBoxEventoIstat.TabIndex = 55;
            // 
            // labelEventoIstat
            // 
            labelEventoIstat.AutoSize = true;
            labelEventoIstat.BackColor = System.Drawing.Color.Transparent;
            labelEventoIstat.Location = new System.Drawing.Point(467, 144);
            labelEventoIstat.Name = "labelEventoIstat";
            labelEventoIstat.Size = new System.Drawing.Size(63, 13);
            labelEventoIstat.TabIndex = 54;
            labelEventoIstat.Text = "Codice ISTAT";
            // 
            // dateTimePickerEvento
            // 
            dateTimePickerEvento.BackColor = System.Drawing.Color.Aquamarine;
            dateTimePickerEvento.Format = DateTimePickerFormat.Short;
            dateTimePickerEvento.Location = new System.Drawing.Point(80, 20);
            dateTimePickerEvento.Name = "dateTimePickerEvento";
            dateTimePickerEvento.Size = new System.Drawing.Size(110, 20);
            dateTimePickerEvento.TabIndex = 53;
            dateTimePickerEvento.ValueChanged += dateTimePickerEvento_ValueChanged;
            // 
            // textBoxOraAbbandono
            // 
            textBoxOraAbbandono.Enabled = false;
            textBoxOraAbbandono.Location = new System.Drawing.Point(497, 219);
            textBoxOraAbbandono.MaxLength = 5;
            textBoxOraAbbandono.Name = "textBoxOraAbbandono";
            textBoxOraAbbandono.Size = new System.Drawing.Size(91, 20);
            textBoxOraAbbandono.TabIndex = 52;
            textBoxOraAbbandono.Validating += textBoxOraAbbandono_Validating;
            textBoxOraAbbandono.KeyPress +=textBoxOraAbbandono_KeyPress;
            // 
            // buttonCercaComune
            // 
            buttonCercaComune.Location = new System.Drawing.Point(6, 139);
            buttonCercaComune.Name = "buttonCercaComune";
            buttonCercaComune.Size = new System.Drawing.Size(91, 23);
            buttonCercaComune.TabIndex = 51;
            buttonCercaComune.Text = "Trova Comune";
            buttonCercaComune.UseVisualStyleBackColor = true;
            buttonCercaComune.Click += buttonCercaComune_Click;
            // 
            // textBoxEventoComune
            // 
            textBoxEventoComune.BackColor = System.Drawing.Color.Aquamarine;
            textBoxEventoComune.Location = new System.Drawing.Point(172, 141);
            textBoxEventoComune.Name = "textBoxEventoComune";
            textBoxEventoComune.ReadOnly = true;
            textBoxEventoComune.Size = new System.Drawing.Size(289, 20);
            textBoxEventoComune.TabIndex = 50;
            // 
            // labelAbbandonoLavoro
            // 
            labelAbbandonoLavoro.AutoSize = true;
            labelAbbandonoLavoro.BackColor = System.Drawing.Color.Transparent;
            labelAbbandonoLavoro.Location = new System.Drawing.Point(378, 222);
            labelAbbandonoLavoro.Name = "labelAbbandonoLavoro";
            labelAbbandonoLavoro.Size = new System.Drawing.Size(111, 13);
            labelAbbandonoLavoro.TabIndex = 47;
            labelAbbandonoLavoro.Text = "Effettivo abbandono l.";
            // 
            // dateTimePickerAbbandono
            // 
            dateTimePickerAbbandono.CalendarMonthBackground = System.Drawing.Color.WhiteSmoke;
            dateTimePickerAbbandono.Checked = false;
            dateTimePickerAbbandono.Format = DateTimePickerFormat.Short;
            dateTimePickerAbbandono.Location = new System.Drawing.Point(202, 219);
            dateTimePickerAbbandono.Name = "dateTimePickerAbbandono";
            dateTimePickerAbbandono.ShowCheckBox = true;
            dateTimePickerAbbandono.Size = new System.Drawing.Size(120, 20);
            dateTimePickerAbbandono.TabIndex = 45;
            dateTimePickerAbbandono.ValueChanged += dateTimePickerAbbandono_ValueChanged;
            // 
            // textBoxCauseCircostanze
            // 
            textBoxCauseCircostanze.BackColor = System.Drawing.Color.Aquamarine;
            textBoxCauseCircostanze.Location = new System.Drawing.Point(144, 250);
            textBoxCauseCircostanze.MaxLength = 600;
            textBoxCauseCircostanze.Multiline = true;
            textBoxCauseCircostanze.Name = "textBoxCauseCircostanze";
            textBoxCauseCircostanze.Size = new System.Drawing.Size(581, 33);
            textBoxCauseCircostanze.TabIndex = 40;
            // 
            // labelCauseCircostanze
            // 
            labelCauseCircostanze.AutoSize = true;
            labelCauseCircostanze.BackColor = System.Drawing.Color.Transparent;
            labelCauseCircostanze.Location = new System.Drawing.Point(8, 253);
            labelCauseCircostanze.Name = "labelCauseCircostanze";
            labelCauseCircostanze.Size = new System.Drawing.Size(103, 13);
            labelCauseCircostanze.TabIndex = 39;
            labelCauseCircostanze.Text = "Cause e circostanze";
            // 
            // labelDataAssenza
            // 
            labelDataAssenza.AutoSize = true;
            labelDataAssenza.BackColor = System.Drawing.Color.Transparent;
            labelDataAssenza.Location = new System.Drawing.Point(8, 222);
            labelDataAssenza.Name = "labelDataAssenza";
            labelDataAssenza.Size = new System.Drawing.Size(174, 13);
            labelDataAssenza.TabIndex = 38;
            labelDataAssenza.Text = "In caso ricovero data assenza dal lav.";
            // 
            // labelComune
            // 
            labelComune.AutoSize = true;
            labelComune.BackColor = System.Drawing.Color.Transparent;
            labelComune.Location = new System.Drawing.Point(120, 144);
            labelComune.Name = "labelComune";
            labelComune.Size = new System.Drawing.Size(46, 13);
            labelComune.TabIndex = 35;
            labelComune.Text = "Comune";
            // 
            // labelNazione
            // 
            labelNazione.AutoSize = true;
            labelNazione.BackColor = System.Drawing.Color.Transparent;
            labelNazione.Location = new System.Drawing.Point(7, 111);
            labelNazione.Name = "labelNazione";
            labelNazione.Size = new System.Drawing.Size(49, 13);
            labelNazione.TabIndex = 32;
            labelNazione.Text = "Nazione:";
            // 
            // radioButtonEstero
            // 
            radioButtonEstero.AutoSize = true;
            radioButtonEstero.BackColor = System.Drawing.Color.Aquamarine;
            radioButtonEstero.Location = new System.Drawing.Point(123, 111);
            radioButtonEstero.Name = "radioButtonEstero";
            radioButtonEstero.Size = new System.Drawing.Size(55, 17);
            radioButtonEstero.TabIndex = 31;
            radioButtonEstero.TabStop = true;
            radioButtonEstero.Text = "Estero";
            radioButtonEstero.UseVisualStyleBackColor = false;
            radioButtonEstero.CheckedChanged += radioButtonEstero_CheckedChanged;
            // 
            // radioButtonItalia
            // 
            radioButtonItalia.AutoSize = true;
            radioButtonItalia.BackColor = System.Drawing.Color.Aquamarine;
            radioButtonItalia.Checked = true;
            radioButtonItalia.Location = new System.Drawing.Point(62, 111);
            radioButtonItalia.Name = "radioButtonItalia";
            radioButtonItalia.Size = new System.Drawing.Size(47, 17);
            radioButtonItalia.TabIndex = 30;
            radioButtonItalia.TabStop = true;
            radioButtonItalia.Text = "Italia";
            radioButtonItalia.UseVisualStyleBackColor = false;
            radioButtonItalia.CheckedChanged += radioButtonItalia_CheckedChanged;
            // 
            // labelDataEvento
            // 
            labelDataEvento.AutoSize = true;
            labelDataEvento.BackColor = System.Drawing.Color.Transparent;
            labelDataEvento.Location = new System.Drawing.Point(8, 24);
            labelDataEvento.Name = "labelDataEvento";
            labelDataEvento.Size = new System.Drawing.Size(66, 13);
            labelDataEvento.TabIndex = 0;
            labelDataEvento.Text = "Data evento";
            // 
            // groupBoxDatoreLavoro
            // 
            groupBoxDatoreLavoro.Controls.Add(comboBoxDatoreLavoroAsl);
            groupBoxDatoreLavoro.Controls.Add(textBoxDatoreLavoroCivico);
            groupBoxDatoreLavoro.Controls.Add(labelDatoreLavoroCivico);
            groupBoxDatoreLavoro.Controls.Add(labelDatoreLavoroAsl);
            groupBoxDatoreLavoro.Controls.Add(textBoxMansione);
            groupBoxDatoreLavoro.Controls.Add(labelMansione);
            groupBoxDatoreLavoro.Controls.Add(textBoxDatoreLavoroIstat);
            groupBoxDatoreLavoro.Controls.Add(labelDatoreLavoroIstat);
            groupBoxDatoreLavoro.Controls.Add(comboBoxDatoreLavoroCAP);
            groupBoxDatoreLavoro.Controls.Add(textBoxDatoreLavoroComune);
            groupBoxDatoreLavoro.Controls.Add(buttonCercaComuneDatoreLavoro);
            groupBoxDatoreLavoro.Controls.Add(labelDatoreLavoroCapAsl);
            groupBoxDatoreLavoro.Controls.Add(textBoxDatoreLavoroIndirizzo);
            groupBoxDatoreLavoro.Controls.Add(labelDatoreLavoroIndirizzo);
            groupBoxDatoreLavoro.Controls.Add(labelDatoreLavoroComune);
            groupBoxDatoreLavoro.Controls.Add(textBoxRagioneSociale);
            groupBoxDatoreLavoro.Controls.Add(labelRagioneSociale);
            groupBoxDatoreLavoro.Location = new System.Drawing.Point(0, 335);
            groupBoxDatoreLavoro.Name = "groupBoxDatoreLavoro";
            groupBoxDatoreLavoro.Size = new System.Drawing.Size(735, 220);
            groupBoxDatoreLavoro.TabIndex = 65;
            groupBoxDatoreLavoro.TabStop = false;
            groupBoxDatoreLavoro.Text = "Datore di Lavoro";
            // 
            // comboBoxDatoreLavoroAsl
            // 
            comboBoxDatoreLavoroAsl.BackColor = System.Drawing.SystemColors.Control;
            comboBoxDatoreLavoroAsl.Enabled = false;
            comboBoxDatoreLavoroAsl.FormattingEnabled = true;
            comboBoxDatoreLavoroAsl.Location = new System.Drawing.Point(453, 146);
            comboBoxDatoreLavoroAsl.Name = "comboBoxDatoreLavoroAsl";
            comboBoxDatoreLavoroAsl.Size = new System.Drawing.Size(95, 21);
            comboBoxDatoreLavoroAsl.TabIndex = 67;
            // 
            // textBoxDatoreLavoroCivico
            // 
            textBoxDatoreLavoroCivico.BackColor = System.Drawing.SystemColors.Window;
            textBoxDatoreLavoroCivico.Location = new System.Drawing.Point(630, 77);
            textBoxDatoreLavoroCivico.MaxLength = 5;
            textBoxDatoreLavoroCivico.Name = "textBoxDatoreLavoroCivico";
            textBoxDatoreLavoroCivico.Size = new System.Drawing.Size(95, 20);
            textBoxDatoreLavoroCivico.TabIndex = 66;
            // 
            // labelDatoreLavoroCivico
            // 
            labelDatoreLavoroCivico.AutoSize = true;
            labelDatoreLavoroCivico.BackColor = System.Drawing.Color.Transparent;
            labelDatoreLavoroCivico.Location = new System.Drawing.Point(559, 80);
            labelDatoreLavoroCivico.Name = "labelDatoreLavoroCivico";
            labelDatoreLavoroCivico.Size = new System.Drawing.Size(51, 13);
            labelDatoreLavoroCivico.TabIndex = 65;
            labelDatoreLavoroCivico.Text = "Civico N°*";
            // 
            // labelDatoreLavoroAsl
            // 
            labelDatoreLavoroAsl.AutoSize = true;
            labelDatoreLavoroAsl.BackColor = System.Drawing.Color.Transparent;
            labelDatoreLavoroAsl.Location = new System.Drawing.Point(397, 151);
            labelDatoreLavoroAsl.Name = "labelDatoreLavoroAsl";
            labelDatoreLavoroAsl.Size = new System.Drawing.Size(27, 13);
            labelDatoreLavoroAsl.TabIndex = 55;
            labelDatoreLavoroAsl.Text = "CAP";
            // 
            // textBoxMansione
            // 
            textBoxMansione.Location = new System.Drawing.Point(155, 176);
            textBoxMansione.MaxLength = 50;
            textBoxMansione.Multiline = true;
            textBoxMansione.Name = "textBoxMansione";
            textBoxMansione.Size = new System.Drawing.Size(569, 33);
            textBoxMansione.TabIndex = 54;
            // 
            // labelMansione
            // 
            labelMansione.AutoSize = true;
            labelMansione.BackColor = System.Drawing.Color.Transparent;
            labelMansione.Location = new System.Drawing.Point(7, 179);
            labelMansione.Name = "labelMansione";
            labelMansione.Size = new System.Drawing.Size(123, 13);
            labelMansione.TabIndex = 53;
            labelMansione.Text = "Mansione / Qualifica *";
            // 
            // textBoxDatoreLavoroIstat
            // 
            textBoxDatoreLavoroIstat.Location = new System.Drawing.Point(186, 147);
            textBoxDatoreLavoroIstat.Name = "textBoxDatoreLavoroIstat";
            textBoxDatoreLavoroIstat.ReadOnly = true;
            textBoxDatoreLavoroIstat.Size = new System.Drawing.Size(146, 20);
            textBoxDatoreLavoroIstat.TabIndex = 52;
            // 
            // labelDatoreLavoroIstat
            // 
            labelDatoreLavoroIstat.AutoSize = true;
            labelDatoreLavoroIstat.BackColor = System.Drawing.Color.Transparent;
            labelDatoreLavoroIstat.Location = new System.Drawing.Point(103, 150);
            labelDatoreLavoroIstat.Name = "labelDatoreLavoroIstat";
            labelDatoreLavoroIstat.Size = new System.Drawing.Size(74, 13);
            labelDatoreLavoroIstat.TabIndex = 51;
            labelDatoreLavoroIstat.Text = "Codice ISTAT*";
            // 
            // comboBoxDatoreLavoroCAP
            // 
            comboBoxDatoreLavoroCAP.Enabled = false;
            comboBoxDatoreLavoroCAP.FormattingEnabled = true;
            comboBoxDatoreLavoroCAP.Location = new System.Drawing.Point(453, 115);
            comboBoxDatoreLavoroCAP.Name = "comboBoxDatoreLavoroCAP";
            comboBoxDatoreLavoroCAP.Size = new System.Drawing.Size(95, 21);
            comboBoxDatoreLavoroCAP.TabIndex = 47;
            // 
            // textBoxDatoreLavoroComune
            // 
            textBoxDatoreLavoroComune.Location = new System.Drawing.Point(155, 113);
            textBoxDatoreLavoroComune.Name = "textBoxDatoreLavoroComune";
            textBoxDatoreLavoroComune.ReadOnly = true;
            textBoxDatoreLavoroComune.Size = new System.Drawing.Size(177, 20);
            textBoxDatoreLavoroComune.TabIndex = 46;
            // 
            // buttonCercaComuneDatoreLavoro
            // 
            buttonCercaComuneDatoreLavoro.Location = new System.Drawing.Point(7, 113);
            buttonCercaComuneDatoreLavoro.Name = "buttonCercaComuneDatoreLavoro";
            buttonCercaComuneDatoreLavoro.Size = new System.Drawing.Size(89, 23);
            buttonCercaComuneDatoreLavoro.TabIndex = 45;
            buttonCercaComuneDatoreLavoro.Text = "Cerca Comune";
            buttonCercaComuneDatoreLavoro.UseVisualStyleBackColor = true;
            buttonCercaComuneDatoreLavoro.Click +=  buttonCercaComuneDatoreLavoro_Click;
            // 
            // labelDatoreLavoroCapAsl
            // 
            labelDatoreLavoroCapAsl.AutoSize = true;
            labelDatoreLavoroCapAsl.BackColor = System.Drawing.Color.Transparent;
            labelDatoreLavoroCapAsl.Location = new System.Drawing.Point(397, 118);
            labelDatoreLavoroCapAsl.Name = "labelDatoreLavoroCapAsl";
            labelDatoreLavoroCapAsl.Size = new System.Drawing.Size(37, 13);
            labelDatoreLavoroCapAsl.TabIndex = 44;
            labelDatoreLavoroCapAsl.Text = "Cap;Asl";
            // 
            // textBoxDatoreLavoroIndirizzo
            // 
            textBoxDatoreLavoroIndirizzo.Location = new System.Drawing.Point(65, 77);
            textBoxDatoreLavoroIndirizzo.MaxLength = 50;
            textBoxDatoreLavoroIndirizzo.Name = "textBoxDatoreLavoroIndirizzo";
            textBoxDatoreLavoroIndirizzo.Size = new System.Drawing.Size(473, 20);
            textBoxDatoreLavoroIndirizzo.TabIndex = 42;
            // 
            // labelDatoreLavoroIndirizzo
            // 
            labelDatoreLavoroIndirizzo.AutoSize = true;
            labelDatoreLavoroIndirizzo.BackColor = System.Drawing.Color.Transparent;
            labelDatoreLavoroIndirizzo.Location = new System.Drawing.Point(8, 80);
            labelDatoreLavoroIndirizzo.Name = "labelDatoreLavoroIndirizzo";
            labelDatoreLavoroIndirizzo.Size = new System.Drawing.Size(45, 13);
            labelDatoreLavoroIndirizzo.TabIndex = 41;
            labelDatoreLavoroIndirizzo.Text = "Indirizzo";
            // 
            // labelDatoreLavoroComune
            // 
            labelDatoreLavoroComune.AutoSize = true;
            labelDatoreLavoroComune.BackColor = System.Drawing.Color.Transparent;
            labelDatoreLavoroComune.Location = new System.Drawing.Point(103, 118);
            labelDatoreLavoroComune.Name = "labelDatoreLavoroComune";
            labelDatoreLavoroComune.Size = new System.Drawing.Size(46, 13);
            labelDatoreLavoroComune.TabIndex = 39;
            labelDatoreLavoroComune.Text = "Comune";
            // 
            // textBoxRagioneSociale
            // 
            textBoxRagioneSociale.BackColor = System.Drawing.Color.Aquamarine;
            textBoxRagioneSociale.Location = new System.Drawing.Point(8, 43);
            textBoxRagioneSociale.MaxLength = 70;
            textBoxRagioneSociale.Name = "textBoxRagioneSociale";
            textBoxRagioneSociale.Size = new System.Drawing.Size(716, 20);
            textBoxRagioneSociale.TabIndex = 3;
            // 
            // labelRagioneSociale
            // 
            labelRagioneSociale.AutoSize = true;
            labelRagioneSociale.BackColor = System.Drawing.Color.Transparent;
            labelRagioneSociale.Location = new System.Drawing.Point(8, 25);
            labelRagioneSociale.Name = "labelRagioneSociale";
            labelRagioneSociale.Size = new System.Drawing.Size(266, 13);
            labelRagioneSociale.TabIndex = 2;
            labelRagioneSociale.Text = "Ragione sociale del datore di lavoro / Cognome e Nome*";
            // 
            // textBoxTitoloDatoreLavoro
            // 
            textBoxTitoloDatoreLavoro.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            textBoxTitoloDatoreLavoro.Location = new System.Drawing.Point(0, 335);
            textBoxTitoloDatoreLavoro.Name = "textBoxTitoloDatoreLavoro";
            textBoxTitoloDatoreLavoro.ReadOnly = true;
            textBoxTitoloDatoreLavoro.Size = new System.Drawing.Size(735, 20);
            textBoxTitoloDatoreLavoro.TabIndex = 66;
            textBoxTitoloDatoreLavoro.Text = "DATORE DI LAVORO";
            textBoxTitoloDatoreLavoro.TextAlign = HorizontalAlignment.Center;
            // 
            // Page3
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            Controls.Add(textBoxTitoloDatoreLavoro);
            Controls.Add(groupBoxDatoreLavoro);
            Controls.Add(groupBoxEvento);
            Controls.Add(textBoxTitoloEvento);
            Name = "Page3";
            Size = new System.Drawing.Size(735, 728);
            VisibleChanged += new EventHandler(Page3_VisibleChanged);
            groupBoxEvento.ResumeLayout(false);
            groupBoxEvento.PerformLayout();
            groupBoxDatoreLavoro.ResumeLayout(false);
            groupBoxDatoreLavoro.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }
        #endregion

#endregion

        /// <summary>
        /// Quando la pagina diventa visibile adatta l'etichetta della data e i campi dell'abbandono lavoro
        /// in base al flag della malattia infettiva e al tipo di prognosi.
        /// </summary>
        private void Page3_VisibleChanged(object c, EventArgs e)
        {
            // The layout depends on the certificate. A MalattiaInfettiva value of S relabels the
            // date and disables abandonment entirely. An AssenzaPrognosi makes abandonment
            // optional behind the checkbox. Any other case leaves the abandonment fields open,
            // with the checkbox hidden.
            if (Visible)
            {
                // A null MalattiaInfettiva is treated like a value other than S. The label and the
                // picker position switch between the two layouts.
                if (_certificato.DatiCertificato.MalattiaInfettiva != null)
                {
                    if (_certificato.DatiCertificato.MalattiaInfettiva.Value == SINOType.S)
                    {
                        labelDataEvento.Text = "Data Fine Assenza";
                        dateTimePickerEvento.Left = 186;

                    }
                    else
                    {
                        labelDataEvento.Text = "Data Evento";
                        dateTimePickerEvento.Left = 80;
                    }
                }
                else
                {
                    labelDataEvento.Text = "Data Evento";
                    dateTimePickerEvento.Left = 80;
                }


                if (_certificato.DatiCertificato.MalattiaInfettiva != null)
                {
                    if (_certificato.DatiCertificato.MalattiaInfettiva.Value == SINOType.S)
                    {
                        textBoxOraAbbandono.ReadOnly = true;
                        textBoxOraAbbandono.Enabled = false;
                        textBoxOraAbbandono.BackColor = SystemColors.Control;

                        // With the picker disabled and the checkbox hidden, Save clears both
                        // abandonment values and CheckMandatory skips them.
                        dateTimePickerAbbandono.Enabled = false;
                        dateTimePickerAbbandono.BackColor = SystemColors.Control;

                        checkBoxAbbandono.Visible = false;
                        textBoxOraAbbandono.Text = string.Empty;
                        // This early return skips the Prognosi branch, so the abandonment fields
                        // stay disabled while MalattiaInfettiva is S.
                        return;
                    }
                }

                // The type test is an exact GetType comparison, so an object of a class derived
                // from AssenzaPrognosi takes the else branch.
                if (_certificato.DatiCertificato.Prognosi != null && _certificato.DatiCertificato.Prognosi.GetType() == typeof(AssenzaPrognosi))
                {
                    // The time box's writability follows the checkbox as it stands when the page
                    // is shown. The checkbox handler keeps it in step afterwards.
                    textBoxOraAbbandono.ReadOnly = !checkBoxAbbandono.Checked;
                    textBoxOraAbbandono.Enabled = true;
                    textBoxOraAbbandono.BackColor = SystemColors.Window;

                    dateTimePickerAbbandono.Enabled = true;
                    dateTimePickerAbbandono.BackColor = SystemColors.Window;

                    checkBoxAbbandono.Visible = true;
                }
                else
                {
                    // Here the checkbox is hidden and the picker is enabled, so Save always stores
                    // an abandonment date. CheckMandatory then requires the abandonment time.
                    textBoxOraAbbandono.ReadOnly = false;
                    textBoxOraAbbandono.Enabled = true;
                    textBoxOraAbbandono.BackColor = Color.Aquamarine;

                    dateTimePickerAbbandono.Enabled = true;
                    dateTimePickerAbbandono.BackColor = Color.Aquamarine;

                    checkBoxAbbandono.Visible = false;
                }
            }
        }

        /// <summary>
        /// Ticking enables the picker and unlocks the time box. Unticking clears only the time
        /// text; Save clears the certificate values when the visible checkbox is unticked.
        /// </summary>
        private void checkBoxAbbandono_CheckedChanged(object c, EventArgs e)
        {
            textBoxOraAbbandono.ReadOnly = !checkBoxAbbandono.Checked;
            dateTimePickerAbbandono.Enabled = checkBoxAbbandono.Checked;
            if (!checkBoxAbbandono.Checked)
            {
                textBoxOraAbbandono.Text = string.Empty;
            }
        }
    }
}
