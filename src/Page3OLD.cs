/*
 * A WinForms control edits the event section of a medical certificate object. SetCertificato loads
 * the event fields into the controls, and Save writes them back and can optionally validate them.
 * Event handlers keep dependent controls in step: the leave-date checkbox enables the time box,
 * the place radio buttons switch between a fixed place and a municipality search, and the
 * protective-means combo locks or unlocks its description box. Time text is normalized to HH:mm
 * when the time box is validated. SetCertificato must be called before Save or the search button
 * is used, because both read _cert.
 */
using Eu.Dedalus.MilleCommons.Beans;
using Inail.Controls;
using Inail.Resources;
using log4net;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;



namespace Inail
{
	public class Page3OLD : UserControl
	{
		/// <summary>
		/// Certificate being edited. It is null until SetCertificato runs, then shared by Save,
		/// pageValidation and btnRicerca_Click.
		/// </summary>
		private CertificatoMedicoType _cert;
		/// <summary>
		/// Passed on to the municipality search dialog.
		/// </summary>
		private MillebridgeLogic _myWin;
        private static readonly ILog _logger = LogManager.GetLogger(typeof(Page3));
        private IContainer components;
		private TextBox textBox1;
		private GroupBox gbLuogoDellEvento;
		private Label label10;
		private Label label3;
		private RadioButton radioButton2;
		private RadioButton radioButton1;
		private Label label2;
		private Label label1;
		private TextBox txtDesignazioneCasaCura;
		private Label label4;
		private TextBox txtIndirizzo;
		private Label label11;
		private TextBox txtCauseCircostanze;
		private Label label12;
		private GroupBox gbMezziProtezione;
		private Label label9;
		private ComboBox cmbUtilizzoMezziProtezione;
		private TextBox txtTipoMedicaOMezzo;
		private Label label13;
		private TextBox txtFornito;
		private Label label14;
		private TextBox txtAccertamenti;
		private Label label15;
		private Label label7;
		private DateTimePicker dtpDataAbbandonoLavoro;
		private Button btnRicerca;
		private TextBox txtLuogoEvento;
		private TextBox txtOrarioAbbandonoL;
		private MyDateTimePicker dateDataEvento;
		private TextBox txtCodComuneEvento;
		private Label label5;

		public Page3OLD(MillebridgeLogic m, List<KeyValuePair<string, string>> liNazioni)
		{
            InitializeComponent();
			_myWin = m;
		}

		/// <summary>
		/// Copies only the values that are set, so absent dates leave the controls as they were.
		/// The time is written as HH:mm, for example 7:05 becomes "07:05".
		/// </summary>
		public void SetCertificato(CertificatoMedicoType c)
		{
			_cert = c;
			if (_cert.Evento.DataEvento.HasValue)
			{
				dateDataEvento.Value = _cert.Evento.DataEvento.Value;
			}
			if (_cert.Evento.DataAbbandonoLavoro.HasValue)
			{
				dtpDataAbbandonoLavoro.Checked = true;
				dtpDataAbbandonoLavoro.Value = _cert.Evento.DataAbbandonoLavoro.Value;
			}
			// The time text is written after the leave date because checking or changing the
			// picker raises ValueChanged, which clears the time box.
			if (_cert.Evento.OraAbbandonoLavoro.HasValue)
			{
				txtOrarioAbbandonoL.Text = _cert.Evento.OraAbbandonoLavoro.Value.ToString("HH") + ":" + _cert.Evento.OraAbbandonoLavoro.Value.ToString("mm");
			}
			txtCauseCircostanze.Text = _cert.Evento.CauseCircostanze;
			txtAccertamenti.Text = c.Evento.Accertamenti;
		}

		/// <summary>
		/// Checks the certificate fields that Save has just copied, not the controls. It shows only
		/// the first failing message and returns false.
		/// </summary>
		private bool pageValidation()
		{
			if (_cert.Evento.DataEvento != null)
			{
				if (_cert.Evento.DataEvento < new DateTime(1900, 1, 1))
				{
					MessageBox.Show("Attenzione, verificare la 'Data dell'evento', deve essere maggiore del 01/01/1900.");
					return false;
				}
			}
			else
			{
				MessageBox.Show("Attenzione, verificare la 'Data dell'evento'.");
				return false;
			}
			if (string.IsNullOrEmpty(_cert.Evento.Accertamenti))
			{
				MessageBox.Show("Attenzione, verificare il campo 'Accertamenti'.");
				return false;
			}
			return true;
		}

		/// <summary>
		/// The certificate is always updated, and validation runs only when boCheckMandatory is
		/// true, so fields are written even if validation then fails.
		/// </summary>
		public bool Save(bool boCheckMandatory)
		{
			_cert.Evento.DataEvento = dateDataEvento.Value;
			if (dtpDataAbbandonoLavoro.Checked)
			{
				// Keeps only the date part and drops any time-of-day the picker carries.
				_cert.Evento.DataAbbandonoLavoro = new DateTime(dtpDataAbbandonoLavoro.Value.Year, dtpDataAbbandonoLavoro.Value.Month, dtpDataAbbandonoLavoro.Value.Day);
			}
			else
			{
				// An unchecked picker removes the leave date and time.
				_cert.Evento.DataAbbandonoLavoro = null;
				_cert.Evento.OraAbbandonoLavoro = null;
			}
			try
			{
				// Reads the hour and minute by fixed position, so "07:30" gives "07" and "30".
				// This relies on Validating having produced HH:mm. Shorter text throws and is
				// logged, and OraAbbandonoLavoro then keeps its previous value.
				if (dtpDataAbbandonoLavoro.Checked && txtOrarioAbbandonoL.Text.Length > 0)
				{
					string hour = txtOrarioAbbandonoL.Text.Substring(0, 2);
					string minute = txtOrarioAbbandonoL.Text.Substring(3, 2);
					_cert.Evento.OraAbbandonoLavoro = new DateTime(dtpDataAbbandonoLavoro.Value.Year, dtpDataAbbandonoLavoro.Value.Month, dtpDataAbbandonoLavoro.Value.Day, Convert.ToInt32(hour), Convert.ToInt32(minute), 0);
				}
			}
			catch (Exception ex)
			{
				_logger.Warn(this, ex);
			}
			_cert.Evento.CauseCircostanze = txtCauseCircostanze.Text;
			_cert.Evento.Accertamenti = txtAccertamenti.Text;
			return !boCheckMandatory || this.pageValidation();
		}

		private void txtTipoMedicaOMezzo_EnabledChanged(object sender, EventArgs e)
		{
			if (txtTipoMedicaOMezzo.Enabled)
			{
				txtTipoMedicaOMezzo.BackColor = Color.Aquamarine;
				return;
			}
			txtTipoMedicaOMezzo.BackColor = SystemColors.Control;
		}

		/// <summary>
		/// Index 1 is "No", which clears and locks the description, and index 0 is "Si", which
		/// unlocks it. Any other index leaves the box unchanged.
		/// </summary>
		private void cmbUtilizzoMezziProtezione_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (cmbUtilizzoMezziProtezione.SelectedIndex == 1)
			{
				txtTipoMedicaOMezzo.Text = "";
				txtTipoMedicaOMezzo.ReadOnly = true;
				txtTipoMedicaOMezzo.Enabled = false;
				return;
			}
			if (cmbUtilizzoMezziProtezione.SelectedIndex == 0)
			{
				txtTipoMedicaOMezzo.Enabled = true;
				txtTipoMedicaOMezzo.ReadOnly = false;
			}
		}

		/// <summary>
		/// Sets a fixed place text and code and disables the search.
		/// </summary>
		private void rbInIstituto_CheckedChanged(object sender, EventArgs e)
		{
			if (radioButton2.Checked)
			{
				txtLuogoEvento.ReadOnly = false;
				txtLuogoEvento.Text = "ISTITUTO";
				txtLuogoEvento.ReadOnly = true;
				txtCodComuneEvento.Text = "036";
				btnRicerca.Enabled = false;
			}
		}

		/// <summary>
		/// Clears the place and code and re-enables the search, so a municipality must be picked.
		/// </summary>
		private void rbAluogo_CheckedChanged(object sender, EventArgs e)
		{
			if (radioButton1.Checked)
			{
				txtLuogoEvento.ReadOnly = false;
				txtLuogoEvento.Text = "";
				txtLuogoEvento.ReadOnly = true;
				txtCodComuneEvento.Text = "";
				btnRicerca.Enabled = true;
			}
		}

		/// <summary>
		/// Acts only when the dialog returns OK. The municipality name goes straight into the
		/// certificate, while its code is only shown in the text box.
		/// </summary>
		private void btnRicerca_Click(object sender, EventArgs e)
		{
			Comune comune = null;
			using (var formComuni = new frmRicercaComune(_myWin))
			{
				if (formComuni.ShowDialog() == DialogResult.OK)
				{
					comune = formComuni.Comune;
					txtLuogoEvento.ReadOnly = false;
					txtLuogoEvento.Text = comune.Nome;
					txtLuogoEvento.ReadOnly = true;
					_cert.Evento.NomeComuneEvento = comune.Nome;
					txtCodComuneEvento.Text = comune.CodiceIstat;
				}
			}
		}

		/// <summary>
		/// Any change clears the time text, and the box stays enabled only while the picker is
		/// checked.
		/// </summary>
		private void dtpDataAbbandonoLavoro_ValueChanged(object sender, EventArgs e)
		{
			if (dtpDataAbbandonoLavoro.Checked)
			{
				txtOrarioAbbandonoL.Text = "";
				txtOrarioAbbandonoL.Enabled = true;
				return;
			}
			txtOrarioAbbandonoL.Text = "";
			txtOrarioAbbandonoL.Enabled = false;
		}

		/// <summary>
		/// Returns true only if the text parses as an integer. It is used on single keystrokes.
		/// </summary>
		private bool checkOrario(string text)
		{
			try
			{
				int.Parse(text);
				return true;
			}
			catch (FormatException)
			{
				return false;
			}
		}

		/// <summary>
		/// Returns the index of ':' or, if there is none past position 0, of '.', or -1 when
		/// neither is found.
		/// </summary>
		private int checkIndexSeparatore(string text)
		{
			try
			{
				int index = text.IndexOf(":");
				if (index <= 0)
				{
					index = text.IndexOf(".");
				}
				return index;
			}
			catch
			{
				return 0;
			}
		}

		/// <summary>
		/// Normalizes loose input to HH:mm, then rejects text that does not match the pattern.
		/// </summary>
		private void txtOrarioAbbandonoL_Validating(object sender, CancelEventArgs e)
		{
			TextBox textBox = sender as TextBox;
			var pattern = "^([01]?[0-9]|2[0-3]):?(?:[0-5][0-9])$";
			string ore = "";
			string cen = "";
			if (textBox != null && !string.IsNullOrEmpty(textBox.Text))
			{
				string x = textBox.Text;
				try
				{
					int n = checkIndexSeparatore(x);
					if (n > 0)
					{
						// With a separator, the hour is padded and the minutes padded or cut to
						// two digits: "7:5" becomes "07:05" and "12.3" becomes "12:03".
						if (n <= 2)
						{
							ore = x.Substring(0, n);
							if (ore.Length < 2)
							{
								ore = "0" + ore;
							}
							if (x.Length > n + 2)
							{
								cen = x.Substring(n + 1, 2);
							}
							else if (x.Length == n + 2)
							{
								cen = "0" + x.Substring(n + 1);
							}
							else
							{
								cen = "00" + x.Substring(n + 1);
							}
						}
						else
						{
							ore = x.Substring(0, 2);
							if (x.Length > n + 2)
							{
								cen = x.Substring(n + 1, 2);
							}
							else
							{
								cen = "0" + x.Substring(n + 1);
							}
						}
						textBox.Text = ore + ":" + cen;
					}
					else
					{
						// Without a separator, 1 or 2 digits are whole hours ("7" becomes
						// "07:00"), 3 digits are hour plus one minute digit, and 4 or 5 digits
						// take the first four ("0730" becomes "07:30").
						if (x.Length == 1)
						{
							ore = "0" + x;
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
							cen = "0" + x.Substring(2);
						}
						else if (x.Length == 5 || x.Length == 4)
						{
							ore = x.Substring(0, 2);
							cen = x.Substring(2, 2);
						}
						textBox.Text = ore + ":" + cen;
					}
				}
				catch (Exception ex)
				{
					// On an exception the text stays as typed, and the pattern check below
					// decides.
					_logger.Warn(this, ex);
				}
				// Cancelling keeps focus in the box, and the text is cleared.
				if (!Regex.IsMatch(textBox.Text, pattern, RegexOptions.CultureInvariant))
				{
					MessageBox.Show("Attenzione, l'orario deve essere nel formato HH:mm (es. 07:30)");
					e.Cancel = true;
					textBox.Text = "";
					return;
				}
				// ore and cen are the parts built above; the regex match guarantees they are
				// digits.
				int intore = int.Parse(ore);
				int intcen = int.Parse(cen);
				if (intore < 0 || intore > 24 || intcen < 0 || intcen >= 60)
				{
					MessageBox.Show("Attenzione, l'orario deve essere compreso tra 00:00 e 24:00");
					e.Cancel = true;
					textBox.Text = "";
				}
			}
		}

		private void txtOrarioAbbandonoL_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Lets through only digits, backspace, ':' and '.'; any other key is swallowed.
			if (!this.checkOrario(e.KeyChar.ToString()) && e.KeyChar != '\b' && e.KeyChar != ':' && e.KeyChar != '.')
			{
				e.Handled = true;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		#region WinForms Designer
		/// <summary>
		/// Builds the layout and wires the handlers. At start the time box is disabled and the
		/// leave-date picker is unchecked. radioButton1 is checked before its handler is attached,
		/// so that handler does not run at startup.
		/// </summary>
		private void InitializeComponent()
		{
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.gbLuogoDellEvento = new System.Windows.Forms.GroupBox();
			this.label5 = new System.Windows.Forms.Label();
			this.txtCodComuneEvento = new System.Windows.Forms.TextBox();
			this.dateDataEvento = new Inail.Controls.MyDateTimePicker();
			this.txtOrarioAbbandonoL = new System.Windows.Forms.TextBox();
			this.btnRicerca = new System.Windows.Forms.Button();
			this.txtLuogoEvento = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.dtpDataAbbandonoLavoro = new System.Windows.Forms.DateTimePicker();
			this.txtDesignazioneCasaCura = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txtIndirizzo = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.label3 = new System.Windows.Forms.Label();
			this.gbMezziProtezione = new System.Windows.Forms.GroupBox();
			this.cmbUtilizzoMezziProtezione = new System.Windows.Forms.ComboBox();
			this.label9 = new System.Windows.Forms.Label();
			this.txtTipoMedicaOMezzo = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.txtFornito = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.txtAccertamenti = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.txtCauseCircostanze = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.gbLuogoDellEvento.SuspendLayout();
			this.gbMezziProtezione.SuspendLayout();
			this.SuspendLayout();
			// 
			// textBox1
			// 
			this.textBox1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.textBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.textBox1.Location = new System.Drawing.Point(0, 0);
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnly = true;
			this.textBox1.Size = new System.Drawing.Size(735, 20);
			this.textBox1.TabIndex = 3;
			this.textBox1.Text = "L\'agente a seguito dell\'evento è stato vittima di?";
			this.textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// gbLuogoDellEvento
			// 
			this.gbLuogoDellEvento.Controls.Add(this.label5);
			this.gbLuogoDellEvento.Controls.Add(this.txtCodComuneEvento);
			this.gbLuogoDellEvento.Controls.Add(this.dateDataEvento);
			this.gbLuogoDellEvento.Controls.Add(this.txtOrarioAbbandonoL);
			this.gbLuogoDellEvento.Controls.Add(this.btnRicerca);
			this.gbLuogoDellEvento.Controls.Add(this.txtLuogoEvento);
			this.gbLuogoDellEvento.Controls.Add(this.label7);
			this.gbLuogoDellEvento.Controls.Add(this.dtpDataAbbandonoLavoro);
			this.gbLuogoDellEvento.Controls.Add(this.txtDesignazioneCasaCura);
			this.gbLuogoDellEvento.Controls.Add(this.label4);
			this.gbLuogoDellEvento.Controls.Add(this.txtIndirizzo);
			this.gbLuogoDellEvento.Controls.Add(this.label2);
			this.gbLuogoDellEvento.Controls.Add(this.txtCauseCircostanze);
			this.gbLuogoDellEvento.Controls.Add(this.label1);
			this.gbLuogoDellEvento.Controls.Add(this.label12);
			this.gbLuogoDellEvento.Controls.Add(this.label11);
			this.gbLuogoDellEvento.Controls.Add(this.label10);
			this.gbLuogoDellEvento.Controls.Add(this.radioButton2);
			this.gbLuogoDellEvento.Controls.Add(this.radioButton1);
			this.gbLuogoDellEvento.Controls.Add(this.label3);
			this.gbLuogoDellEvento.Dock = System.Windows.Forms.DockStyle.Top;
			this.gbLuogoDellEvento.Location = new System.Drawing.Point(0, 20);
			this.gbLuogoDellEvento.Name = "gbLuogoDellEvento";
			this.gbLuogoDellEvento.Size = new System.Drawing.Size(735, 275);
			this.gbLuogoDellEvento.TabIndex = 4;
			this.gbLuogoDellEvento.TabStop = false;
			this.gbLuogoDellEvento.Text = "Notizie sul luogo dell\'evento";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(471, 72);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(63, 13);
			this.label5.TabIndex = 54;
			this.label5.Text = "Codice ISTAT";
			// 
			// txtCodComuneEvento
			// 
			this.txtCodComuneEvento.Location = new System.Drawing.Point(540, 69);
			this.txtCodComuneEvento.Name = "txtCodComuneEvento";
			this.txtCodComuneEvento.ReadOnly = true;
			this.txtCodComuneEvento.Size = new System.Drawing.Size(189, 20);
			this.txtCodComuneEvento.TabIndex = 55;
			// 
			// dateDataEvento
			// 
			this.dateDataEvento.BackColor = System.Drawing.Color.Aquamarine;
			this.dateDataEvento.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateDataEvento.Location = new System.Drawing.Point(89, 20);
			this.dateDataEvento.Name = "dateDataEvento";
			this.dateDataEvento.Size = new System.Drawing.Size(110, 20);
			this.dateDataEvento.TabIndex = 53;
			// 
			// txtOrarioAbbandonoL
			// 
			this.txtOrarioAbbandonoL.Enabled = false;
			this.txtOrarioAbbandonoL.Location = new System.Drawing.Point(501, 104);
			this.txtOrarioAbbandonoL.MaxLength = 5;
			this.txtOrarioAbbandonoL.Name = "txtOrarioAbbandonoL";
			this.txtOrarioAbbandonoL.Size = new System.Drawing.Size(91, 20);
			this.txtOrarioAbbandonoL.TabIndex = 52;
			this.txtOrarioAbbandonoL.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOrarioAbbandonoL_KeyPress);
			this.txtOrarioAbbandonoL.Validating += new System.ComponentModel.CancelEventHandler(this.txtOrarioAbbandonoL_Validating);
			// 
			// btnRicerca
			// 
			this.btnRicerca.Location = new System.Drawing.Point(10, 67);
			this.btnRicerca.Name = "btnRicerca";
			this.btnRicerca.Size = new System.Drawing.Size(91, 23);
			this.btnRicerca.TabIndex = 51;
			this.btnRicerca.Text = "Ricerca";
			this.btnRicerca.UseVisualStyleBackColor = true;
			this.btnRicerca.Click += new System.EventHandler(this.btnRicerca_Click);
			// 
			// txtLuogoEvento
			// 
			this.txtLuogoEvento.BackColor = System.Drawing.Color.Aquamarine;
			this.txtLuogoEvento.Location = new System.Drawing.Point(176, 69);
			this.txtLuogoEvento.Name = "txtLuogoEvento";
			this.txtLuogoEvento.ReadOnly = true;
			this.txtLuogoEvento.Size = new System.Drawing.Size(289, 20);
			this.txtLuogoEvento.TabIndex = 50;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(382, 107);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(111, 13);
			this.label7.TabIndex = 47;
			this.label7.Text = "Oraria (HH:MM circa)";
			// 
			// dtpDataAbbandonoLavoro
			// 
			this.dtpDataAbbandonoLavoro.Checked = false;
			this.dtpDataAbbandonoLavoro.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpDataAbbandonoLavoro.Location = new System.Drawing.Point(206, 104);
			this.dtpDataAbbandonoLavoro.Name = "dtpDataAbbandonoLavoro";
			this.dtpDataAbbandonoLavoro.ShowCheckBox = true;
			this.dtpDataAbbandonoLavoro.Size = new System.Drawing.Size(120, 20);
			this.dtpDataAbbandonoLavoro.TabIndex = 45;
			this.dtpDataAbbandonoLavoro.ValueChanged += new System.EventHandler(this.dtpDataAbbandonoLavoro_ValueChanged);
			// 
			// txtDesignazioneCasaCura
			// 
			this.txtDesignazioneCasaCura.Location = new System.Drawing.Point(10, 229);
			this.txtDesignazioneCasaCura.MaxLength = 150;
			this.txtDesignazioneCasaCura.Multiline = true;
			this.txtDesignazioneCasaCura.Name = "txtDesignazioneCasaCura";
			this.txtDesignazioneCasaCura.Size = new System.Drawing.Size(719, 33);
			this.txtDesignazioneCasaCura.TabIndex = 44;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(7, 213);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(205, 13);
			this.label4.TabIndex = 43;
			this.label4.Text = "Designazione e indirizzo casa di cura o albergo";
			// 
			// txtIndirizzo
			// 
			this.txtIndirizzo.Location = new System.Drawing.Point(148, 172);
			this.txtIndirizzo.MaxLength = 50;
			this.txtIndirizzo.Multiline = true;
			this.txtIndirizzo.Name = "txtIndirizzo";
			this.txtIndirizzo.Size = new System.Drawing.Size(581, 33);
			this.txtIndirizzo.TabIndex = 42;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(7, 175);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(123, 13);
			this.label2.TabIndex = 41;
			this.label2.Text = "Indirizzo ed ubicazione";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(7, 138);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(103, 13);
			this.label1.TabIndex = 39;
			this.label1.Text = "Causa e circostanza";
			// 
			// radioButton2
			// 
			this.radioButton2.AutoSize = true;
			this.radioButton2.BackColor = System.Drawing.Color.Aquamarine;
			this.radioButton2.Location = new System.Drawing.Point(384, 39);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(55, 17);
			this.radioButton2.TabIndex = 31;
			this.radioButton2.TabStop = true;
			this.radioButton2.Text = "SEDE";
			this.radioButton2.UseVisualStyleBackColor = false;
			this.radioButton2.CheckedChanged += new System.EventHandler(this.rbInIstituto_CheckedChanged);
			// 
			// radioButton1
			// 
			this.radioButton1.AutoSize = true;
			this.radioButton1.BackColor = System.Drawing.Color.Aquamarine;
			this.radioButton1.Checked = true;
			this.radioButton1.Location = new System.Drawing.Point(384, 18);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(47, 17);
			this.radioButton1.TabIndex = 30;
			this.radioButton1.TabStop = true;
			this.radioButton1.Text = "COMU";
			this.radioButton1.UseVisualStyleBackColor = false;
			this.radioButton1.CheckedChanged += new System.EventHandler(this.rbAluogo_CheckedChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.BackColor = System.Drawing.SystemColors.Control;
			this.label3.Location = new System.Drawing.Point(22, 23);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(40, 13);
			this.label3.TabIndex = 0;
			this.label3.Text = "Data dell\'evento";
			// 
			// gbMezziProtezione
			// 
			this.gbMezziProtezione.Controls.Add(this.cmbUtilizzoMezziProtezione);
			this.gbMezziProtezione.Controls.Add(this.txtTipoMedicaOMezzo);
			this.gbMezziProtezione.Controls.Add(this.label13);
			this.gbMezziProtezione.Controls.Add(this.txtFornito);
			this.gbMezziProtezione.Controls.Add(this.label14);
			this.gbMezziProtezione.Controls.Add(this.txtAccertamenti);
			this.gbMezziProtezione.Controls.Add(this.label15);
			this.gbMezziProtezione.Controls.Add(this.label9);
			this.gbMezziProtezione.Dock = System.Windows.Forms.DockStyle.Top;
			this.gbMezziProtezione.Location = new System.Drawing.Point(0, 295);
			this.gbMezziProtezione.Name = "gbMezziProtezione";
			this.gbMezziProtezione.Size = new System.Drawing.Size(735, 172);
			this.gbMezziProtezione.TabIndex = 5;
			this.gbMezziProtezione.TabStop = false;
			this.gbMezziProtezione.Text = "Accertamenti";
			// 
			// cmbUtilizzoMezziProtezione
			// 
			this.cmbUtilizzoMezziProtezione.BackColor = System.Drawing.Color.Aquamarine;
			this.cmbUtilizzoMezziProtezione.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbUtilizzoMezziProtezione.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmbUtilizzoMezziProtezione.FormattingEnabled = true;
			this.cmbUtilizzoMezziProtezione.Items.AddRange(new object[] {
            "Si",
            "No"});
			this.cmbUtilizzoMezziProtezione.Location = new System.Drawing.Point(284, 18);
			this.cmbUtilizzoMezziProtezione.Name = "cmbUtilizzoMezziProtezione";
			this.cmbUtilizzoMezziProtezione.Size = new System.Drawing.Size(61, 21);
			this.cmbUtilizzoMezziProtezione.TabIndex = 36;
			this.cmbUtilizzoMezziProtezione.SelectedIndexChanged += new System.EventHandler(this.cmbUtilizzoMezziProtezione_SelectedIndexChanged);
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.BackColor = System.Drawing.SystemColors.Control;
			this.label9.Location = new System.Drawing.Point(7, 21);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(255, 13);
			this.label9.TabIndex = 35;
			// 
			// txtTipoMedicaOMezzo
			// 
			this.txtTipoMedicaOMezzo.BackColor = System.Drawing.SystemColors.Control;
			this.txtTipoMedicaOMezzo.Enabled = false;
			this.txtTipoMedicaOMezzo.Location = new System.Drawing.Point(284, 45);
			this.txtTipoMedicaOMezzo.MaxLength = 130;
			this.txtTipoMedicaOMezzo.Multiline = true;
			this.txtTipoMedicaOMezzo.Name = "txtTipoMedicaOMezzo";
			this.txtTipoMedicaOMezzo.ReadOnly = true;
			this.txtTipoMedicaOMezzo.Size = new System.Drawing.Size(445, 43);
			this.txtTipoMedicaOMezzo.TabIndex = 38;
			this.txtTipoMedicaOMezzo.EnabledChanged += new System.EventHandler(this.txtTipoMedicaOMezzo_EnabledChanged);
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.BackColor = System.Drawing.SystemColors.Control;
			this.label13.Location = new System.Drawing.Point(221, 48);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(37, 13);
			this.label13.TabIndex = 37;
			this.label13.Text = "Quale?";
			// 
			// txtFornito
			// 
			this.txtFornito.Location = new System.Drawing.Point(148, 131);
			this.txtFornito.MaxLength = 80;
			this.txtFornito.Multiline = true;
			this.txtFornito.Name = "txtFornito";
			this.txtFornito.Size = new System.Drawing.Size(581, 33);
			this.txtFornito.TabIndex = 46;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(7, 134);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(60, 13);
			this.label14.TabIndex = 45;
			this.label14.Text = "Da chi fornito";
			// 
			// txtAccertamenti
			// 
			this.txtAccertamenti.BackColor = System.Drawing.Color.Aquamarine;
			this.txtAccertamenti.Location = new System.Drawing.Point(148, 94);
			this.txtAccertamenti.MaxLength = 130;
			this.txtAccertamenti.Multiline = true;
			this.txtAccertamenti.Name = "txtAccertamenti";
			this.txtAccertamenti.Size = new System.Drawing.Size(581, 33);
			this.txtAccertamenti.TabIndex = 44;
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.BackColor = System.Drawing.SystemColors.Control;
			this.label15.Location = new System.Drawing.Point(7, 97);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(126, 13);
			this.label15.TabIndex = 43;
			this.label15.Text = "Accertamenti effettuati";
			// 
			// txtCauseCircostanze
			// 
			this.txtCauseCircostanze.Location = new System.Drawing.Point(148, 135);
			this.txtCauseCircostanze.MaxLength = 130;
			this.txtCauseCircostanze.Multiline = true;
			this.txtCauseCircostanze.Name = "txtCauseCircostanze";
			this.txtCauseCircostanze.Size = new System.Drawing.Size(581, 33);
			this.txtCauseCircostanze.TabIndex = 40;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(25, 107);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(174, 13);
			this.label12.TabIndex = 38;
			this.label12.Text = "Causa e circostanza";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.BackColor = System.Drawing.SystemColors.Control;
			this.label11.Location = new System.Drawing.Point(124, 72);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(46, 13);
			this.label11.TabIndex = 35;
			this.label11.Text = "Indirizzo ed ubicazione";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.BackColor = System.Drawing.SystemColors.Control;
			this.label10.Location = new System.Drawing.Point(322, 20);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(49, 13);
			this.label10.TabIndex = 32;
			this.label10.Text = "Designazione e indirizzo casa di cura o albergo";
			// 
			// Page3
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.gbMezziProtezione);
			this.Controls.Add(this.gbLuogoDellEvento);
			this.Controls.Add(this.textBox1);
			this.Name = "Page3";
			this.Size = new System.Drawing.Size(735, 475);
			this.gbLuogoDellEvento.ResumeLayout(false);
			this.gbLuogoDellEvento.PerformLayout();
			this.gbMezziProtezione.ResumeLayout(false);
			this.gbMezziProtezione.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
        #endregion
    }

}
