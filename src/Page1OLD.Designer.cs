namespace Inail
{
    partial class Page1OLD
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.grpLavoratore = new System.Windows.Forms.GroupBox();
            this.dtDtnascLav = new Inail.Controls.MyDateTimePicker();
            this.txtDescrComNascLav = new System.Windows.Forms.TextBox();
            this.btnSearchComNasc = new System.Windows.Forms.Button();
            this.lblComuneNasc = new System.Windows.Forms.Label();
            this.lblNazioneLav = new System.Windows.Forms.Label();
            this.cmbNazioneLav = new System.Windows.Forms.ComboBox();
            this.cmbSessoLav = new System.Windows.Forms.ComboBox();
            this.lblSessoLav = new System.Windows.Forms.Label();
            this.txtCodFiscLav = new System.Windows.Forms.TextBox();
            this.lblCodFiscLav = new System.Windows.Forms.Label();
            this.txtNomeLav = new System.Windows.Forms.TextBox();
            this.lblNomeLav = new System.Windows.Forms.Label();
            this.txtCognomeLav = new System.Windows.Forms.TextBox();
            this.lblCognomeLav = new System.Windows.Forms.Label();
            this.lblDtNascLav = new System.Windows.Forms.Label();
            this.grpDomicilio = new System.Windows.Forms.GroupBox();
            this.cmbNazioneDom = new System.Windows.Forms.ComboBox();
            this.txtNotaDomicilio = new System.Windows.Forms.TextBox();
            this.cmbDomCAP = new System.Windows.Forms.ComboBox();
            this.txtDescrComDom = new System.Windows.Forms.TextBox();
            this.btnSearcComDom = new System.Windows.Forms.Button();
            this.lblNazioneDom = new System.Windows.Forms.Label();
            this.chkTelefonoCell = new System.Windows.Forms.CheckBox();
            this.txtNumCell = new System.Windows.Forms.TextBox();
            this.txtPrefCell = new System.Windows.Forms.TextBox();
            this.lblCellulare = new System.Windows.Forms.Label();
            this.txtNumTel = new System.Windows.Forms.TextBox();
            this.txtPrefTelefonico = new System.Windows.Forms.TextBox();
            this.lblTelefono = new System.Windows.Forms.Label();
            this.txtAslDomicilio = new System.Windows.Forms.TextBox();
            this.lblAsl = new System.Windows.Forms.Label();
            this.lblCapDom = new System.Windows.Forms.Label();
            this.lblComuneDom = new System.Windows.Forms.Label();
            this.txtCivicoDom = new System.Windows.Forms.TextBox();
            this.lblCivicoDom = new System.Windows.Forms.Label();
            this.txtIndirizzoDom = new System.Windows.Forms.TextBox();
            this.lblIndirizzoDom = new System.Windows.Forms.Label();
            this.rdbNazEsteroDom = new System.Windows.Forms.RadioButton();
            this.rdbNazItalDom = new System.Windows.Forms.RadioButton();
            this.txtTitolo = new System.Windows.Forms.TextBox();
            this.grpMedico = new System.Windows.Forms.GroupBox();
            this.txtIdFornitore = new System.Windows.Forms.TextBox();
            this.lblIdFornitore = new System.Windows.Forms.Label();
            this.txtCodFiscMedico = new System.Windows.Forms.TextBox();
            this.lblCodFiscMedico = new System.Windows.Forms.Label();
            this.txtNomeMedico = new System.Windows.Forms.TextBox();
            this.lblNomeMedico = new System.Windows.Forms.Label();
            this.txtCognomeMedico = new System.Windows.Forms.TextBox();
            this.lblCognomeMedico = new System.Windows.Forms.Label();
            this.txtCodIstatDom = new System.Windows.Forms.TextBox();
            this.lblCodIstatDom = new System.Windows.Forms.Label();
            this.lblCodIstatNasc = new System.Windows.Forms.Label();
            this.txtCodIstatNascLav = new System.Windows.Forms.TextBox();
            this.grpLavoratore.SuspendLayout();
            this.grpDomicilio.SuspendLayout();
            this.grpMedico.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpLavoratore
            // 
            this.grpLavoratore.Controls.Add(this.txtCodIstatNascLav);
            this.grpLavoratore.Controls.Add(this.lblCodIstatNasc);
            this.grpLavoratore.Controls.Add(this.dtDtnascLav);
            this.grpLavoratore.Controls.Add(this.txtDescrComNascLav);
            this.grpLavoratore.Controls.Add(this.btnSearchComNasc);
            this.grpLavoratore.Controls.Add(this.lblComuneNasc);
            this.grpLavoratore.Controls.Add(this.lblNazioneLav);
            this.grpLavoratore.Controls.Add(this.cmbNazioneLav);
            this.grpLavoratore.Controls.Add(this.cmbSessoLav);
            this.grpLavoratore.Controls.Add(this.lblSessoLav);
            this.grpLavoratore.Controls.Add(this.txtCodFiscLav);
            this.grpLavoratore.Controls.Add(this.lblCodFiscLav);
            this.grpLavoratore.Controls.Add(this.txtNomeLav);
            this.grpLavoratore.Controls.Add(this.lblNomeLav);
            this.grpLavoratore.Controls.Add(this.txtCognomeLav);
            this.grpLavoratore.Controls.Add(this.lblCognomeLav);
            this.grpLavoratore.Controls.Add(this.lblDtNascLav);
            this.grpLavoratore.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpLavoratore.Location = new System.Drawing.Point(0, 20);
            this.grpLavoratore.Name = "grpLavoratore";
            this.grpLavoratore.Size = new System.Drawing.Size(735, 125);
            this.grpLavoratore.TabIndex = 2;
            this.grpLavoratore.TabStop = false;
            this.grpLavoratore.Text = "";
            // 
            // dtDtnascLav
            // 
            this.dtDtnascLav.BackColor = System.Drawing.Color.Aquamarine;
            this.dtDtnascLav.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDtnascLav.Location = new System.Drawing.Point(370, 48);
            this.dtDtnascLav.Name = "dtDtnascLav";
            this.dtDtnascLav.Size = new System.Drawing.Size(93, 20);
            this.dtDtnascLav.TabIndex = 17;
            // 
            // txtDescrComNascLav
            // 
            this.txtDescrComNascLav.BackColor = System.Drawing.Color.Aquamarine;
            this.txtDescrComNascLav.Location = new System.Drawing.Point(514, 77);
            this.txtDescrComNascLav.Name = "txtDescrComNascLav";
            this.txtDescrComNascLav.ReadOnly = true;
            this.txtDescrComNascLav.Size = new System.Drawing.Size(205, 20);
            this.txtDescrComNascLav.TabIndex = 16;
            // 
            // btnSearchComNasc
            // 
            this.btnSearchComNasc.Location = new System.Drawing.Point(341, 87);
            this.btnSearchComNasc.Name = "btnSearchComNasc";
            this.btnSearchComNasc.Size = new System.Drawing.Size(89, 23);
            this.btnSearchComNasc.TabIndex = 15;
            this.btnSearchComNasc.Text = "";
            this.btnSearchComNasc.UseVisualStyleBackColor = true;
            this.btnSearchComNasc.Click += new System.EventHandler(this.btnSearchComNasc_Click);
            // 
            // lblComuneNasc
            // 
            this.lblComuneNasc.AutoSize = true;
            this.lblComuneNasc.BackColor = System.Drawing.SystemColors.Control;
            this.lblComuneNasc.Location = new System.Drawing.Point(445, 80);
            this.lblComuneNasc.Name = "lblComuneNasc";
            this.lblComuneNasc.Size = new System.Drawing.Size(46, 13);
            this.lblComuneNasc.TabIndex = 14;
            this.lblComuneNasc.Text = "";
            // 
            // lblNazioneLav
            // 
            this.lblNazioneLav.AutoSize = true;
            this.lblNazioneLav.BackColor = System.Drawing.SystemColors.Control;
            this.lblNazioneLav.Location = new System.Drawing.Point(6, 90);
            this.lblNazioneLav.Name = "lblNazioneLav";
            this.lblNazioneLav.Size = new System.Drawing.Size(46, 13);
            this.lblNazioneLav.TabIndex = 11;
            this.lblNazioneLav.Text = "";
            // 
            // cmbNazioneLav
            // 
            this.cmbNazioneLav.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.cmbNazioneLav.BackColor = System.Drawing.Color.Aquamarine;
            this.cmbNazioneLav.FormattingEnabled = true;
            this.cmbNazioneLav.Location = new System.Drawing.Point(88, 87);
            this.cmbNazioneLav.Name = "cmbNazioneLav";
            this.cmbNazioneLav.Size = new System.Drawing.Size(200, 21);
            this.cmbNazioneLav.TabIndex = 10;
            this.cmbNazioneLav.SelectedIndexChanged += new System.EventHandler(this.cmbNazioneLav_SelectedIndexChanged);
            // 
            // cmbSessoLav
            // 
            this.cmbSessoLav.BackColor = System.Drawing.Color.Aquamarine;
            this.cmbSessoLav.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSessoLav.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbSessoLav.FormattingEnabled = true;
            this.cmbSessoLav.Items.AddRange(new object[] {
            "M",
            "F"});
            this.cmbSessoLav.Location = new System.Drawing.Point(568, 47);
            this.cmbSessoLav.Name = "cmbSessoLav";
            this.cmbSessoLav.Size = new System.Drawing.Size(121, 21);
            this.cmbSessoLav.TabIndex = 9;
            // 
            // lblSessoLav
            // 
            this.lblSessoLav.AutoSize = true;
            this.lblSessoLav.BackColor = System.Drawing.SystemColors.Control;
            this.lblSessoLav.Location = new System.Drawing.Point(526, 51);
            this.lblSessoLav.Name = "lblSessoLav";
            this.lblSessoLav.Size = new System.Drawing.Size(36, 13);
            this.lblSessoLav.TabIndex = 8;
            this.lblSessoLav.Text = "";
            // 
            // txtCodFiscLav
            // 
            this.txtCodFiscLav.BackColor = System.Drawing.Color.Aquamarine;
            this.txtCodFiscLav.Location = new System.Drawing.Point(88, 48);
            this.txtCodFiscLav.Name = "txtCodFiscLav";
            this.txtCodFiscLav.Size = new System.Drawing.Size(158, 20);
            this.txtCodFiscLav.TabIndex = 7;
            // 
            // lblCodFiscLav
            // 
            this.lblCodFiscLav.AutoSize = true;
            this.lblCodFiscLav.BackColor = System.Drawing.SystemColors.Control;
            this.lblCodFiscLav.Location = new System.Drawing.Point(6, 51);
            this.lblCodFiscLav.Name = "lblCodFiscLav";
            this.lblCodFiscLav.Size = new System.Drawing.Size(76, 13);
            this.lblCodFiscLav.TabIndex = 6;
            this.lblCodFiscLav.Text = "";
            // 
            // txtNomeLav
            // 
            this.txtNomeLav.BackColor = System.Drawing.Color.Aquamarine;
            this.txtNomeLav.Location = new System.Drawing.Point(448, 17);
            this.txtNomeLav.MaxLength = 30;
            this.txtNomeLav.Name = "txtNomeLav";
            this.txtNomeLav.Size = new System.Drawing.Size(256, 20);
            this.txtNomeLav.TabIndex = 5;
            // 
            // lblNomeLav
            // 
            this.lblNomeLav.AutoSize = true;
            this.lblNomeLav.BackColor = System.Drawing.SystemColors.Control;
            this.lblNomeLav.Location = new System.Drawing.Point(405, 20);
            this.lblNomeLav.Name = "lblNomeLav";
            this.lblNomeLav.Size = new System.Drawing.Size(35, 13);
            this.lblNomeLav.TabIndex = 4;
            this.lblNomeLav.Text = "";
            // 
            // txtCognomeLav
            // 
            this.txtCognomeLav.BackColor = System.Drawing.Color.Aquamarine;
            this.txtCognomeLav.Location = new System.Drawing.Point(88, 19);
            this.txtCognomeLav.MaxLength = 30;
            this.txtCognomeLav.Name = "txtCognomeLav";
            this.txtCognomeLav.Size = new System.Drawing.Size(250, 20);
            this.txtCognomeLav.TabIndex = 3;
            // 
            // lblCognomeLav
            // 
            this.lblCognomeLav.AutoSize = true;
            this.lblCognomeLav.BackColor = System.Drawing.SystemColors.Control;
            this.lblCognomeLav.Location = new System.Drawing.Point(6, 22);
            this.lblCognomeLav.Name = "lblCognomeLav";
            this.lblCognomeLav.Size = new System.Drawing.Size(52, 13);
            this.lblCognomeLav.TabIndex = 2;
            this.lblCognomeLav.Text = "";
            // 
            // lblDtNascLav
            // 
            this.lblDtNascLav.AutoSize = true;
            this.lblDtNascLav.BackColor = System.Drawing.SystemColors.Control;
            this.lblDtNascLav.Location = new System.Drawing.Point(265, 51);
            this.lblDtNascLav.Name = "lblDtNascLav";
            this.lblDtNascLav.Size = new System.Drawing.Size(80, 13);
            this.lblDtNascLav.TabIndex = 1;
            this.lblDtNascLav.Text = "";
            // 
            // grpDomicilio
            // 
            this.grpDomicilio.Controls.Add(this.lblCodIstatDom);
            this.grpDomicilio.Controls.Add(this.txtCodIstatDom);
            this.grpDomicilio.Controls.Add(this.cmbNazioneDom);
            this.grpDomicilio.Controls.Add(this.txtNotaDomicilio);
            this.grpDomicilio.Controls.Add(this.cmbDomCAP);
            this.grpDomicilio.Controls.Add(this.txtDescrComDom);
            this.grpDomicilio.Controls.Add(this.btnSearcComDom);
            this.grpDomicilio.Controls.Add(this.lblNazioneDom);
            this.grpDomicilio.Controls.Add(this.chkTelefonoCell);
            this.grpDomicilio.Controls.Add(this.txtNumCell);
            this.grpDomicilio.Controls.Add(this.txtPrefCell);
            this.grpDomicilio.Controls.Add(this.lblCellulare);
            this.grpDomicilio.Controls.Add(this.txtNumTel);
            this.grpDomicilio.Controls.Add(this.txtPrefTelefonico);
            this.grpDomicilio.Controls.Add(this.lblTelefono);
            this.grpDomicilio.Controls.Add(this.txtAslDomicilio);
            this.grpDomicilio.Controls.Add(this.lblAsl);
            this.grpDomicilio.Controls.Add(this.lblCapDom);
            this.grpDomicilio.Controls.Add(this.lblComuneDom);
            this.grpDomicilio.Controls.Add(this.txtCivicoDom);
            this.grpDomicilio.Controls.Add(this.lblCivicoDom);
            this.grpDomicilio.Controls.Add(this.txtIndirizzoDom);
            this.grpDomicilio.Controls.Add(this.lblIndirizzoDom);
            this.grpDomicilio.Controls.Add(this.rdbNazEsteroDom);
            this.grpDomicilio.Controls.Add(this.rdbNazItalDom);
            this.grpDomicilio.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpDomicilio.Location = new System.Drawing.Point(0, 145);
            this.grpDomicilio.Name = "grpDomicilio";
            this.grpDomicilio.Size = new System.Drawing.Size(735, 217);
            this.grpDomicilio.TabIndex = 2;
            this.grpDomicilio.TabStop = false;
            this.grpDomicilio.Text = "";
            // 
            // cmbNazioneDom
            // 
            this.cmbNazioneDom.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.cmbNazioneDom.BackColor = System.Drawing.Color.Aquamarine;
            this.cmbNazioneDom.FormattingEnabled = true;
            this.cmbNazioneDom.Location = new System.Drawing.Point(129, 43);
            this.cmbNazioneDom.Name = "cmbNazioneDom";
            this.cmbNazioneDom.Size = new System.Drawing.Size(200, 21);
            this.cmbNazioneDom.TabIndex = 33;
            this.cmbNazioneDom.Visible = false;
            // 
            // txtNotaDomicilio
            // 
            this.txtNotaDomicilio.Location = new System.Drawing.Point(20, 174);
            this.txtNotaDomicilio.Multiline = true;
            this.txtNotaDomicilio.Name = "txtNotaDomicilio";
            this.txtNotaDomicilio.ReadOnly = true;
            this.txtNotaDomicilio.Size = new System.Drawing.Size(701, 37);
            this.txtNotaDomicilio.TabIndex = 32;
            this.txtNotaDomicilio.Text = "";
            // 
            // cmbDomCAP
            // 
            this.cmbDomCAP.BackColor = System.Drawing.Color.Aquamarine;
            this.cmbDomCAP.Enabled = false;
            this.cmbDomCAP.FormattingEnabled = true;
            this.cmbDomCAP.Location = new System.Drawing.Point(497, 51);
            this.cmbDomCAP.Name = "cmbDomCAP";
            this.cmbDomCAP.Size = new System.Drawing.Size(207, 21);
            this.cmbDomCAP.TabIndex = 31;
            // 
            // txtDescrComDom
            // 
            this.txtDescrComDom.BackColor = System.Drawing.Color.Aquamarine;
            this.txtDescrComDom.Location = new System.Drawing.Point(497, 18);
            this.txtDescrComDom.Name = "txtDescrComDom";
            this.txtDescrComDom.ReadOnly = true;
            this.txtDescrComDom.Size = new System.Drawing.Size(207, 20);
            this.txtDescrComDom.TabIndex = 30;
            // 
            // btnSearcComDom
            // 
            this.btnSearcComDom.Location = new System.Drawing.Point(341, 14);
            this.btnSearcComDom.Name = "btnSearcComDom";
            this.btnSearcComDom.Size = new System.Drawing.Size(89, 23);
            this.btnSearcComDom.TabIndex = 17;
            this.btnSearcComDom.Text = "";
            this.btnSearcComDom.UseVisualStyleBackColor = true;
            this.btnSearcComDom.Click += new System.EventHandler(this.btnSearchComDom_Click);
            // 
            // lblNazioneDom
            // 
            this.lblNazioneDom.AutoSize = true;
            this.lblNazioneDom.BackColor = System.Drawing.SystemColors.Control;
            this.lblNazioneDom.Location = new System.Drawing.Point(6, 25);
            this.lblNazioneDom.Name = "lblNazioneDom";
            this.lblNazioneDom.Size = new System.Drawing.Size(52, 13);
            this.lblNazioneDom.TabIndex = 29;
            this.lblNazioneDom.Text = "";
            // 
            // chkTelefonoCell
            // 
            this.chkTelefonoCell.AutoSize = true;
            this.chkTelefonoCell.Location = new System.Drawing.Point(548, 151);
            this.chkTelefonoCell.Name = "chkTelefonoCell";
            this.chkTelefonoCell.Size = new System.Drawing.Size(179, 17);
            this.chkTelefonoCell.TabIndex = 28;
            this.chkTelefonoCell.Text = "";
            this.chkTelefonoCell.UseVisualStyleBackColor = true;
            this.chkTelefonoCell.CheckedChanged += new System.EventHandler(this.chkTelefonoCell_CheckedChanged);
            // 
            // txtNumCell
            // 
            this.txtNumCell.BackColor = System.Drawing.Color.Aquamarine;
            this.txtNumCell.Location = new System.Drawing.Point(407, 149);
            this.txtNumCell.Name = "txtNumCell";
            this.txtNumCell.Size = new System.Drawing.Size(133, 20);
            this.txtNumCell.TabIndex = 27;
            this.txtNumCell.TextChanged += new System.EventHandler(this.txtNumCell_TextChanged);
            // 
            // txtPrefCell
            // 
            this.txtPrefCell.BackColor = System.Drawing.Color.Aquamarine;
            this.txtPrefCell.Location = new System.Drawing.Point(333, 149);
            this.txtPrefCell.MaxLength = 5;
            this.txtPrefCell.Name = "txtPrefCell";
            this.txtPrefCell.Size = new System.Drawing.Size(70, 20);
            this.txtPrefCell.TabIndex = 26;
            this.txtPrefCell.Text = "";
            // 
            // lblCellulare
            // 
            this.lblCellulare.AutoSize = true;
            this.lblCellulare.BackColor = System.Drawing.SystemColors.Control;
            this.lblCellulare.Location = new System.Drawing.Point(283, 152);
            this.lblCellulare.Name = "lblCellulare";
            this.lblCellulare.Size = new System.Drawing.Size(47, 13);
            this.lblCellulare.TabIndex = 25;
            this.lblCellulare.Text = "";
            // 
            // txtNumTel
            // 
            this.txtNumTel.BackColor = System.Drawing.Color.Aquamarine;
            this.txtNumTel.Location = new System.Drawing.Point(142, 149);
            this.txtNumTel.Name = "txtNumTel";
            this.txtNumTel.Size = new System.Drawing.Size(133, 20);
            this.txtNumTel.TabIndex = 24;
            this.txtNumTel.TextChanged += new System.EventHandler(this.txtNumTel_TextChanged);
            this.txtNumTel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumTel_KeyPress);
            // 
            // txtPrefTelefonico
            // 
            this.txtPrefTelefonico.BackColor = System.Drawing.Color.Aquamarine;
            this.txtPrefTelefonico.Location = new System.Drawing.Point(68, 149);
            this.txtPrefTelefonico.MaxLength = 5;
            this.txtPrefTelefonico.Name = "txtPrefTelefonico";
            this.txtPrefTelefonico.Size = new System.Drawing.Size(70, 20);
            this.txtPrefTelefonico.TabIndex = 23;
            this.txtPrefTelefonico.Text = "";
            // 
            // lblTelefono
            // 
            this.lblTelefono.AutoSize = true;
            this.lblTelefono.BackColor = System.Drawing.SystemColors.Control;
            this.lblTelefono.Location = new System.Drawing.Point(15, 152);
            this.lblTelefono.Name = "lblTelefono";
            this.lblTelefono.Size = new System.Drawing.Size(49, 13);
            this.lblTelefono.TabIndex = 22;
            this.lblTelefono.Text = "";
            // 
            // txtAslDomicilio
            // 
            this.txtAslDomicilio.Location = new System.Drawing.Point(69, 120);
            this.txtAslDomicilio.Name = "txtAslDomicilio";
            this.txtAslDomicilio.Size = new System.Drawing.Size(130, 20);
            this.txtAslDomicilio.TabIndex = 21;
            // 
            // lblAsl
            // 
            this.lblAsl.AutoSize = true;
            this.lblAsl.Location = new System.Drawing.Point(36, 124);
            this.lblAsl.Name = "lblAsl";
            this.lblAsl.Size = new System.Drawing.Size(27, 13);
            this.lblAsl.TabIndex = 20;
            this.lblAsl.Text = "";
            // 
            // lblCapDom
            // 
            this.lblCapDom.AutoSize = true;
            this.lblCapDom.BackColor = System.Drawing.SystemColors.Control;
            this.lblCapDom.Location = new System.Drawing.Point(445, 54);
            this.lblCapDom.Name = "lblCapDom";
            this.lblCapDom.Size = new System.Drawing.Size(37, 13);
            this.lblCapDom.TabIndex = 18;
            this.lblCapDom.Text = "";
            // 
            // lblComuneDom
            // 
            this.lblComuneDom.AutoSize = true;
            this.lblComuneDom.BackColor = System.Drawing.SystemColors.Control;
            this.lblComuneDom.Location = new System.Drawing.Point(445, 20);
            this.lblComuneDom.Name = "lblComuneDom";
            this.lblComuneDom.Size = new System.Drawing.Size(46, 13);
            this.lblComuneDom.TabIndex = 16;
            this.lblComuneDom.Text = "";
            // 
            // txtCivicoDom
            // 
            this.txtCivicoDom.BackColor = System.Drawing.Color.Aquamarine;
            this.txtCivicoDom.Location = new System.Drawing.Point(333, 121);
            this.txtCivicoDom.Name = "txtCivicoDom";
            this.txtCivicoDom.Size = new System.Drawing.Size(95, 20);
            this.txtCivicoDom.TabIndex = 5;
            // 
            // lblCivicoDom
            // 
            this.lblCivicoDom.AutoSize = true;
            this.lblCivicoDom.BackColor = System.Drawing.SystemColors.Control;
            this.lblCivicoDom.Location = new System.Drawing.Point(265, 124);
            this.lblCivicoDom.Name = "lblCivicoDom";
            this.lblCivicoDom.Size = new System.Drawing.Size(51, 13);
            this.lblCivicoDom.TabIndex = 4;
            this.lblCivicoDom.Text = "";
            // 
            // txtIndirizzoDom
            // 
            this.txtIndirizzoDom.BackColor = System.Drawing.Color.Aquamarine;
            this.txtIndirizzoDom.Location = new System.Drawing.Point(57, 78);
            this.txtIndirizzoDom.MaxLength = 50;
            this.txtIndirizzoDom.Multiline = true;
            this.txtIndirizzoDom.Name = "txtIndirizzoDom";
            this.txtIndirizzoDom.Size = new System.Drawing.Size(664, 34);
            this.txtIndirizzoDom.TabIndex = 3;
            // 
            // lblIndirizzoDom
            // 
            this.lblIndirizzoDom.AutoSize = true;
            this.lblIndirizzoDom.BackColor = System.Drawing.SystemColors.Control;
            this.lblIndirizzoDom.Location = new System.Drawing.Point(6, 78);
            this.lblIndirizzoDom.Name = "lblIndirizzoDom";
            this.lblIndirizzoDom.Size = new System.Drawing.Size(45, 13);
            this.lblIndirizzoDom.TabIndex = 2;
            this.lblIndirizzoDom.Text = "";
            // 
            // rdbNazEsteroDom
            // 
            this.rdbNazEsteroDom.AutoSize = true;
            this.rdbNazEsteroDom.BackColor = System.Drawing.Color.Aquamarine;
            this.rdbNazEsteroDom.Location = new System.Drawing.Point(68, 44);
            this.rdbNazEsteroDom.Name = "rdbNazEsteroDom";
            this.rdbNazEsteroDom.Size = new System.Drawing.Size(55, 17);
            this.rdbNazEsteroDom.TabIndex = 1;
            this.rdbNazEsteroDom.TabStop = true;
            this.rdbNazEsteroDom.Text = "";
            this.rdbNazEsteroDom.UseVisualStyleBackColor = false;
            this.rdbNazEsteroDom.CheckedChanged += new System.EventHandler(this.rdbNazEsteroDom_CheckedChanged);
            // 
            // rdbNazItalDom
            // 
            this.rdbNazItalDom.AutoSize = true;
            this.rdbNazItalDom.BackColor = System.Drawing.Color.Aquamarine;
            this.rdbNazItalDom.Checked = true;
            this.rdbNazItalDom.Location = new System.Drawing.Point(68, 23);
            this.rdbNazItalDom.Name = "rdbNazItalDom";
            this.rdbNazItalDom.Size = new System.Drawing.Size(47, 17);
            this.rdbNazItalDom.TabIndex = 0;
            this.rdbNazItalDom.TabStop = true;
            this.rdbNazItalDom.Text = "";
            this.rdbNazItalDom.UseVisualStyleBackColor = false;
            this.rdbNazItalDom.CheckedChanged += new System.EventHandler(this.rdbNazItalDom_CheckedChanged);
            // 
            // txtTitolo
            // 
            this.txtTitolo.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.txtTitolo.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtTitolo.Location = new System.Drawing.Point(0, 0);
            this.txtTitolo.Name = "txtTitolo";
            this.txtTitolo.ReadOnly = true;
            this.txtTitolo.Size = new System.Drawing.Size(735, 20);
            this.txtTitolo.TabIndex = 1;
            this.txtTitolo.Text = "";
            this.txtTitolo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // grpMedico
            // 
            this.grpMedico.Controls.Add(this.txtIdFornitore);
            this.grpMedico.Controls.Add(this.lblIdFornitore);
            this.grpMedico.Controls.Add(this.txtCodFiscMedico);
            this.grpMedico.Controls.Add(this.lblCodFiscMedico);
            this.grpMedico.Controls.Add(this.txtNomeMedico);
            this.grpMedico.Controls.Add(this.lblNomeMedico);
            this.grpMedico.Controls.Add(this.txtCognomeMedico);
            this.grpMedico.Controls.Add(this.lblCognomeMedico);
            this.grpMedico.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpMedico.Location = new System.Drawing.Point(0, 362);
            this.grpMedico.Name = "grpMedico";
            this.grpMedico.Size = new System.Drawing.Size(735, 96);
            this.grpMedico.TabIndex = 4;
            this.grpMedico.TabStop = false;
            this.grpMedico.Text = "";
            // 
            // txtIdFornitore
            // 
            this.txtIdFornitore.BackColor = System.Drawing.Color.Aquamarine;
            this.txtIdFornitore.Location = new System.Drawing.Point(433, 57);
            this.txtIdFornitore.MaxLength = 9;
            this.txtIdFornitore.Name = "txtIdFornitore";
            this.txtIdFornitore.Size = new System.Drawing.Size(256, 20);
            this.txtIdFornitore.TabIndex = 15;
            this.txtIdFornitore.Enter += new System.EventHandler(this.txtIdFornitore_Enter);
            this.txtIdFornitore.MouseHover += new System.EventHandler(this.txtIdFornitore_MouseHover);
            // 
            // lblIdFornitore
            // 
            this.lblIdFornitore.AutoSize = true;
            this.lblIdFornitore.BackColor = System.Drawing.SystemColors.Control;
            this.lblIdFornitore.Location = new System.Drawing.Point(303, 60);
            this.lblIdFornitore.Name = "lblIdFornitore";
            this.lblIdFornitore.Size = new System.Drawing.Size(122, 13);
            this.lblIdFornitore.TabIndex = 14;
            this.lblIdFornitore.Text = "";
            // 
            // txtCodFiscMedico
            // 
            this.txtCodFiscMedico.BackColor = System.Drawing.Color.Aquamarine;
            this.txtCodFiscMedico.Location = new System.Drawing.Point(87, 57);
            this.txtCodFiscMedico.Name = "txtCodFiscMedico";
            this.txtCodFiscMedico.Size = new System.Drawing.Size(158, 20);
            this.txtCodFiscMedico.TabIndex = 13;
            // 
            // lblCodFiscMedico
            // 
            this.lblCodFiscMedico.AutoSize = true;
            this.lblCodFiscMedico.BackColor = System.Drawing.SystemColors.Control;
            this.lblCodFiscMedico.Location = new System.Drawing.Point(5, 60);
            this.lblCodFiscMedico.Name = "lblCodFiscMedico";
            this.lblCodFiscMedico.Size = new System.Drawing.Size(76, 13);
            this.lblCodFiscMedico.TabIndex = 12;
            this.lblCodFiscMedico.Text = "";
            // 
            // txtNomeMedico
            // 
            this.txtNomeMedico.BackColor = System.Drawing.Color.Aquamarine;
            this.txtNomeMedico.Location = new System.Drawing.Point(433, 22);
            this.txtNomeMedico.MaxLength = 30;
            this.txtNomeMedico.Name = "txtNomeMedico";
            this.txtNomeMedico.Size = new System.Drawing.Size(256, 20);
            this.txtNomeMedico.TabIndex = 11;
            // 
            // lblNomeMedico
            // 
            this.lblNomeMedico.AutoSize = true;
            this.lblNomeMedico.BackColor = System.Drawing.SystemColors.Control;
            this.lblNomeMedico.Location = new System.Drawing.Point(390, 25);
            this.lblNomeMedico.Name = "lblNomeMedico";
            this.lblNomeMedico.Size = new System.Drawing.Size(35, 13);
            this.lblNomeMedico.TabIndex = 10;
            this.lblNomeMedico.Text = "";
            // 
            // txtCognomeMedico
            // 
            this.txtCognomeMedico.BackColor = System.Drawing.Color.Aquamarine;
            this.txtCognomeMedico.Location = new System.Drawing.Point(88, 22);
            this.txtCognomeMedico.MaxLength = 30;
            this.txtCognomeMedico.Name = "txtCognomeMedico";
            this.txtCognomeMedico.Size = new System.Drawing.Size(250, 20);
            this.txtCognomeMedico.TabIndex = 9;
            // 
            // lblCognomeMedico
            // 
            this.lblCognomeMedico.AutoSize = true;
            this.lblCognomeMedico.BackColor = System.Drawing.SystemColors.Control;
            this.lblCognomeMedico.Location = new System.Drawing.Point(4, 25);
            this.lblCognomeMedico.Name = "lblCognomeMedico";
            this.lblCognomeMedico.Size = new System.Drawing.Size(52, 13);
            this.lblCognomeMedico.TabIndex = 8;
            this.lblCognomeMedico.Text = "";
            // 
            // txtCodIstatDom
            // 
            this.txtCodIstatDom.Location = new System.Drawing.Point(529, 121);
            this.txtCodIstatDom.Name = "txtCodIstatDom";
            this.txtCodIstatDom.ReadOnly = true;
            this.txtCodIstatDom.Size = new System.Drawing.Size(192, 20);
            this.txtCodIstatDom.TabIndex = 34;
            // 
            // lblCodIstatDom
            // 
            this.lblCodIstatDom.AutoSize = true;
            this.lblCodIstatDom.Location = new System.Drawing.Point(451, 123);
            this.lblCodIstatDom.Name = "lblCodIstatDom";
            this.lblCodIstatDom.Size = new System.Drawing.Size(63, 13);
            this.lblCodIstatDom.TabIndex = 35;
            this.lblCodIstatDom.Text = "";
            // 
            // lblCodIstatNasc
            // 
            this.lblCodIstatNasc.AutoSize = true;
            this.lblCodIstatNasc.Location = new System.Drawing.Point(445, 106);
            this.lblCodIstatNasc.Name = "lblCodIstatNasc";
            this.lblCodIstatNasc.Size = new System.Drawing.Size(63, 13);
            this.lblCodIstatNasc.TabIndex = 36;
            this.lblCodIstatNasc.Text = "";
            // 
            // txtCodIstatNascLav
            // 
            this.txtCodIstatNascLav.Location = new System.Drawing.Point(514, 102);
            this.txtCodIstatNascLav.Name = "txtCodIstatNascLav";
            this.txtCodIstatNascLav.ReadOnly = true;
            this.txtCodIstatNascLav.Size = new System.Drawing.Size(205, 20);
            this.txtCodIstatNascLav.TabIndex = 37;
            // 
            // Page1OLD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpMedico);
            this.Controls.Add(this.grpDomicilio);
            this.Controls.Add(this.grpLavoratore);
            this.Controls.Add(this.txtTitolo);
            this.Name = "Page1OLD";
            this.Size = new System.Drawing.Size(735, 475);
            this.grpLavoratore.ResumeLayout(false);
            this.grpLavoratore.PerformLayout();
            this.grpDomicilio.ResumeLayout(false);
            this.grpDomicilio.PerformLayout();
            this.grpMedico.ResumeLayout(false);
            this.grpMedico.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox grpLavoratore;
        private System.Windows.Forms.Label lblComuneNasc;
        private System.Windows.Forms.Label lblNazioneLav;
        private System.Windows.Forms.ComboBox cmbNazioneLav;
        private System.Windows.Forms.ComboBox cmbSessoLav;
        private System.Windows.Forms.Label lblSessoLav;
        private System.Windows.Forms.TextBox txtCodFiscLav;
        private System.Windows.Forms.Label lblCodFiscLav;
        private System.Windows.Forms.TextBox txtNomeLav;
        private System.Windows.Forms.Label lblNomeLav;
        private System.Windows.Forms.TextBox txtCognomeLav;
        private System.Windows.Forms.Label lblCognomeLav;
        private System.Windows.Forms.Label lblDtNascLav;
        private System.Windows.Forms.GroupBox grpDomicilio;
        private System.Windows.Forms.CheckBox chkTelefonoCell;
        private System.Windows.Forms.TextBox txtNumCell;
        private System.Windows.Forms.TextBox txtPrefCell;
        private System.Windows.Forms.Label lblCellulare;
        private System.Windows.Forms.TextBox txtNumTel;
        private System.Windows.Forms.TextBox txtPrefTelefonico;
        private System.Windows.Forms.Label lblTelefono;
        private System.Windows.Forms.TextBox txtAslDomicilio;
        private System.Windows.Forms.Label lblAsl;
        private System.Windows.Forms.Label lblCapDom;
        private System.Windows.Forms.Label lblComuneDom;
        private System.Windows.Forms.TextBox txtCivicoDom;
        private System.Windows.Forms.Label lblCivicoDom;
        private System.Windows.Forms.TextBox txtIndirizzoDom;
        private System.Windows.Forms.Label lblIndirizzoDom;
        private System.Windows.Forms.RadioButton rdbNazEsteroDom;
        private System.Windows.Forms.RadioButton rdbNazItalDom;
        private System.Windows.Forms.TextBox txtTitolo;
        private System.Windows.Forms.Label lblNazioneDom;
        private System.Windows.Forms.GroupBox grpMedico;
        private System.Windows.Forms.Label lblIdFornitore;
        private System.Windows.Forms.TextBox txtCodFiscMedico;
        private System.Windows.Forms.Label lblCodFiscMedico;
        private System.Windows.Forms.TextBox txtNomeMedico;
        private System.Windows.Forms.Label lblNomeMedico;
        private System.Windows.Forms.TextBox txtCognomeMedico;
        private System.Windows.Forms.Label lblCognomeMedico;
        private System.Windows.Forms.TextBox txtIdFornitore;
        private System.Windows.Forms.TextBox txtDescrComNascLav;
        private System.Windows.Forms.Button btnSearchComNasc;
        private System.Windows.Forms.ComboBox cmbDomCAP;
        private System.Windows.Forms.TextBox txtDescrComDom;
        private System.Windows.Forms.Button btnSearcComDom;
        private System.Windows.Forms.TextBox txtNotaDomicilio;
        private System.Windows.Forms.ComboBox cmbNazioneDom;
        private Inail.Controls.MyDateTimePicker dtDtnascLav;
        private System.Windows.Forms.TextBox txtCodIstatDom;
        private System.Windows.Forms.Label lblCodIstatDom;
        private System.Windows.Forms.TextBox txtCodIstatNascLav;
        private System.Windows.Forms.Label lblCodIstatNasc;
    }
}
