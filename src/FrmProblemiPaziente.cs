/*
 * Shows a patient's problems as a checkable list and lets the user confirm one of them. The
 * constructor adds one row per Problema and keeps the object in the row's Tag. The check handlers
 * uncheck the previously checked row, enable the confirm button only while some row is checked,
 * and check any row the user selects. On confirm, the first checked row's Problema goes into the
 * public field problema and the dialog closes with OK, so callers read that field after ShowDialog
 * returns.
 */
namespace Inail
{
    using Beans;
    using log4net;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmProblemiPaziente : Form
    {
        private Button button1;
        private ListView listView1;
        private ColumnHeader colIcd9;
        private ColumnHeader colDescrizione;
        private IContainer components;
        private List<Problema> lista_problemi;
        public Problema problema;
        /// <summary>
        /// Row most recently passed to ItemCheck, kept so it can be unchecked when a different row
        /// gets checked.
        /// </summary>
        private ListViewItem lastCheckedItem;

        public frmProblemiPaziente(List<Problema> problemi)
        {
            RuntimeInit.Initialize();
            this.InitializeComponent();
            this.lista_problemi = problemi;
            foreach (Problema problema in problemi)
            {
                ListViewItem item = new ListViewItem(problema.Icd9);
                item.SubItems.Add(problema.Descrizione);
                // The Tag lets button1_Click return the Problema straight from the checked row
                // without looking it up again.
                item.Tag = problema;
                this.listView1.Items.Add(item);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                // The button is disabled while nothing is checked, so this normally holds; if it
                // does not, problema keeps its earlier value and the dialog still returns OK.
                if (this.listView1.CheckedItems.Count > 0)
                {
                    this.problema = (Problema) this.listView1.CheckedItems[0].Tag;
                }
                base.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.button1 = new Button();
            this.listView1 = new ListView();
            this.colIcd9 = new ColumnHeader();
            this.colDescrizione = new ColumnHeader();
            base.SuspendLayout();
            this.button1.Enabled = false;
            this.button1.Location = new Point(0x116, 235);
            this.button1.Name = EncodedStrings.Get(unchecked(1330294072 + 144457273) ^ 1474749637);
            this.button1.Size = new Size(0x4b, 0x17);
            this.button1.TabIndex = 0;
            this.button1.Text = EncodedStrings.Get(1279027316 ^ 1883698211 ^ 1014666113);
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.listView1.CheckBoxes = true;
            this.listView1.Columns.AddRange(new ColumnHeader[] { this.colIcd9, this.colDescrizione });
            this.listView1.FullRowSelect = true;
            this.listView1.Location = new Point(1, -1);
            this.listView1.MultiSelect = false;
            this.listView1.Name = EncodedStrings.Get(1901121594 ^ 1901125590);
            this.listView1.Size = new Size(0x166, 0xe8);
            this.listView1.TabIndex = 2;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = View.Details;
            this.listView1.ItemCheck += new ItemCheckEventHandler(this.listView1_ItemCheck);
            this.listView1.ItemChecked += new ItemCheckedEventHandler(this.listView1_ItemChecked);
            this.listView1.SelectedIndexChanged += new EventHandler(this.listView1_SelectedIndexChanged);
            this.colIcd9.Text = EncodedStrings.Get(-689962380 >> 4 ^ -43118529);
            this.colIcd9.Width = 100;
            this.colDescrizione.Text = EncodedStrings.Get(unchecked(93262391 + 293159707) ^ 386418038);
            this.colDescrizione.Width = 250;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x169, 0x106);
            base.Controls.Add(this.listView1);
            base.Controls.Add(this.button1);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = EncodedStrings.Get(-1357050440 ^ -1357046400);
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = EncodedStrings.Get(-607370831 ^ -607366701);
            base.ResumeLayout(false);
        }

        private void listView1_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (((this.lastCheckedItem != null) && this.lastCheckedItem.Checked) && (this.lastCheckedItem != this.listView1.Items[e.Index]))
            {
                this.lastCheckedItem.Checked = false;
            }
            this.lastCheckedItem = this.listView1.Items[e.Index];
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clicking a row's text checks it, which runs the check handlers above.
            if (this.listView1.SelectedItems.Count > 0)
            {
                this.listView1.SelectedItems[0].Checked = true;
            }
        }

        private void listView1_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // ItemChecked fires after the change, so CheckedItems already includes or excludes the
            // row that just changed.
            if (this.listView1.CheckedItems.Count > 0)
            {
                this.button1.Enabled = true;
            }
            else
            {
                this.button1.Enabled = false;
            }
        }
    }
}
