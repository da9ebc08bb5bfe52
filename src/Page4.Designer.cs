namespace Inail
{
    partial class Page4
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Liberare le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBoxTitle = new System.Windows.Forms.TextBox();
            this.groupBoxDatoreLavoro = new System.Windows.Forms.GroupBox();
            this.labelNazione = new System.Windows.Forms.Label();
            this.comboBoxNazione = new System.Windows.Forms.ComboBox();
            this.checkBoxItalia = new System.Windows.Forms.CheckBox();
            this.comboBoxCap = new System.Windows.Forms.ComboBox();
            this.textBoxComune = new System.Windows.Forms.TextBox();
            this.butComune = new System.Windows.Forms.Button();
            this.labelCAP = new System.Windows.Forms.Label();
            this.textBoxIndirizzo = new System.Windows.Forms.TextBox();
            this.labelIndirizzo = new System.Windows.Forms.Label();
            this.labelComune = new System.Windows.Forms.Label();
            this.textBoxRagioneSociale = new System.Windows.Forms.TextBox();
            this.labelRagioneSociale = new System.Windows.Forms.Label();
            this.comboBoxGestioneSettore = new System.Windows.Forms.ComboBox();
            this.labelGestioneSettore = new System.Windows.Forms.Label();
            this.labelCodiceIstat = new System.Windows.Forms.Label();
            this.textBoxCodiceIstat = new System.Windows.Forms.TextBox();
            this.groupBoxDatoreLavoro.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxTitle
            // 
            this.textBoxTitle.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.textBoxTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBoxTitle.Location = new System.Drawing.Point(0, 0);
            this.textBoxTitle.Name = "textBoxTitle";
            this.textBoxTitle.ReadOnly = true;
            this.textBoxTitle.Size = new System.Drawing.Size(735, 20);
            this.textBoxTitle.TabIndex = 4;
            this.textBoxTitle.Text = "Datore di lavoro";
            this.textBoxTitle.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBoxDatoreLavoro
            // 
            this.groupBoxDatoreLavoro.Controls.Add(this.textBoxCodiceIstat);
            this.groupBoxDatoreLavoro.Controls.Add(this.labelCodiceIstat);
            this.groupBoxDatoreLavoro.Controls.Add(this.labelNazione);
            this.groupBoxDatoreLavoro.Controls.Add(this.comboBoxNazione);
            this.groupBoxDatoreLavoro.Controls.Add(this.checkBoxItalia);
            this.groupBoxDatoreLavoro.Controls.Add(this.comboBoxCap);
            this.groupBoxDatoreLavoro.Controls.Add(this.textBoxComune);
            this.groupBoxDatoreLavoro.Controls.Add(this.butComune);
            this.groupBoxDatoreLavoro.Controls.Add(this.labelCAP);
            this.groupBoxDatoreLavoro.Controls.Add(this.textBoxIndirizzo);
            this.groupBoxDatoreLavoro.Controls.Add(this.labelIndirizzo);
            this.groupBoxDatoreLavoro.Controls.Add(this.labelComune);
            this.groupBoxDatoreLavoro.Controls.Add(this.textBoxRagioneSociale);
            this.groupBoxDatoreLavoro.Controls.Add(this.labelRagioneSociale);
            this.groupBoxDatoreLavoro.Controls.Add(this.comboBoxGestioneSettore);
            this.groupBoxDatoreLavoro.Controls.Add(this.labelGestioneSettore);
            this.groupBoxDatoreLavoro.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxDatoreLavoro.Location = new System.Drawing.Point(0, 20);
            this.groupBoxDatoreLavoro.Name = "groupBoxDatoreLavoro";
            this.groupBoxDatoreLavoro.Size = new System.Drawing.Size(735, 242);
            this.groupBoxDatoreLavoro.TabIndex = 5;
            this.groupBoxDatoreLavoro.TabStop = false;
            this.groupBoxDatoreLavoro.Text = "Datore di lavoro attuale";
            // 
            // labelNazione
            // 
            this.labelNazione.AutoSize = true;
            this.labelNazione.BackColor = System.Drawing.SystemColors.Control;
            this.labelNazione.Location = new System.Drawing.Point(28, 144);
            this.labelNazione.Name = "labelNazione";
            this.labelNazione.Size = new System.Drawing.Size(46, 13);
            this.labelNazione.TabIndex = 50;
            this.labelNazione.Text = "Nazione";
            // 
            // comboBoxNazione
            // 
            this.comboBoxNazione.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.comboBoxNazione.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxNazione.FormattingEnabled = true;
            this.comboBoxNazione.Location = new System.Drawing.Point(176, 141);
            this.comboBoxNazione.Name = "comboBoxNazione";
            this.comboBoxNazione.Size = new System.Drawing.Size(200, 21);
            this.comboBoxNazione.TabIndex = 49;
            this.comboBoxNazione.Visible = false;
            // 
            // checkBoxItalia
            // 
            this.checkBoxItalia.AutoSize = true;
            this.checkBoxItalia.Checked = true;
            this.checkBoxItalia.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxItalia.Location = new System.Drawing.Point(85, 145);
            this.checkBoxItalia.Name = "checkBoxItalia";
            this.checkBoxItalia.Size = new System.Drawing.Size(48, 17);
            this.checkBoxItalia.TabIndex = 48;
            this.checkBoxItalia.Text = "Italia";
            this.checkBoxItalia.UseVisualStyleBackColor = true;
            this.checkBoxItalia.CheckedChanged += new System.EventHandler(this.checkBoxItalia_CheckedChanged);
            // 
            // comboBoxCap
            // 
            this.comboBoxCap.Enabled = false;
            this.comboBoxCap.FormattingEnabled = true;
            this.comboBoxCap.Location = new System.Drawing.Point(474, 176);
            this.comboBoxCap.Name = "comboBoxCap";
            this.comboBoxCap.Size = new System.Drawing.Size(175, 21);
            this.comboBoxCap.TabIndex = 47;
            // 
            // textBoxComune
            // 
            this.textBoxComune.Location = new System.Drawing.Point(176, 174);
            this.textBoxComune.Name = "textBoxComune";
            this.textBoxComune.ReadOnly = true;
            this.textBoxComune.Size = new System.Drawing.Size(177, 20);
            this.textBoxComune.TabIndex = 46;
            // 
            // butComune
            // 
            this.butComune.Location = new System.Drawing.Point(28, 174);
            this.butComune.Name = "butComune";
            this.butComune.Size = new System.Drawing.Size(75, 23);
            this.butComune.TabIndex = 45;
            this.butComune.Text = "Comune";
            this.butComune.UseVisualStyleBackColor = true;
            this.butComune.Click += new System.EventHandler(this.butComune_Click);
            // 
            // labelCAP
            // 
            this.labelCAP.AutoSize = true;
            this.labelCAP.Location = new System.Drawing.Point(418, 179);
            this.labelCAP.Name = "labelCAP";
            this.labelCAP.Size = new System.Drawing.Size(37, 13);
            this.labelCAP.TabIndex = 44;
            this.labelCAP.Text = "C.A.P.";
            // 
            // textBoxIndirizzo
            // 
            this.textBoxIndirizzo.Location = new System.Drawing.Point(85, 113);
            this.textBoxIndirizzo.MaxLength = 50;
            this.textBoxIndirizzo.Name = "textBoxIndirizzo";
            this.textBoxIndirizzo.Size = new System.Drawing.Size(630, 20);
            this.textBoxIndirizzo.TabIndex = 42;
            // 
            // labelIndirizzo
            // 
            this.labelIndirizzo.AutoSize = true;
            this.labelIndirizzo.Location = new System.Drawing.Point(28, 116);
            this.labelIndirizzo.Name = "labelIndirizzo";
            this.labelIndirizzo.Size = new System.Drawing.Size(45, 13);
            this.labelIndirizzo.TabIndex = 41;
            this.labelIndirizzo.Text = "Indirizzo";
            // 
            // labelComune
            // 
            this.labelComune.AutoSize = true;
            this.labelComune.Location = new System.Drawing.Point(124, 179);
            this.labelComune.Name = "labelComune";
            this.labelComune.Size = new System.Drawing.Size(46, 13);
            this.labelComune.TabIndex = 39;
            this.labelComune.Text = "Comune";
            // 
            // textBoxRagioneSociale
            // 
            this.textBoxRagioneSociale.Location = new System.Drawing.Point(28, 79);
            this.textBoxRagioneSociale.MaxLength = 70;
            this.textBoxRagioneSociale.Name = "textBoxRagioneSociale";
            this.textBoxRagioneSociale.Size = new System.Drawing.Size(687, 20);
            this.textBoxRagioneSociale.TabIndex = 3;
            // 
            // labelRagioneSociale
            // 
            this.labelRagioneSociale.AutoSize = true;
            this.labelRagioneSociale.Location = new System.Drawing.Point(28, 61);
            this.labelRagioneSociale.Name = "labelRagioneSociale";
            this.labelRagioneSociale.Size = new System.Drawing.Size(266, 13);
            this.labelRagioneSociale.TabIndex = 2;
            this.labelRagioneSociale.Text = "Cognome e nome o ragione sociale del datore di lavoro";
            // 
            // comboBoxGestioneSettore
            // 
            this.comboBoxGestioneSettore.BackColor = System.Drawing.Color.Aquamarine;
            this.comboBoxGestioneSettore.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGestioneSettore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxGestioneSettore.FormattingEnabled = true;
            this.comboBoxGestioneSettore.Location = new System.Drawing.Point(176, 27);
            this.comboBoxGestioneSettore.Name = "comboBoxGestioneSettore";
            this.comboBoxGestioneSettore.Size = new System.Drawing.Size(177, 21);
            this.comboBoxGestioneSettore.TabIndex = 1;
            // 
            // labelGestioneSettore
            // 
            this.labelGestioneSettore.AutoSize = true;
            this.labelGestioneSettore.BackColor = System.Drawing.SystemColors.Control;
            this.labelGestioneSettore.Location = new System.Drawing.Point(28, 30);
            this.labelGestioneSettore.Name = "labelGestioneSettore";
            this.labelGestioneSettore.Size = new System.Drawing.Size(133, 13);
            this.labelGestioneSettore.TabIndex = 0;
            this.labelGestioneSettore.Text = "Gestione settore lavorativo";
            // 
            // labelCodiceIstat
            // 
            this.labelCodiceIstat.AutoSize = true;
            this.labelCodiceIstat.Location = new System.Drawing.Point(124, 211);
            this.labelCodiceIstat.Name = "labelCodiceIstat";
            this.labelCodiceIstat.Size = new System.Drawing.Size(74, 13);
            this.labelCodiceIstat.TabIndex = 51;
            this.labelCodiceIstat.Text = "Codice ISTAT";
            // 
            // textBoxCodiceIstat
            // 
            this.textBoxCodiceIstat.Location = new System.Drawing.Point(207, 208);
            this.textBoxCodiceIstat.Name = "textBoxCodiceIstat";
            this.textBoxCodiceIstat.ReadOnly = true;
            this.textBoxCodiceIstat.Size = new System.Drawing.Size(146, 20);
            this.textBoxCodiceIstat.TabIndex = 52;
            // 
            // Page4
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxDatoreLavoro);
            this.Controls.Add(this.textBoxTitle);
            this.Name = "Page4";
            this.Size = new System.Drawing.Size(735, 475);
            this.groupBoxDatoreLavoro.ResumeLayout(false);
            this.groupBoxDatoreLavoro.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textBoxTitle;
        private System.Windows.Forms.GroupBox groupBoxDatoreLavoro;
        private System.Windows.Forms.ComboBox comboBoxGestioneSettore;
        private System.Windows.Forms.Label labelGestioneSettore;
        private System.Windows.Forms.TextBox textBoxRagioneSociale;
        private System.Windows.Forms.Label labelRagioneSociale;
        private System.Windows.Forms.Label labelCAP;
        private System.Windows.Forms.TextBox textBoxIndirizzo;
        private System.Windows.Forms.Label labelIndirizzo;
        private System.Windows.Forms.Label labelComune;
        private System.Windows.Forms.Button butComune;
        private System.Windows.Forms.TextBox textBoxComune;
        private System.Windows.Forms.ComboBox comboBoxCap;
        private System.Windows.Forms.CheckBox checkBoxItalia;
        private System.Windows.Forms.Label labelNazione;
        private System.Windows.Forms.ComboBox comboBoxNazione;
        private System.Windows.Forms.TextBox textBoxCodiceIstat;
        private System.Windows.Forms.Label labelCodiceIstat;
    }
}
