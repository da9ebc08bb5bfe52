namespace Inail
{
    partial class frmCompilaINAIL
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button cmdAvanti;
        private System.Windows.Forms.Button cmdIndietro;
        private System.Windows.Forms.Button btnBinDoc;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.Button btnCaricaDoc;
        private System.Windows.Forms.Button btnInfo;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.cmdAvanti = new System.Windows.Forms.Button();
            this.cmdIndietro = new System.Windows.Forms.Button();
            this.btnBinDoc = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.panel = new System.Windows.Forms.Panel();
            this.btnCaricaDoc = new System.Windows.Forms.Button();
            this.btnInfo = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cmdAvanti
            // 
            this.cmdAvanti.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdAvanti.Location = new System.Drawing.Point(657, 733);
            this.cmdAvanti.Name = "cmdAvanti";
            this.cmdAvanti.Size = new System.Drawing.Size(75, 23);
            this.cmdAvanti.TabIndex = 4;
            this.cmdAvanti.Text = "Avanti";
            this.cmdAvanti.UseVisualStyleBackColor = true;
            this.cmdAvanti.Visible = false;
            this.cmdAvanti.Click += new System.EventHandler(this.cmdAvanti_Click);
            // 
            // cmdIndietro
            // 
            this.cmdIndietro.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdIndietro.Location = new System.Drawing.Point(576, 733);
            this.cmdIndietro.Name = "cmdIndietro";
            this.cmdIndietro.Size = new System.Drawing.Size(75, 23);
            this.cmdIndietro.TabIndex = 7;
            this.cmdIndietro.Text = "Indietro";
            this.cmdIndietro.UseVisualStyleBackColor = true;
            this.cmdIndietro.Visible = false;
            this.cmdIndietro.Click += new System.EventHandler(this.btnIndietro_Click);
            // 
            // btnBinDoc
            // 
            this.btnBinDoc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnBinDoc.Location = new System.Drawing.Point(296, 733);
            this.btnBinDoc.Name = "btnBinDoc";
            this.btnBinDoc.Size = new System.Drawing.Size(75, 23);
            this.btnBinDoc.TabIndex = 8;
            this.btnBinDoc.Text = "Genera";
            this.btnBinDoc.UseVisualStyleBackColor = true;
            this.btnBinDoc.Visible = false;
            this.btnBinDoc.Click += new System.EventHandler(this.btnBinDoc_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Xml Documents (.xml)|*.xml";
            // 
            // panel
            // 
            this.panel.AutoScroll = true;
            this.panel.BackColor = System.Drawing.Color.White;
            this.panel.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(744, 730);
            this.panel.TabIndex = 10;
            // 
            // btnCaricaDoc
            // 
            this.btnCaricaDoc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCaricaDoc.Location = new System.Drawing.Point(12, 733);
            this.btnCaricaDoc.Name = "btnCaricaDoc";
            this.btnCaricaDoc.Size = new System.Drawing.Size(75, 23);
            this.btnCaricaDoc.TabIndex = 11;
            this.btnCaricaDoc.Text = "Carica";
            this.btnCaricaDoc.UseVisualStyleBackColor = true;
            this.btnCaricaDoc.Click += new System.EventHandler(this.btnCaricaDoc_Click);
            // 
            // btnInfo
            // 
            this.btnInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnInfo.Location = new System.Drawing.Point(377, 733);
            this.btnInfo.Name = "btnInfo";
            this.btnInfo.Size = new System.Drawing.Size(75, 23);
            this.btnInfo.TabIndex = 12;
            this.btnInfo.Text = "Info";
            this.btnInfo.UseVisualStyleBackColor = true;
            this.btnInfo.Visible = false;
            this.btnInfo.Click += new System.EventHandler(this.btnInfo_Click);
            // 
            // frmCompilaINAIL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(744, 759);
            this.Controls.Add(this.btnInfo);
            this.Controls.Add(this.btnCaricaDoc);
            this.Controls.Add(this.panel);
            this.Controls.Add(this.btnBinDoc);
            this.Controls.Add(this.cmdIndietro);
            this.Controls.Add(this.cmdAvanti);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCompilaINAIL";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Certificato medico Inail";
            this.Load += new System.EventHandler(this.frmCompilaINAIL_Load);
            this.Shown += new System.EventHandler(this.frmCompilaINAIL_Shown);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
