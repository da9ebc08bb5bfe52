/*
 * Edits the employer section of a medical certificate. SetCertificato copies the certificate's
 * employer data into the controls, and Save copies them back, then optionally runs
 * MandatoryParamsArePresent, which checks the certificate rather than the controls. The comune
 * button and the Italia checkbox write comune, ISTAT code and CAP into the certificate as soon as
 * they act, even if Save is never called. All of these share the cert field, so SetCertificato
 * must run before Save or either event handler.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using log4net;
using Eu.Dedalus.MilleCommons.Beans;
using MilleBridge;

namespace Inail
{
	/// <summary>
	/// Pagina 4 dei dati INAIL.
	/// </summary>
	public partial class Page4 : UserControl
	{
		private static readonly ILog logger = LogManager.GetLogger(typeof(Page4));

        /// <summary>
        /// Placeholder offered as the only CAP for a foreign address; Save compares against it so
        /// it is never written as a CAP.
        /// </summary>
        private string CAP_NON_DISPONIBILE = "N.D.";

        /// <summary>
        /// Certificate being edited; set only by SetCertificato and changed in place by Save and
        /// both event handlers.
        /// </summary>
        private Resources.CertificatoMedicoType cert;
		private MillebridgeLogic mille;

		/// <summary>
		/// Inizializza una nuova istanza della classe Page4 e crea le liste per le combo box.
		/// </summary>
		/// <param name="m">MillebridgeLogic come classe gestione per l'accesso ai dati.</param>
		public Page4(MillebridgeLogic m,List<KeyValuePair<string,string>> liNazioni)
		{
			InitializeComponent();
			mille = m;
			
			// Key "0" with empty text stands for no choice; every other key must equal a name of
			// SettoreLavorativoType, because Save turns it back with Enum.Parse.
			List<KeyValuePair<string, string>> liGestSettori = new List<KeyValuePair<string,string>>();
			KeyValuePair<string, string> kv = new KeyValuePair<string, string>("0", "");
			liGestSettori.Add(kv);
			kv = new KeyValuePair<string, string>("A", "Agricoltura");
			liGestSettori.Add(kv);
			kv = new KeyValuePair<string, string>("I", "Industria");
			liGestSettori.Add(kv);
			kv = new KeyValuePair<string, string>("S", "Pubblica amministrazione");
			liGestSettori.Add(kv);
			kv = new KeyValuePair<string, string>("X", "Artigianato");
			liGestSettori.Add(kv);
			kv = new KeyValuePair<string, string>("Y", "Servizi o terziario");
			liGestSettori.Add(kv);
			kv = new KeyValuePair<string, string>("Z", "Altro");
			liGestSettori.Add(kv);

			comboBoxGestioneSettore.DataSource = new BindingSource(liGestSettori, null);
			comboBoxGestioneSettore.DisplayMember = "Value";
			comboBoxGestioneSettore.ValueMember = "Key";

			if (liNazioni.Count > 0)
			{
				comboBoxNazione.DataSource = new BindingSource(liNazioni, null);
				comboBoxNazione.DisplayMember = "Value";
				comboBoxNazione.ValueMember = "Key";
			}
		}

		/// <summary>
		/// Imposta nella vista il certificato.
		/// </summary>
		/// <param name="c">Certificato contenente il datore di lavoro.</param>
		public void SetCertificato(Resources.CertificatoMedicoType c)
		{
			// Stored first, because setting checkBoxItalia.Checked below can raise
			// checkBoxItalia_CheckedChanged, which writes into cert.
			cert = c;

			if (cert.DatoreLavoro.SettoreLavorativo != null )
			{
				// The enum name, for example "I", matches a combo key, so that sector is selected.
				comboBoxGestioneSettore.SelectedValue = c.DatoreLavoro.SettoreLavorativo.Value.ToString();
			}
			textBoxRagioneSociale.Text = cert.DatoreLavoro.RagioneSociale;
			textBoxIndirizzo.Text = cert.DatoreLavoro.Domicilio.Indirizzo;
			// An empty ISTAT code leaves the comune boxes and the checkbox untouched. The else
			// below belongs to the inner test, so only "999999", the code
			// checkBoxItalia_CheckedChanged writes for a foreign address, unchecks Italia, and
			// that runs the handler again.
			if (!string.IsNullOrEmpty(cert.DatoreLavoro.Domicilio.DatiComunali.CodiceISTAT))
                if (cert.DatoreLavoro.Domicilio.DatiComunali.CodiceISTAT != "999999")
                { 
				    if (!string.IsNullOrEmpty(cert.DatoreLavoro.Domicilio.DatiComunali.NomeComune))
				    { 
					    textBoxComune.Text = cert.DatoreLavoro.Domicilio.DatiComunali.NomeComune;
				    }
				    else if (!string.IsNullOrEmpty(cert.DatoreLavoro.Domicilio.DatiComunali.CodiceISTAT))
				    {
					    // If the lookup finds no name or throws, the ISTAT code itself is shown in
					    // the comune box; an exception is only logged at debug level.
					    try
					    { 
						    string nomeComune = null;
						    ICity c2 = mille.GetComuneFromIstat(cert.DatoreLavoro.Domicilio.DatiComunali.CodiceISTAT);
						    if (c2 != null) { nomeComune = c2.Nome; }
						    if (!string.IsNullOrEmpty(nomeComune))
						    { 
							    textBoxComune.Text = nomeComune;
						    }
						    else
						    {
							    textBoxComune.Text = cert.DatoreLavoro.Domicilio.DatiComunali.CodiceISTAT;
						    }
						    textBoxCodiceIstat.Text = cert.DatoreLavoro.Domicilio.DatiComunali.CodiceISTAT;
                        }
					    catch (Exception e)
					    {
						    textBoxComune.Text = cert.DatoreLavoro.Domicilio.DatiComunali.CodiceISTAT;
						    logger.Debug(this,e);
					    }
                    }
                }
                else
                {
                    checkBoxItalia.Checked = false;
                }
            if (!string.IsNullOrEmpty(cert.DatoreLavoro.Domicilio.Cap) && c.DatoreLavoro.Domicilio.Cap != "99999")
            {
				// Only the stored CAP is offered; the combo stays disabled until a comune is
				// chosen.
				comboBoxCap.Items.Clear();
                comboBoxCap.Items.Add(c.DatoreLavoro.Domicilio.Cap);
				comboBoxCap.SelectedIndex = 0;
			}

			// Italy returns early, so the nation combo stays hidden. If Italia was unchecked
			// above, rechecking it runs checkBoxItalia_CheckedChanged, which clears comune, ISTAT
			// code and CAP in the certificate.
			if (c.DatoreLavoro.Domicilio.DatiComunali.Nazione == "IT")
			{
				checkBoxItalia.Checked = true;
				return;
			}

			if (!string.IsNullOrEmpty(c.DatoreLavoro.Domicilio.DatiComunali.Nazione))
			{ 
				checkBoxItalia.Checked = false;
				comboBoxNazione.Visible = true;
				// Any exception from selecting the nation is logged as a warning and loading still
				// finishes.
				try
				{
					comboBoxNazione.SelectedValue = c.DatoreLavoro.Domicilio.DatiComunali.Nazione;
				}
				catch (Exception e)
				{
					logger.Warn(this, e);
				}
			}
			else
			{
				checkBoxItalia.Checked = true;
			}
		}

		/// <summary>
		/// Shows a message and returns false for the first missing field, in the order sector,
		/// indirizzo, comune, nazione, CAP.
		/// </summary>
		private bool MandatoryParamsArePresent()
		{
			bool b = true;
			if (cert.DatoreLavoro.SettoreLavorativo == null)
			{
				MessageBox.Show("Inserire settore lavorativo");
				return false;
			}

			bool indirizzoNonSpecificato = false;
			bool capNonSpecificato = false;
			bool comuneNonSpecificato = false;
            bool nazioneNonSpecificata = false;

			if (string.IsNullOrEmpty(cert.DatoreLavoro.Domicilio.Cap)) { capNonSpecificato = true; }
			if (string.IsNullOrEmpty(cert.DatoreLavoro.Domicilio.Indirizzo)) { indirizzoNonSpecificato = true; }
			if (string.IsNullOrEmpty(cert.DatoreLavoro.Domicilio.DatiComunali.CodiceISTAT)) { comuneNonSpecificato = true; }
			if (string.IsNullOrEmpty(cert.DatoreLavoro.Domicilio.DatiComunali.Nazione)) { nazioneNonSpecificata = true; }

			// With all four address fields empty the employer address is not required.
			if (indirizzoNonSpecificato && capNonSpecificato && comuneNonSpecificato && nazioneNonSpecificata)
			{ 
				//Non foorzo il datore di lavoro
				return b;
			}

            // Only the nation given: "IT" passes, any other nation fails on the missing indirizzo.
            // Save writes "IT" whenever Italia is checked, so an empty address with Italia checked
            // passes.
            if (!nazioneNonSpecificata && capNonSpecificato && indirizzoNonSpecificato && comuneNonSpecificato)
            {
                if (cert.DatoreLavoro.Domicilio.DatiComunali.Nazione != "IT")
                {
                    if (indirizzoNonSpecificato)
                    {
                        MessageBox.Show("Inserire Indirizzo");
                        return false;
                    }
                    if (comuneNonSpecificato)
                    {
                        MessageBox.Show("Inserire Comune");
                        return false;
                    }
                    if (nazioneNonSpecificata)
                    {
                        MessageBox.Show("Inserire Nazione");
                        return false;
                    }
                    if (capNonSpecificato)
                    {
                        MessageBox.Show("Inserire CAP");
                        return false;
                    }
                }
            }
            else
            { 
				// Any other mix, for example indirizzo given but comune and CAP empty, shows
				// "Inserire Comune".
				if (indirizzoNonSpecificato)
				{
					MessageBox.Show("Inserire Indirizzo");
					return false;
				}
				if (comuneNonSpecificato)
				{ 
					MessageBox.Show("Inserire Comune");
					return false;
				}
				if (nazioneNonSpecificata)
				{
					MessageBox.Show("Inserire Nazione");
					return false;
				}
				if (capNonSpecificato)
				{
					MessageBox.Show("Inserire CAP");
					return false;
				}
			}

			return b;
		}

		/// <summary>
		/// Salva i campi del datore di lavoro nel certificato.
		/// </summary>
		/// <param name="boCheckMandatory">Variabile booleana che indica se effettuare il controllo sulla presenza dei campi obbligatori.</param>
		/// <returns>Risultato del controllo sulla presenza dei campi obbligatori, se non è richiesto il controllo restituisce true sempre.</returns>
		public bool Save(bool boCheckMandatory)
		{
			// The key "0" entry writes nothing, so a sector already in the certificate is kept,
			// and with none the mandatory check fails.
			if (comboBoxGestioneSettore.SelectedItem!=null && comboBoxGestioneSettore.SelectedIndex > -1)
			{ 
				KeyValuePair<string, string> kv = (KeyValuePair<string, string>)(comboBoxGestioneSettore.SelectedItem);
				if (kv.Key != "0")
				{
					cert.DatoreLavoro.SettoreLavorativo = (Resources.SettoreLavorativoType)System.Enum.Parse(typeof(Resources.SettoreLavorativoType), kv.Key);
				}
			}
			cert.DatoreLavoro.RagioneSociale = textBoxRagioneSociale.Text;
			cert.DatoreLavoro.Domicilio.Indirizzo = textBoxIndirizzo.Text;
			if (checkBoxItalia.Checked)
			{
				cert.DatoreLavoro.Domicilio.DatiComunali.Nazione = "IT";
			}
			else
			{
				// Index 0 or no selection leaves Nazione unchanged; any other entry writes its
				// key.
				if (comboBoxNazione.SelectedIndex > 0)
				{
					KeyValuePair<string, string> kv = (KeyValuePair<string, string>)(comboBoxNazione.SelectedItem);
					cert.DatoreLavoro.Domicilio.DatiComunali.Nazione = kv.Key;
				}
			}
			// Typed or selected CAP text is written, except the placeholder, which leaves the
			// certificate's CAP as it was.
			if (!string.IsNullOrEmpty(comboBoxCap.Text))
			{
				if ((string)comboBoxCap.SelectedItem != CAP_NON_DISPONIBILE) { cert.DatoreLavoro.Domicilio.Cap = comboBoxCap.Text; }
            }

			// Runs after the copy above because MandatoryParamsArePresent reads cert, not the
			// controls.
			if (boCheckMandatory && MandatoryParamsArePresent() == false) { return false; }

			return true;
		}

		/// <summary>
		/// Choosing a comune writes its ISTAT code and name into the certificate at once, before
		/// Save is called, and clears the CAP of the previous comune.
		/// </summary>
		private void butComune_Click(object sender, EventArgs e)
		{
			Comune com = null;
			using (frmRicercaComune ricerca = new frmRicercaComune(mille))
			{ 
				if (ricerca.ShowDialog() == DialogResult.OK)
				{
					com = ricerca.Comune;
					textBoxComune.Text = com.Nome;
					textBoxCodiceIstat.Text = com.CodiceIstat;

					cert.DatoreLavoro.Domicilio.DatiComunali.CodiceISTAT = com.CodiceIstat;
					cert.DatoreLavoro.Domicilio.DatiComunali.NomeComune = com.Nome;
					cert.DatoreLavoro.Domicilio.Cap = "";

					using (CapManager cManager = new CapManager(mille.Pars))
					{ 
						// CAPs are looked up by the upper-cased comune name; a single result is
						// selected, otherwise the text is cleared so the user picks or types one
						// for Save to write.
						List<Beans.Cap> listaCap = cManager.GetCapList(com.Nome.ToUpper());

						comboBoxCap.Enabled = true;
						comboBoxCap.Items.Clear();
						foreach(Beans.Cap c in listaCap)
						{
							comboBoxCap.Items.Add(c.Id);
						}

						if (listaCap.Count == 1)
						{
							comboBoxCap.SelectedIndex = 0;
						}
						else
						{
							comboBoxCap.Text = "";
						}
					}
				}
			}
		}

		/// <summary>
		/// Writes straight into cert. Checked clears comune, ISTAT code and CAP and re-enables the
		/// comune search; unchecked writes "999999", "COMUNE ESTERO" and "99999", locks the CAP
		/// combo on the placeholder and shows the nation combo.
		/// </summary>
		private void checkBoxItalia_CheckedChanged(object sender, EventArgs e)
		{
			if (checkBoxItalia.Checked)
			{
				butComune.Enabled = true;
				textBoxComune.Text = "";
				textBoxCodiceIstat.Text = "";

				cert.DatoreLavoro.Domicilio.DatiComunali.CodiceISTAT = "";
				cert.DatoreLavoro.Domicilio.DatiComunali.NomeComune = "";
				cert.DatoreLavoro.Domicilio.Cap = "";

				comboBoxCap.Items.Clear();
				comboBoxCap.Text = "";
				comboBoxNazione.Visible = false;
			}
			else
			{ 
                butComune.Enabled = false;
				textBoxComune.Text = "COMUNE ESTERO";
                textBoxCodiceIstat.Text = "N.D.";

                cert.DatoreLavoro.Domicilio.DatiComunali.CodiceISTAT = "999999";
                cert.DatoreLavoro.Domicilio.DatiComunali.NomeComune = "COMUNE ESTERO";
				cert.DatoreLavoro.Domicilio.Cap = "99999";

                comboBoxCap.Items.Clear();
				comboBoxCap.Items.Add(CAP_NON_DISPONIBILE);
				comboBoxCap.SelectedIndex = 0;
				comboBoxCap.Enabled = false;
				comboBoxNazione.Visible = true;
			}
		}
   }
}
