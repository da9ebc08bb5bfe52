/*
 * A WinForms control for editing the clinical fields of a CertificatoMedicoType. SetCertificato
 * loads the certificate into the controls, and Save writes the controls back into that same
 * object, then optionally validates it with CheckMandatoryFields. Event handlers keep dependent
 * controls in step and, for the place lookup, write straight into the certificate. The problems
 * button fills diagnosis and exam text from the patient's problem list through MillebridgeLogic.
 * SetCertificato has to run before Save or any handler that writes through _certificato, because
 * each of them dereferences it.
 */
using Beans;
using Beans.Interface;
using Eu.Dedalus.MilleCommons.Beans;
using Inail.Controls;
using Inail.Properties;
using Inail.Resources;
using log4net;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Inail
{
	public class Page2 : UserControl
	{
		/// <summary>
		/// Runs once per type and creates the logger that every instance shares.
		/// </summary>
		static Page2()
		{
			RuntimeInit.Initialize();
			Page2._log = LogManager.GetLogger(typeof(Page2));
		}

		/// <summary>
		/// versione decides whether the message-ID field is shown. When it equals a fixed version
		/// string, the label and box are hidden and the method returns early, so txtIDMessaggio
		/// stays empty. Otherwise the box is prefilled with the current time in a fixed format.
		/// </summary>
		public Page2(string versione, MillebridgeLogic m, List<NazioneCittadinanza> liNazioni, IIdMw patientId)
		{
			RuntimeInit.Initialize();
			this.InitializeComponent();
			this._versione = versione;
			this._idMW = patientId;
			this._ml = m;
			if (versione == EncodedStrings.Get(-1622489058 ^ 1244101390 ^ -714238720))
			{
				this.txtIDMessaggio.Visible = false;
				this.LblIdMessaggio.Visible = false;
				return;
			}
			this.LblIdMessaggio.Visible = true;
			this.txtIDMessaggio.Visible = true;
			this.txtIDMessaggio.Text = DateTime.Now.ToString(EncodedStrings.Get(-(-148997845) ^ 149004495));
		}

		/// <summary>
		/// Stores c and fills the controls from it. In the first branch, the ISTAT code is
		/// non-empty and differs from a fixed constant: the name is looked up through _ml. If there
		/// is no match or the lookup throws, the raw code is shown instead, and NomeComune always
		/// mirrors the text box. The second branch covers a code equal to the constant: the box is
		/// unchecked and a fixed text is shown. An empty code leaves the place controls untouched.
		/// </summary>
		public void SetCertificato(CertificatoMedicoType c)
		{
			this._certificato = c;
			if (!string.IsNullOrEmpty(c.DatiCertificato.CodiceIstat) && this._certificato.DatiCertificato.CodiceIstat != EncodedStrings.Get(2139060290 << 5 ^ -269542782))
			{
				// Checking the box clears the code, which is put back before it is looked up.
				string codiceIstat = this._certificato.DatiCertificato.CodiceIstat;
				this.chkStrainiero.Checked = true;
				this._certificato.DatiCertificato.CodiceIstat = codiceIstat;
				try
				{
					string nome = null;
					ICity comuneFromIstat = this._ml.GetComuneFromIstat(this._certificato.DatiCertificato.CodiceIstat);
					if (comuneFromIstat != null)
					{
						nome = comuneFromIstat.Nome;
					}
					if (!string.IsNullOrEmpty(nome))
					{
						this.txtComuneProvenienza.Text = nome;
						this._certificato.DatiCertificato.NomeComune = this.txtComuneProvenienza.Text;
					}
					else
					{
						this.txtComuneProvenienza.Text = this._certificato.DatiCertificato.CodiceIstat;
						this._certificato.DatiCertificato.NomeComune = this.txtComuneProvenienza.Text;
					}
				}
				catch (Exception ex)
				{
					this.txtComuneProvenienza.Text = this._certificato.DatiCertificato.CodiceIstat;
					this._certificato.DatiCertificato.NomeComune = this.txtComuneProvenienza.Text;
					Page2._log.Debug(this, ex);
				}
			}
			else if (!string.IsNullOrEmpty(c.DatiCertificato.CodiceIstat))
			{
				// If the box was checked, unchecking it fires chkStrainiero_CheckedChanged, which
				// also writes the fixed code and name into the certificate.
				this.chkStrainiero.Checked = false;
				this.txtComuneProvenienza.Text = EncodedStrings.Get(~(-1848637955) ^ 1848633552);
				this._certificato.DatiCertificato.NomeComune = this.txtComuneProvenienza.Text;
			}
			// P maps to index 0, C to 1 and D to 2, which is the inverse of the mapping in Save.
			// Any other value leaves the previous selection in place, so the combo item order must
			// match both methods.
			if (this._certificato.DatiCertificato.TipoCertificato.HasValue)
			{
				if (this._certificato.DatiCertificato.TipoCertificato.Value == PCDType.C)
				{
					this.cmbTipoCertificato.SelectedIndex = 1;
				}
				else if (this._certificato.DatiCertificato.TipoCertificato.Value == PCDType.D)
				{
					this.cmbTipoCertificato.SelectedIndex = 2;
				}
				else if (this._certificato.DatiCertificato.TipoCertificato.Value == PCDType.P)
				{
					this.cmbTipoCertificato.SelectedIndex = 0;
				}
			}
			this.txtDiagnosi.Text = this._certificato.DatiCertificato.Diagnosi;
			this.txtEsameObiettivo.Text = this._certificato.DatiCertificato.EsameObiettivo;
			if (this._certificato.DatiCertificato.Prognosi != null)
			{
				// The exact type comparison means subclasses of these prognosis types match no
				// branch. Setting SelectedIndex also fires cmbPrognosi_SelectedIndexChanged, which
				// enables or disables both date pickers.
				if (this._certificato.DatiCertificato.Prognosi.GetType() == typeof(PrognosiNormale))
				{
					this.cmbPrognosi.SelectedIndex = 0;
					PrognosiNormale prognosiNormale = (PrognosiNormale)this._certificato.DatiCertificato.Prognosi;
					if (prognosiNormale.DataInizioPrognosi != null)
					{
						this.dtpDataInizioPrognosi.Enabled = true;
						this.dtpDataInizioPrognosi.Value = prognosiNormale.DataInizioPrognosi.Value;
					}
					if (prognosiNormale.DataFinePrognosi != null)
					{
						this.dtpDataFinePrognosi.Enabled = true;
						this.dtpDataFinePrognosi.Value = prognosiNormale.DataFinePrognosi.Value;
					}
				}
				else if (this._certificato.DatiCertificato.Prognosi.GetType() == typeof(PrognosiRiservata))
				{
					this.cmbPrognosi.SelectedIndex = 1;
					PrognosiRiservata prognosiRiservata = (PrognosiRiservata)this._certificato.DatiCertificato.Prognosi;
					if (prognosiRiservata.DataInizioPrognosi != null)
					{
						this.dtpDataInizioPrognosi.Enabled = true;
						this.dtpDataInizioPrognosi.Value = prognosiRiservata.DataInizioPrognosi.Value;
					}
				}
				else if (this._certificato.DatiCertificato.Prognosi.GetType() == typeof(AssenzaPrognosi))
				{
					this.cmbPrognosi.SelectedIndex = 2;
				}
			}
			this.txtOsservazioni.Text = this._certificato.DatiCertificato.OsservazioniMedico;
			// Setting cmbRicoveroOsped.SelectedIndex fires its handler. For index 1 that handler
			// already clears and disables the text box, and the lines below repeat the same steps.
			if (this._certificato.DatiCertificato.Ricovero != null)
			{
				if (this._certificato.DatiCertificato.Ricovero.GetType() == typeof(StrutturaRicovero))
				{
					this.cmbRicoveroOsped.SelectedIndex = 0;
					StrutturaRicovero strutturaRicovero = (StrutturaRicovero)this._certificato.DatiCertificato.Ricovero;
					this.txtStrutturaRicovero.Enabled = true;
					this.txtStrutturaRicovero.ReadOnly = false;
					this.txtStrutturaRicovero.Text = strutturaRicovero.GetValue();
					return;
				}
				if (this._certificato.DatiCertificato.Ricovero.GetType() == typeof(Ricoverato))
				{
					this.cmbRicoveroOsped.SelectedIndex = 1;
					this.txtStrutturaRicovero.Text = "";
					this.txtStrutturaRicovero.ReadOnly = true;
					this.txtStrutturaRicovero.Enabled = false;
				}
			}
		}

		/// <summary>
		/// Checks run in a fixed order, and only the first failing check shows its message box. The
		/// method reads _certificato, not the controls, so Save copies the controls in before
		/// calling it.
		/// </summary>
		private bool CheckMandatoryFields()
		{
			bool result = true;
			// The user certificate identifier is required unless _versione equals a fixed version
			// string.
			if (this._versione != EncodedStrings.Get(560339628 - -322377134 ^ 882710090) && string.IsNullOrEmpty(this._certificato.DatiCertificato.IdentificativoCertificatoUtente))
			{
				MessageBox.Show(EncodedStrings.Get(568698219 ^ 568689501));
				result = false;
			}
			else if (string.IsNullOrEmpty(this._certificato.DatiCertificato.CodiceIstat))
			{
				MessageBox.Show(EncodedStrings.Get(-2007577491 ^ -2007569695));
				result = false;
			}
			else if (this._certificato.DatiCertificato.TipoCertificato == null)
			{
				MessageBox.Show(EncodedStrings.Get(649456360 >> 2 ^ 162356244));
				result = false;
			}
			else if (string.IsNullOrEmpty(this._certificato.DatiCertificato.EsameObiettivo))
			{
				MessageBox.Show(EncodedStrings.Get(440695248 ^ 440688416));
				result = false;
			}
			else if (string.IsNullOrEmpty(this._certificato.DatiCertificato.Diagnosi))
			{
				MessageBox.Show(EncodedStrings.Get(-(-748082346) ^ 748090258));
				result = false;
			}
			else if (this._certificato.DatiCertificato.Prognosi == null)
			{
				MessageBox.Show(EncodedStrings.Get(-1831667770 + -192174403 ^ -2023835163));
				result = false;
			}
			else if (this._certificato.DatiCertificato.Ricovero == null)
			{
				MessageBox.Show(EncodedStrings.Get(-373317712 - -509743714 ^ 136418694));
				result = false;
			}
			else if (this._certificato.DatiCertificato.Ricovero.GetType() == typeof(StrutturaRicovero) && string.IsNullOrEmpty(this._certificato.DatiCertificato.Ricovero.GetValue()))
			{
				MessageBox.Show(EncodedStrings.Get(-1287241936 ^ -1287251830));
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Copies every edited control into _certificato. It returns false only when the user
		/// cancels the age prompt, in which case nothing is written, or when mandatory validation
		/// fails.
		/// </summary>
		public bool Save(bool boCheckMandatory)
		{
			// TotalDays includes the time of day. For example, a creation date 3 days back gives
			// about 3.0, which is more than 2, so the user is asked to confirm. A date exactly 2.0
			// days back is not prompted.
			if ((DateTime.Now - this.dtpCreazione.Value).TotalDays > 2.0 && MessageBox.Show(EncodedStrings.Get(-(-67890321) ^ 67880081), EncodedStrings.Get(-435017021 ^ -435027427), MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.Cancel)
			{
				return false;
			}
			// Index -1 (no selection) leaves TipoCertificato unchanged. The same holds for the
			// prognosis and hospitalisation combos below, which keep their previous objects.
			if (this.cmbTipoCertificato.SelectedIndex == 0)
			{
				this._certificato.DatiCertificato.TipoCertificato = PCDType.P;
			}
			else if (this.cmbTipoCertificato.SelectedIndex == 1)
			{
				this._certificato.DatiCertificato.TipoCertificato = PCDType.C;
			}
			else if (this.cmbTipoCertificato.SelectedIndex == 2)
			{
				this._certificato.DatiCertificato.TipoCertificato = PCDType.D;
			}
			this._certificato.DatiCertificato.Diagnosi = this.txtDiagnosi.Text;
			this._certificato.DatiCertificato.EsameObiettivo = this.txtEsameObiettivo.Text;
			// A new prognosis object is built on every save from the picker values, even when the
			// pickers are disabled. The normal prognosis takes both dates, the reserved one only
			// the start date.
			if (this.cmbPrognosi.SelectedIndex == 0)
			{
				this._certificato.DatiCertificato.Prognosi = new PrognosiNormale
				{
					DataInizioPrognosi = this.dtpDataInizioPrognosi.Value,
					DataFinePrognosi = this.dtpDataFinePrognosi.Value
				};
			}
			else if (this.cmbPrognosi.SelectedIndex == 1)
			{
				this._certificato.DatiCertificato.Prognosi = new PrognosiRiservata
				{
					PrognosiR = SINOType.S,
					DataInizioPrognosi = this.dtpDataInizioPrognosi.Value
				};
			}
			else if (this.cmbPrognosi.SelectedIndex == 2)
			{
				this._certificato.DatiCertificato.Prognosi = new AssenzaPrognosi();
			}
			this._certificato.DatiCertificato.OsservazioniMedico = this.txtOsservazioni.Text;
			if (this.cmbRicoveroOsped.SelectedIndex == 0)
			{
				this._certificato.DatiCertificato.Ricovero = new StrutturaRicovero(this.txtStrutturaRicovero.Text);
			}
			else if (this.cmbRicoveroOsped.SelectedIndex == 1)
			{
				this._certificato.DatiCertificato.Ricovero = new Ricoverato();
			}
			// Copied even when the ID box is hidden. In that case the box was never filled, so the
			// identifier becomes empty.
			this._certificato.DatiCertificato.IdentificativoCertificatoUtente = this.txtIDMessaggio.Text;
			// With boCheckMandatory false, the method returns true after writing, and no
			// validation runs.
			return !boCheckMandatory || this.CheckMandatoryFields();
		}

		/// <summary>
		/// Choosing any index other than 0 clears the structure text, so text typed earlier is
		/// lost. The Enabled change fires txtStrutturaRicovero_EnabledChanged, which updates the
		/// colour.
		/// </summary>
		private void cmbRicoveroOsped_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.cmbRicoveroOsped.SelectedIndex == 0)
			{
				this.txtStrutturaRicovero.Enabled = true;
				this.txtStrutturaRicovero.ReadOnly = false;
				return;
			}
			this.txtStrutturaRicovero.Text = "";
			this.txtStrutturaRicovero.ReadOnly = true;
			this.txtStrutturaRicovero.Enabled = false;
		}

		private void cmbPrognosi_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Index 2 (no prognosis) and -1 (nothing selected) both disable the date pickers.
			// Index 0 and index 1 enable both pickers, even though Save reads only the start date
			// for index 1.
			if (this.cmbPrognosi.SelectedIndex == 2 || this.cmbPrognosi.SelectedIndex == -1)
			{
				this.dtpDataInizioPrognosi.BackColor = SystemColors.Control;
				this.dtpDataFinePrognosi.BackColor = SystemColors.Control;
				this.dtpDataInizioPrognosi.Enabled = false;
				this.dtpDataFinePrognosi.Enabled = false;
				return;
			}
			this.dtpDataInizioPrognosi.Enabled = true;
			this.dtpDataFinePrognosi.Enabled = true;
			this.dtpDataInizioPrognosi.BackColor = Color.Aquamarine;
			this.dtpDataFinePrognosi.BackColor = Color.Aquamarine;
		}

		/// <summary>
		/// Only an OK result changes anything: the name is shown and both the ISTAT code and
		/// NomeComune are written to the certificate. ReadOnly is turned off only around the Text
		/// assignment. Cancel leaves everything as it was.
		/// </summary>
		private void btnCercaComuneProvenienza_Click(object sender, EventArgs e)
		{
			Comune comune = null;
			using (frmRicercaComune dialog = new frmRicercaComune(this._ml))
			{
				if (dialog.ShowDialog() == DialogResult.OK)
				{
					comune = dialog.Comune;
					this.txtComuneProvenienza.ReadOnly = false;
					this.txtComuneProvenienza.Text = comune.Nome;
					this.txtComuneProvenienza.ReadOnly = true;
					this._certificato.DatiCertificato.CodiceIstat = comune.CodiceIstat;
					this._certificato.DatiCertificato.NomeComune = this.txtComuneProvenienza.Text;
				}
			}
		}

		/// <summary>
		/// Checked enables the search button and clears the code, so a place must be picked through
		/// the dialog. Unchecked disables search and writes a fixed code and name.
		/// </summary>
		private void chkStrainiero_CheckedChanged(object sender, EventArgs e)
		{
			if (this.chkStrainiero.Checked)
			{
				this.btnCercaComuneProvenienza.Enabled = true;
				this.txtComuneProvenienza.Text = "";
				this._certificato.DatiCertificato.CodiceIstat = "";
				this._certificato.DatiCertificato.NomeComune = this.txtComuneProvenienza.Text;
				return;
			}
			this.btnCercaComuneProvenienza.Enabled = false;
			this.txtComuneProvenienza.Text = EncodedStrings.Get(-431832891 << 1 ^ -863661224);
			this._certificato.DatiCertificato.CodiceIstat = EncodedStrings.Get(-240314055 ^ 1837376972 ^ -1675022793);
			this._certificato.DatiCertificato.NomeComune = this.txtComuneProvenienza.Text;
		}

		/// <summary>
		/// Keeps the background colour tied to Enabled, so every enable or disable path updates the
		/// look in one place.
		/// </summary>
		private void txtStrutturaRicovero_EnabledChanged(object sender, EventArgs e)
		{
			if (this.txtStrutturaRicovero.Enabled)
			{
				this.txtStrutturaRicovero.BackColor = Color.Aquamarine;
				return;
			}
			this.txtStrutturaRicovero.BackColor = SystemColors.Control;
		}

		/// <summary>
		/// Shows the problems for _idMW. On OK with a chosen problem, the diagnosis gets the
		/// problem's description, and the exam box gets the latest subjective SOVP entry. Any
		/// exception is logged as a warning; by then the diagnosis text may already have changed.
		/// </summary>
		private void picProblemi_Click(object sender, EventArgs e)
		{
			using (frmProblemiPaziente dialog = new frmProblemiPaziente(this._ml.GetListaProblemi(this._idMW)))
			{
				if (dialog.ShowDialog() == DialogResult.OK)
				{
					Problema problema = dialog.problema;
					if (problema != null)
					{
						try
						{
							this.txtDiagnosi.Text = problema.Descrizione;
							List<SOVP> sovp = this._ml.GetSOVP(this._idMW, problema.IdProblemaMw);
							string descrizione = "";
							DateTime dataPiuRecente = DateTime.MinValue;
							foreach (SOVP voce in sovp)
							{
								if (voce.Tipo == SOVPType.Soggettivo)
								{
									// Keeps the entry with the strictly latest DataOpen, so on
									// equal dates the first one wins. Entries without a DataOpen
									// are skipped. If no entry qualifies, descrizione stays empty
									// and the exam box is cleared.
									if (voce.DataOpen > dataPiuRecente)
									{
										dataPiuRecente = voce.DataOpen.Value;
										descrizione = voce.Descrizione;
									}
								}
							}
							this.txtEsameObiettivo.Text = descrizione;
						}
						catch (Exception ex)
						{
							Page2._log.Warn(this, ex);
						}
					}
				}
			}
		}

		/// <summary>
		/// Disposes the designer container only on an explicit dispose, then hands over to the base
		/// control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout. Each event handler is attached after that control's initial values
		/// are set, so the designer's Checked = true does not run chkStrainiero_CheckedChanged
		/// while _certificato is still unset. The combo item order defines the indexes that
		/// SetCertificato and Save map to certificate values.
		/// </summary>
		private void InitializeComponent()
		{
			this.txtHeader = new TextBox();
			this.grDatiRiferimento = new GroupBox();
			this.dtpCreazione = new MyDateTimePicker();
			this.chkStrainiero = new CheckBox();
			this.txtComuneProvenienza = new TextBox();
			this.btnCercaComuneProvenienza = new Button();
			this.lblComuneRilasc = new Label();
			this.LblDataCert = new Label();
			this.grDatiCertificati = new GroupBox();
			this.dtpDataFinePrognosi = new MyDateTimePicker();
			this.dtpDataInizioPrognosi = new MyDateTimePicker();
			this.LblIdMessaggio = new Label();
			this.txtIDMessaggio = new TextBox();
			this.cmbOpzione8 = new ComboBox();
			this.lblOpzione8 = new Label();
			this.txtNote3 = new TextBox();
			this.lblNote3 = new Label();
			this.cmbOpzione7 = new ComboBox();
			this.lblOpzione7 = new Label();
			this.cmbOpzione6 = new ComboBox();
			this.lblOpzione6 = new Label();
			this.txtStrutturaRicovero = new TextBox();
			this.lblStrutturaRicovero = new Label();
			this.cmbRicoveroOsped = new ComboBox();
			this.lblRicoverato = new Label();
			this.cmbOpzione5 = new ComboBox();
			this.lblOpzione5 = new Label();
			this.cmbOpzione4 = new ComboBox();
			this.lblOpzione4 = new Label();
			this.txtOsservazioni = new TextBox();
			this.lblOsservazioniMedico = new Label();
			this.txtNote2 = new TextBox();
			this.lblNote2 = new Label();
			this.txtNote1 = new TextBox();
			this.lblNote1 = new Label();
			this.lblDataFinePrognosi = new Label();
			this.lblDataInizioPrognosi = new Label();
			this.cmbPrognosi = new ComboBox();
			this.lblPrognosi = new Label();
			this.txtEsameObiettivo = new TextBox();
			this.lblEsameObiettivo = new Label();
			this.txtDiagnosi = new TextBox();
			this.lblDiagnosi = new Label();
			this.cmbTipoCertificato = new ComboBox();
			this.lblTipoCert = new Label();
			this.cmbOpzione3 = new ComboBox();
			this.lblOpzione3 = new Label();
			this.cmbOpzione2 = new ComboBox();
			this.lblOpzione2 = new Label();
			this.cmbOpzione1 = new ComboBox();
			this.lblOpzione1 = new Label();
			this.button3 = new Button();
			this.grDatiRiferimento.SuspendLayout();
			this.grDatiCertificati.SuspendLayout();
			base.SuspendLayout();
			this.txtHeader.BackColor = SystemColors.GradientInactiveCaption;
			this.txtHeader.Dock = DockStyle.Top;
			this.txtHeader.Location = new Point(0, 0);
			this.txtHeader.Name = EncodedStrings.Get(1689437110 >> 2 ^ 422351789);
			this.txtHeader.ReadOnly = true;
			this.txtHeader.Size = new Size(735, 20);
			this.txtHeader.TabIndex = 2;
			this.txtHeader.Text = EncodedStrings.Get(2015818623 + 17618844 ^ 2033443359);
			this.txtHeader.TextAlign = HorizontalAlignment.Center;
			this.grDatiRiferimento.Controls.Add(this.dtpCreazione);
			this.grDatiRiferimento.Controls.Add(this.chkStrainiero);
			this.grDatiRiferimento.Controls.Add(this.txtComuneProvenienza);
			this.grDatiRiferimento.Controls.Add(this.btnCercaComuneProvenienza);
			this.grDatiRiferimento.Controls.Add(this.lblComuneRilasc);
			this.grDatiRiferimento.Controls.Add(this.LblDataCert);
			this.grDatiRiferimento.Dock = DockStyle.Top;
			this.grDatiRiferimento.Location = new Point(0, 20);
			this.grDatiRiferimento.Name = EncodedStrings.Get(2104414986 ^ 2104425020);
			this.grDatiRiferimento.Size = new Size(735, 44);
			this.grDatiRiferimento.TabIndex = 3;
			this.grDatiRiferimento.TabStop = false;
			this.grDatiRiferimento.Text = EncodedStrings.Get(-43087195 ^ -43080767);
			this.dtpCreazione.BackColor = Color.Aquamarine;
			this.dtpCreazione.Format = DateTimePickerFormat.Short;
			this.dtpCreazione.Location = new Point(77, 18);
			this.dtpCreazione.Name = EncodedStrings.Get(-(-214869386) ^ 214862848);
			this.dtpCreazione.Size = new Size(99, 20);
			this.dtpCreazione.TabIndex = 24;
			this.chkStrainiero.AutoSize = true;
			this.chkStrainiero.Checked = true;
			this.chkStrainiero.CheckState = CheckState.Checked;
			this.chkStrainiero.Location = new Point(259, 20);
			this.chkStrainiero.Name = EncodedStrings.Get(-1485040318 >> 6 ^ -23209477);
			this.chkStrainiero.Size = new Size(48, 17);
			this.chkStrainiero.TabIndex = 23;
			this.chkStrainiero.Text = EncodedStrings.Get(-1358017868 ^ -1358009980);
			this.chkStrainiero.UseVisualStyleBackColor = true;
			this.chkStrainiero.CheckedChanged += new EventHandler(this.chkStrainiero_CheckedChanged);
			this.txtComuneProvenienza.BackColor = Color.Aquamarine;
			this.txtComuneProvenienza.Location = new Point(488, 16);
			this.txtComuneProvenienza.Name = EncodedStrings.Get(-1016987997 >> 2 ^ -254253900);
			this.txtComuneProvenienza.ReadOnly = true;
			this.txtComuneProvenienza.Size = new Size(240, 20);
			this.txtComuneProvenienza.TabIndex = 22;
			this.btnCercaComuneProvenienza.Location = new Point(330, 13);
			this.btnCercaComuneProvenienza.Name = EncodedStrings.Get(-1017645307 >> 4 ^ -63609782);
			this.btnCercaComuneProvenienza.Size = new Size(90, 23);
			this.btnCercaComuneProvenienza.TabIndex = 21;
			this.btnCercaComuneProvenienza.Text = EncodedStrings.Get(560339628 - -322377134 ^ 882710932);
			this.btnCercaComuneProvenienza.UseVisualStyleBackColor = true;
			this.btnCercaComuneProvenienza.Click += new EventHandler(this.btnCercaComuneProvenienza_Click);
			this.lblComuneRilasc.AutoSize = true;
			this.lblComuneRilasc.BackColor = SystemColors.Control;
			this.lblComuneRilasc.Location = new Point(436, 19);
			this.lblComuneRilasc.Name = EncodedStrings.Get(1372446475 << 3 ^ -1905339982);
			this.lblComuneRilasc.Size = new Size(46, 13);
			this.lblComuneRilasc.TabIndex = 20;
			this.lblComuneRilasc.Text = EncodedStrings.Get(-349431591 ^ -349437099);
			this.LblDataCert.AutoSize = true;
			this.LblDataCert.BackColor = SystemColors.Control;
			this.LblDataCert.Location = new Point(6, 21);
			this.LblDataCert.Name = EncodedStrings.Get(-(-42124564) ^ 42135320);
			this.LblDataCert.Size = new Size(65, 13);
			this.LblDataCert.TabIndex = 1;
			this.LblDataCert.Text = EncodedStrings.Get(1411218095 ^ 1411207301);
			this.grDatiCertificati.Controls.Add(this.button3);
			this.grDatiCertificati.Controls.Add(this.dtpDataFinePrognosi);
			this.grDatiCertificati.Controls.Add(this.dtpDataInizioPrognosi);
			this.grDatiCertificati.Controls.Add(this.LblIdMessaggio);
			this.grDatiCertificati.Controls.Add(this.txtIDMessaggio);
			this.grDatiCertificati.Controls.Add(this.cmbOpzione8);
			this.grDatiCertificati.Controls.Add(this.lblOpzione8);
			this.grDatiCertificati.Controls.Add(this.txtNote3);
			this.grDatiCertificati.Controls.Add(this.lblNote3);
			this.grDatiCertificati.Controls.Add(this.cmbOpzione7);
			this.grDatiCertificati.Controls.Add(this.lblOpzione7);
			this.grDatiCertificati.Controls.Add(this.cmbOpzione6);
			this.grDatiCertificati.Controls.Add(this.lblOpzione6);
			this.grDatiCertificati.Controls.Add(this.txtStrutturaRicovero);
			this.grDatiCertificati.Controls.Add(this.lblStrutturaRicovero);
			this.grDatiCertificati.Controls.Add(this.cmbRicoveroOsped);
			this.grDatiCertificati.Controls.Add(this.lblRicoverato);
			this.grDatiCertificati.Controls.Add(this.cmbOpzione5);
			this.grDatiCertificati.Controls.Add(this.lblOpzione5);
			this.grDatiCertificati.Controls.Add(this.cmbOpzione4);
			this.grDatiCertificati.Controls.Add(this.lblOpzione4);
			this.grDatiCertificati.Controls.Add(this.txtOsservazioni);
			this.grDatiCertificati.Controls.Add(this.lblOsservazioniMedico);
			this.grDatiCertificati.Controls.Add(this.txtNote2);
			this.grDatiCertificati.Controls.Add(this.lblNote2);
			this.grDatiCertificati.Controls.Add(this.txtNote1);
			this.grDatiCertificati.Controls.Add(this.lblNote1);
			this.grDatiCertificati.Controls.Add(this.lblDataFinePrognosi);
			this.grDatiCertificati.Controls.Add(this.lblDataInizioPrognosi);
			this.grDatiCertificati.Controls.Add(this.cmbPrognosi);
			this.grDatiCertificati.Controls.Add(this.lblPrognosi);
			this.grDatiCertificati.Controls.Add(this.txtEsameObiettivo);
			this.grDatiCertificati.Controls.Add(this.lblEsameObiettivo);
			this.grDatiCertificati.Controls.Add(this.txtDiagnosi);
			this.grDatiCertificati.Controls.Add(this.lblDiagnosi);
			this.grDatiCertificati.Controls.Add(this.cmbTipoCertificato);
			this.grDatiCertificati.Controls.Add(this.lblTipoCert);
			this.grDatiCertificati.Controls.Add(this.cmbOpzione3);
			this.grDatiCertificati.Controls.Add(this.lblOpzione3);
			this.grDatiCertificati.Controls.Add(this.cmbOpzione2);
			this.grDatiCertificati.Controls.Add(this.lblOpzione2);
			this.grDatiCertificati.Controls.Add(this.cmbOpzione1);
			this.grDatiCertificati.Controls.Add(this.lblOpzione1);
			this.grDatiCertificati.Dock = DockStyle.Top;
			this.grDatiCertificati.FlatStyle = FlatStyle.Flat;
			this.grDatiCertificati.Location = new Point(0, 64);
			this.grDatiCertificati.Name = EncodedStrings.Get(1397984156 << 1 ^ -1498989200);
			this.grDatiCertificati.Size = new Size(735, 404);
			this.grDatiCertificati.TabIndex = 4;
			this.grDatiCertificati.TabStop = false;
			this.grDatiCertificati.Text = EncodedStrings.Get(364419904 + 1123983842 ^ 1488394064);
			this.dtpDataFinePrognosi.BackColor = SystemColors.Control;
			this.dtpDataFinePrognosi.Enabled = false;
			this.dtpDataFinePrognosi.Format = DateTimePickerFormat.Short;
			this.dtpDataFinePrognosi.Location = new Point(517, 150);
			this.dtpDataFinePrognosi.Name = EncodedStrings.Get(1766309268 ^ 1766299416);
			this.dtpDataFinePrognosi.Size = new Size(101, 20);
			this.dtpDataFinePrognosi.TabIndex = 45;
			this.dtpDataInizioPrognosi.BackColor = SystemColors.Control;
			this.dtpDataInizioPrognosi.Enabled = false;
			this.dtpDataInizioPrognosi.Format = DateTimePickerFormat.Short;
			this.dtpDataInizioPrognosi.Location = new Point(286, 150);
			this.dtpDataInizioPrognosi.Name = EncodedStrings.Get(2083670159 ^ 2083676705);
			this.dtpDataInizioPrognosi.Size = new Size(107, 20);
			this.dtpDataInizioPrognosi.TabIndex = 44;
			this.LblIdMessaggio.AutoSize = true;
			this.LblIdMessaggio.Location = new Point(412, 353);
			this.LblIdMessaggio.Name = EncodedStrings.Get(-844994540 ^ -845004090);
			this.LblIdMessaggio.Size = new Size(67, 13);
			this.LblIdMessaggio.TabIndex = 43;
			this.LblIdMessaggio.Text = EncodedStrings.Get(-1564888834 ^ -1564894718);
			this.txtIDMessaggio.Location = new Point(517, 350);
			this.txtIDMessaggio.MaxLength = 12;
			this.txtIDMessaggio.Name = EncodedStrings.Get(560339628 - -322377134 ^ 882711366);
			this.txtIDMessaggio.ReadOnly = true;
			this.txtIDMessaggio.Size = new Size(124, 20);
			this.txtIDMessaggio.TabIndex = 42;
			this.cmbOpzione8.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbOpzione8.FlatStyle = FlatStyle.Flat;
			this.cmbOpzione8.FormattingEnabled = true;
			this.cmbOpzione8.Items.AddRange(new object[]
			{
				EncodedStrings.Get(unchecked(1695818960 + 1517074037) ^ -1082068977),
				EncodedStrings.Get(-2069375963 - -1935138376 ^ -134244033)
			});
			this.cmbOpzione8.Location = new Point(652, 376);
			this.cmbOpzione8.Name = EncodedStrings.Get(-689962380 >> 4 ^ -43111555);
			this.cmbOpzione8.Size = new Size(61, 21);
			this.cmbOpzione8.TabIndex = 41;
			this.lblOpzione8.AutoSize = true;
			this.lblOpzione8.Location = new Point(576, 379);
			this.lblOpzione8.Name = EncodedStrings.Get(1964176730 ^ 1964170968);
			this.lblOpzione8.Size = new Size(51, 13);
			this.lblOpzione8.TabIndex = 40;
			this.lblOpzione8.Text = EncodedStrings.Get(364419904 + 1123983842 ^ 1488393862);
			this.txtNote3.Location = new Point(131, 376);
			this.txtNote3.MaxLength = 30;
			this.txtNote3.Name = EncodedStrings.Get(259999758 ^ 260006834);
			this.txtNote3.Size = new Size(412, 20);
			this.txtNote3.TabIndex = 39;
			this.lblNote3.AutoSize = true;
			this.lblNote3.Location = new Point(9, 379);
			this.lblNote3.Name = EncodedStrings.Get(1689437110 >> 2 ^ 422353667);
			this.lblNote3.Size = new Size(75, 13);
			this.lblNote3.TabIndex = 36;
			this.lblNote3.Text = EncodedStrings.Get(-726926219 ^ -1969419417 ^ 1580653322);
			this.cmbOpzione7.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbOpzione7.FlatStyle = FlatStyle.Flat;
			this.cmbOpzione7.FormattingEnabled = true;
			this.cmbOpzione7.Items.AddRange(new object[]
			{
				EncodedStrings.Get(-(-748082346) ^ 748093408),
				EncodedStrings.Get(unchecked(-370656782 - 1937122488) ^ 1987198568)
			});
			this.cmbOpzione7.Location = new Point(316, 350);
			this.cmbOpzione7.Name = EncodedStrings.Get(999890695 ^ 1450785731 ^ 1843398910);
			this.cmbOpzione7.Size = new Size(61, 21);
			this.cmbOpzione7.TabIndex = 35;
			this.lblOpzione7.AutoSize = true;
			this.lblOpzione7.Location = new Point(211, 353);
			this.lblOpzione7.Name = EncodedStrings.Get(1372446475 << 3 ^ -1905339342);
			this.lblOpzione7.Size = new Size(72, 13);
			this.lblOpzione7.TabIndex = 34;
			this.lblOpzione7.Text = EncodedStrings.Get(1411218095 ^ 1411208763);
			this.cmbOpzione6.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbOpzione6.FlatStyle = FlatStyle.Flat;
			this.cmbOpzione6.FormattingEnabled = true;
			this.cmbOpzione6.Items.AddRange(new object[]
			{
				EncodedStrings.Get(1104607249 ^ 1088448131 ^ 20362712),
				EncodedStrings.Get(2104414986 ^ 2104424536)
			});
			this.cmbOpzione6.Location = new Point(131, 349);
			this.cmbOpzione6.Name = EncodedStrings.Get(-1823552193 ^ -1823546999);
			this.cmbOpzione6.Size = new Size(61, 21);
			this.cmbOpzione6.TabIndex = 33;
			this.lblOpzione6.AutoSize = true;
			this.lblOpzione6.Location = new Point(7, 352);
			this.lblOpzione6.Name = EncodedStrings.Get(467226095 ^ 467230985);
			this.lblOpzione6.Size = new Size(88, 13);
			this.lblOpzione6.TabIndex = 32;
			this.lblOpzione6.Text = EncodedStrings.Get(-1708947196 ^ -1708940268);
			this.txtStrutturaRicovero.BackColor = SystemColors.Control;
			this.txtStrutturaRicovero.Enabled = false;
			this.txtStrutturaRicovero.Location = new Point(316, 314);
			this.txtStrutturaRicovero.MaxLength = 100;
			this.txtStrutturaRicovero.Multiline = true;
			this.txtStrutturaRicovero.Name = EncodedStrings.Get(-373317712 - -509743714 ^ 136421152);
			this.txtStrutturaRicovero.ReadOnly = true;
			this.txtStrutturaRicovero.Size = new Size(412, 32);
			this.txtStrutturaRicovero.TabIndex = 31;
			this.txtStrutturaRicovero.EnabledChanged += new EventHandler(this.txtStrutturaRicovero_EnabledChanged);
			this.lblStrutturaRicovero.AutoSize = true;
			this.lblStrutturaRicovero.BackColor = SystemColors.Control;
			this.lblStrutturaRicovero.Location = new Point(211, 317);
			this.lblStrutturaRicovero.Name = EncodedStrings.Get(1972803082 >> 1 ^ 986408547);
			this.lblStrutturaRicovero.Size = new Size(99, 13);
			this.lblStrutturaRicovero.TabIndex = 30;
			this.lblStrutturaRicovero.Text = EncodedStrings.Get(-1975941049 ^ 1021471825 ^ -1227110016);
			this.cmbRicoveroOsped.BackColor = Color.Aquamarine;
			this.cmbRicoveroOsped.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbRicoveroOsped.FlatStyle = FlatStyle.Flat;
			this.cmbRicoveroOsped.FormattingEnabled = true;
			this.cmbRicoveroOsped.Items.AddRange(new object[]
			{
				EncodedStrings.Get(532158720 ^ 532165194),
				EncodedStrings.Get(2113433273 + -393885680 ^ 1719541147)
			});
			this.cmbRicoveroOsped.Location = new Point(131, 314);
			this.cmbRicoveroOsped.Name = EncodedStrings.Get(-437575379 ^ -437580567);
			this.cmbRicoveroOsped.Size = new Size(61, 21);
			this.cmbRicoveroOsped.TabIndex = 29;
			this.cmbRicoveroOsped.SelectedIndexChanged += new EventHandler(this.cmbRicoveroOsped_SelectedIndexChanged);
			this.lblRicoverato.AutoSize = true;
			this.lblRicoverato.BackColor = SystemColors.Control;
			this.lblRicoverato.Location = new Point(7, 317);
			this.lblRicoverato.Name = EncodedStrings.Get(93262391 + 293159707 ^ 386431164);
			this.lblRicoverato.Size = new Size(109, 13);
			this.lblRicoverato.TabIndex = 28;
			this.lblRicoverato.Text = EncodedStrings.Get(1372446475 << 3 ^ -1905338758);
			this.cmbOpzione5.BackColor = Color.Aquamarine;
			this.cmbOpzione5.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbOpzione5.FlatStyle = FlatStyle.Popup;
			this.cmbOpzione5.FormattingEnabled = true;
			this.cmbOpzione5.Items.AddRange(new object[]
			{
				EncodedStrings.Get(419771895 ^ 655536711 ^ 1041739002),
				EncodedStrings.Get(378780972 ^ 378771070)
			});
			this.cmbOpzione5.Location = new Point(379, 288);
			this.cmbOpzione5.Name = EncodedStrings.Get(326436795 ^ 326445557);
			this.cmbOpzione5.Size = new Size(61, 21);
			this.cmbOpzione5.TabIndex = 27;
			this.lblOpzione5.AutoSize = true;
			this.lblOpzione5.BackColor = SystemColors.Control;
			this.lblOpzione5.Location = new Point(211, 291);
			this.lblOpzione5.Name = EncodedStrings.Get(-2069375963 - -1935138376 ^ -134243305);
			this.lblOpzione5.Size = new Size(162, 13);
			this.lblOpzione5.TabIndex = 26;
			this.lblOpzione5.Text = EncodedStrings.Get(-(-148997845) ^ 149006437);
			this.cmbOpzione4.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbOpzione4.FlatStyle = FlatStyle.Flat;
			this.cmbOpzione4.FormattingEnabled = true;
			this.cmbOpzione4.Items.AddRange(new object[]
			{
				EncodedStrings.Get(-607370831 ^ -607360261),
				EncodedStrings.Get(2004155603 ^ 2004146049)
			});
			this.cmbOpzione4.Location = new Point(131, 288);
			this.cmbOpzione4.Name = EncodedStrings.Get(1346260201 ^ 1346265629);
			this.cmbOpzione4.Size = new Size(61, 21);
			this.cmbOpzione4.TabIndex = 25;
			this.lblOpzione4.AutoSize = true;
			this.lblOpzione4.Location = new Point(7, 291);
			this.lblOpzione4.Name = EncodedStrings.Get(93262391 + 293159707 ^ 386431602);
			this.lblOpzione4.Size = new Size(77, 13);
			this.lblOpzione4.TabIndex = 24;
			this.lblOpzione4.Text = EncodedStrings.Get(-726926219 ^ -1969419417 ^ 1580652628);
			this.txtOsservazioni.Location = new Point(147, 250);
			this.txtOsservazioni.MaxLength = 130;
			this.txtOsservazioni.Multiline = true;
			this.txtOsservazioni.Name = EncodedStrings.Get(69540715 ^ 69547009);
			this.txtOsservazioni.Size = new Size(581, 33);
			this.txtOsservazioni.TabIndex = 23;
			this.lblOsservazioniMedico.AutoSize = true;
			this.lblOsservazioniMedico.Location = new Point(6, 254);
			this.lblOsservazioniMedico.Name = EncodedStrings.Get(-1080495136 >> 4 ^ -67526498);
			this.lblOsservazioniMedico.Size = new Size(121, 13);
			this.lblOsservazioniMedico.TabIndex = 22;
			this.lblOsservazioniMedico.Text = EncodedStrings.Get(378780972 ^ 378770174);
			this.txtNote2.Location = new Point(147, 213);
			this.txtNote2.MaxLength = 100;
			this.txtNote2.Multiline = true;
			this.txtNote2.Name = EncodedStrings.Get(1901121594 ^ 1901125694);
			this.txtNote2.Size = new Size(581, 33);
			this.txtNote2.TabIndex = 21;
			this.lblNote2.AutoSize = true;
			this.lblNote2.Location = new Point(6, 216);
			this.lblNote2.Name = EncodedStrings.Get(259999758 ^ 260012078);
			this.lblNote2.Size = new Size(28, 13);
			this.lblNote2.TabIndex = 20;
			this.lblNote2.Text = EncodedStrings.Get(-666854736 ^ -666850680);
			this.txtNote1.Location = new Point(147, 176);
			this.txtNote1.MaxLength = 130;
			this.txtNote1.Multiline = true;
			this.txtNote1.Name = EncodedStrings.Get(1813657548 - 2139720287 ^ -326066901);
			this.txtNote1.Size = new Size(581, 33);
			this.txtNote1.TabIndex = 19;
			this.lblNote1.AutoSize = true;
			this.lblNote1.Location = new Point(6, 179);
			this.lblNote1.Name = EncodedStrings.Get(1964176730 ^ 1964164386);
			this.lblNote1.Size = new Size(134, 13);
			this.lblNote1.TabIndex = 18;
			this.lblNote1.Text = EncodedStrings.Get(532158720 ^ 532162982);
			this.lblDataFinePrognosi.AutoSize = true;
			this.lblDataFinePrognosi.Location = new Point(482, 153);
			this.lblDataFinePrognosi.Name = EncodedStrings.Get(-2088977400 ^ -2088989464);
			this.lblDataFinePrognosi.Size = new Size(14, 13);
			this.lblDataFinePrognosi.TabIndex = 17;
			this.lblDataFinePrognosi.Text = EncodedStrings.Get(-1729365347 ^ 1802889483 ^ -207740058);
			this.lblDataInizioPrognosi.AutoSize = true;
			this.lblDataInizioPrognosi.Location = new Point(233, 153);
			this.lblDataInizioPrognosi.Name = EncodedStrings.Get(920245582 << 6 ^ -1233820810);
			this.lblDataInizioPrognosi.Size = new Size(21, 13);
			this.lblDataInizioPrognosi.TabIndex = 15;
			this.lblDataInizioPrognosi.Text = EncodedStrings.Get(-1990645869 ^ -1990650213);
			this.cmbPrognosi.BackColor = Color.Aquamarine;
			this.cmbPrognosi.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbPrognosi.FlatStyle = FlatStyle.Flat;
			this.cmbPrognosi.FormattingEnabled = true;
			this.cmbPrognosi.Items.AddRange(new object[]
			{
				EncodedStrings.Get(1117368654 ^ 1117356126),
				EncodedStrings.Get(1346260201 ^ 1346272715),
				EncodedStrings.Get(-1210851219 >> 6 ^ -18907463)
			});
			this.cmbPrognosi.Location = new Point(95, 150);
			this.cmbPrognosi.Name = EncodedStrings.Get(-1101077734 ^ -1101082032);
			this.cmbPrognosi.Size = new Size(121, 21);
			this.cmbPrognosi.TabIndex = 13;
			this.cmbPrognosi.SelectedIndexChanged += new EventHandler(this.cmbPrognosi_SelectedIndexChanged);
			this.lblPrognosi.AutoSize = true;
			this.lblPrognosi.BackColor = SystemColors.Control;
			this.lblPrognosi.Location = new Point(6, 154);
			this.lblPrognosi.Name = EncodedStrings.Get(-346794250 - -1777770169 ^ 1430963393);
			this.lblPrognosi.Size = new Size(72, 13);
			this.lblPrognosi.TabIndex = 12;
			this.lblPrognosi.Text = EncodedStrings.Get(unchecked(-1725522131 - 659022192) ^ 1910410281);
			this.txtEsameObiettivo.BackColor = Color.Aquamarine;
			this.txtEsameObiettivo.Location = new Point(95, 96);
			this.txtEsameObiettivo.MaxLength = 228;
			this.txtEsameObiettivo.Multiline = true;
			this.txtEsameObiettivo.Name = EncodedStrings.Get(-349431591 ^ -349427349);
			this.txtEsameObiettivo.Size = new Size(633, 48);
			this.txtEsameObiettivo.TabIndex = 11;
			this.lblEsameObiettivo.AutoSize = true;
			this.lblEsameObiettivo.BackColor = SystemColors.Control;
			this.lblEsameObiettivo.Location = new Point(7, 100);
			this.lblEsameObiettivo.Name = EncodedStrings.Get(184891842 ^ 184879138);
			this.lblEsameObiettivo.Size = new Size(84, 13);
			this.lblEsameObiettivo.TabIndex = 10;
			this.lblEsameObiettivo.Text = EncodedStrings.Get(1901121594 ^ 1901126192);
			this.txtDiagnosi.BackColor = Color.Aquamarine;
			this.txtDiagnosi.Location = new Point(95, 44);
			this.txtDiagnosi.MaxLength = 228;
			this.txtDiagnosi.Multiline = true;
			this.txtDiagnosi.Name = EncodedStrings.Get(326436795 ^ 326448535);
			this.txtDiagnosi.Size = new Size(633, 48);
			this.txtDiagnosi.TabIndex = 9;
			this.lblDiagnosi.AutoSize = true;
			this.lblDiagnosi.BackColor = SystemColors.Control;
			this.lblDiagnosi.Location = new Point(7, 48);
			this.lblDiagnosi.Name = EncodedStrings.Get(-(-685073991) ^ 685069321);
			this.lblDiagnosi.Size = new Size(48, 13);
			this.lblDiagnosi.TabIndex = 8;
			this.lblDiagnosi.Text = EncodedStrings.Get(-(-685073991) ^ 685069355);
			this.cmbTipoCertificato.BackColor = Color.Aquamarine;
			this.cmbTipoCertificato.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbTipoCertificato.FlatStyle = FlatStyle.Flat;
			this.cmbTipoCertificato.FormattingEnabled = true;
			this.cmbTipoCertificato.Items.AddRange(new object[]
			{
				EncodedStrings.Get(1773563485 << 3 ^ 1303593064),
				EncodedStrings.Get(-43087195 ^ -43075541),
				EncodedStrings.Get(-1101077734 ^ -1101082192)
			});
			this.cmbTipoCertificato.Location = new Point(592, 17);
			this.cmbTipoCertificato.Name = EncodedStrings.Get(-277666797 - -125068279 ^ -152585528);
			this.cmbTipoCertificato.Size = new Size(121, 21);
			this.cmbTipoCertificato.TabIndex = 7;
			this.lblTipoCert.AutoSize = true;
			this.lblTipoCert.BackColor = SystemColors.Control;
			this.lblTipoCert.Location = new Point(559, 20);
			this.lblTipoCert.Name = EncodedStrings.Get(-1017645307 >> 4 ^ -63615594);
			this.lblTipoCert.Size = new Size(28, 13);
			this.lblTipoCert.TabIndex = 6;
			this.lblTipoCert.Text = EncodedStrings.Get(-279498288 ^ -279510316);
			this.cmbOpzione3.BackColor = Color.Aquamarine;
			this.cmbOpzione3.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbOpzione3.FlatStyle = FlatStyle.Flat;
			this.cmbOpzione3.FormattingEnabled = true;
			this.cmbOpzione3.Items.AddRange(new object[]
			{
				EncodedStrings.Get(unchecked(-904910819 - 1754836113) ^ 1635209414),
				EncodedStrings.Get(-(-1974503039) ^ 1974512941)
			});
			this.cmbOpzione3.Location = new Point(485, 17);
			this.cmbOpzione3.Name = EncodedStrings.Get(-813796138 ^ -813807674);
			this.cmbOpzione3.Size = new Size(61, 21);
			this.cmbOpzione3.TabIndex = 5;
			this.lblOpzione3.AutoSize = true;
			this.lblOpzione3.BackColor = SystemColors.Control;
			this.lblOpzione3.Location = new Point(337, 20);
			this.lblOpzione3.Name = EncodedStrings.Get(1104607249 ^ 1088448131 ^ 20360622);
			this.lblOpzione3.Size = new Size(141, 13);
			this.lblOpzione3.TabIndex = 4;
			this.lblOpzione3.Text = EncodedStrings.Get(-1210851219 >> 6 ^ -18907933);
			this.cmbOpzione2.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbOpzione2.FlatStyle = FlatStyle.Flat;
			this.cmbOpzione2.FormattingEnabled = true;
			this.cmbOpzione2.Items.AddRange(new object[]
			{
				EncodedStrings.Get(312421320 ^ 312410242),
				EncodedStrings.Get(2104414986 ^ 2104424536)
			});
			this.cmbOpzione2.Location = new Point(259, 17);
			this.cmbOpzione2.Name = EncodedStrings.Get(1397984156 << 1 ^ -1498995550);
			this.cmbOpzione2.Size = new Size(61, 21);
			this.cmbOpzione2.TabIndex = 3;
			this.lblOpzione2.AutoSize = true;
			this.lblOpzione2.Location = new Point(163, 20);
			this.lblOpzione2.Name = EncodedStrings.Get(588792133 ^ 588804859);
			this.lblOpzione2.Size = new Size(91, 13);
			this.lblOpzione2.TabIndex = 2;
			this.lblOpzione2.Text = EncodedStrings.Get(1901121594 ^ 1901126630);
			this.cmbOpzione1.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbOpzione1.FlatStyle = FlatStyle.Flat;
			this.cmbOpzione1.FormattingEnabled = true;
			this.cmbOpzione1.Items.AddRange(new object[]
			{
				EncodedStrings.Get(unchecked(-1725522131 - 659022192) ^ 1910413047),
				EncodedStrings.Get(1972803082 >> 1 ^ 986406999)
			});
			this.cmbOpzione1.Location = new Point(82, 17);
			this.cmbOpzione1.Name = EncodedStrings.Get(-1101077734 ^ -1101080808);
			this.cmbOpzione1.Size = new Size(61, 21);
			this.cmbOpzione1.TabIndex = 1;
			this.lblOpzione1.AutoSize = true;
			this.lblOpzione1.Location = new Point(7, 20);
			this.lblOpzione1.Name = EncodedStrings.Get(-1647562071 ^ 1827790482 ^ -247605225);
			this.lblOpzione1.Size = new Size(69, 13);
			this.lblOpzione1.TabIndex = 0;
			this.lblOpzione1.Text = EncodedStrings.Get(~(-1848637955) ^ 1848626770);
			this.button3.Image = Properties.Resources.view;
			this.button3.Location = new Point(62, 44);
			this.button3.Name = EncodedStrings.Get(-437575379 ^ -437578431);
			this.button3.Size = new Size(27, 27);
			this.button3.TabIndex = 46;
			this.button3.UseVisualStyleBackColor = true;
			this.button3.Click += new EventHandler(this.picProblemi_Click);
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.grDatiCertificati);
			base.Controls.Add(this.grDatiRiferimento);
			base.Controls.Add(this.txtHeader);
			base.Name = EncodedStrings.Get(430860933 ^ 430857749);
			base.Size = new Size(735, 475);
			this.grDatiRiferimento.ResumeLayout(false);
			this.grDatiRiferimento.PerformLayout();
			this.grDatiCertificati.ResumeLayout(false);
			this.grDatiCertificati.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		/// <summary>
		/// The certificate being edited. SetCertificato sets it, and Save and the place handlers
		/// write into it.
		/// </summary>
		private CertificatoMedicoType _certificato;

		/// <summary>
		/// Version string from the constructor. It controls the message-ID visibility and whether
		/// the user identifier is mandatory.
		/// </summary>
		private string _versione;

		/// <summary>
		/// Patient identifier passed to the problem and SOVP lookups.
		/// </summary>
		private IIdMw _idMW;

		/// <summary>
		/// Service used for ISTAT name lookups, the place search dialog and the problem data.
		/// </summary>
		private MillebridgeLogic _ml;

		private static readonly ILog _log;

		private IContainer components = null;

		private TextBox txtHeader;

		private GroupBox grDatiRiferimento;

		private Label LblDataCert;

		private Label lblComuneRilasc;

		private GroupBox grDatiCertificati;

		private TextBox txtDiagnosi;

		private Label lblDiagnosi;

		private TextBox txtEsameObiettivo;

		private Label lblEsameObiettivo;

		private TextBox txtOsservazioni;

		private Label lblOsservazioniMedico;

		private Label lblPrognosi;

		private ComboBox cmbPrognosi;

		private Label lblTipoCert;

		private ComboBox cmbTipoCertificato;

		private Label lblDataFinePrognosi;

		private Label lblDataInizioPrognosi;

		private ComboBox cmbRicoveroOsped;

		private Label lblRicoverato;

		private TextBox txtStrutturaRicovero;

		private Label lblStrutturaRicovero;

		private Button btnCercaComuneProvenienza;

		private TextBox txtComuneProvenienza;

		private CheckBox chkStrainiero;

		private MyDateTimePicker dtpCreazione;

		private MyDateTimePicker dtpDataFinePrognosi;

		private MyDateTimePicker dtpDataInizioPrognosi;

		private Label LblIdMessaggio;

		private TextBox txtIDMessaggio;

		private TextBox txtNote1;

		private Label lblNote1;

		private TextBox txtNote2;

		private Label lblNote2;

		private TextBox txtNote3;

		private Label lblNote3;

		private ComboBox cmbOpzione1;

		private Label lblOpzione1;

		private ComboBox cmbOpzione2;

		private Label lblOpzione2;

		private ComboBox cmbOpzione3;

		private Label lblOpzione3;

		private ComboBox cmbOpzione4;

		private Label lblOpzione4;

		private ComboBox cmbOpzione5;

		private Label lblOpzione5;

		private ComboBox cmbOpzione6;

		private Label lblOpzione6;

		private ComboBox cmbOpzione7;

		private Label lblOpzione7;

		private ComboBox cmbOpzione8;

		private Label lblOpzione8;

		/// <summary>
		/// Opens the patient-problems dialog through picProblemi_Click.
		/// </summary>
		private Button button3;
	}
}
