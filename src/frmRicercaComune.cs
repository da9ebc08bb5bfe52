/*
 * Dialog for choosing a municipality by name. The text box starts with gray hint text; the first
 * key pressed clears it and turns the text black, and leaving the box empty brings back a
 * dark-gray hint. A search, started by the button or by Enter in the box, asks MillebridgeLogic
 * for matching municipalities, sorts them by name and lists each one's code, name and province,
 * with the object kept in the row's Tag. Pressing OK, pressing Enter in the list or
 * double-clicking a row stores the selected municipality in the Comune property and closes with
 * OK. If nothing is selected, an error box appears and the dialog stays open.
 */
namespace Inail
{
    using Eu.Dedalus.MilleCommons.Beans;
    using log4net;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public class frmRicercaComune : Form, IDisposable
    {
        private IContainer components;
        /// <summary>
        /// Null until OK succeeds; buttonOk_Click resets it to null first, so a failed OK clears
        /// any earlier choice.
        /// </summary>
        private Eu.Dedalus.MilleCommons.Beans.Comune comune;
        private System.Windows.Forms.Button buttonCancel;
        /// <summary>
        /// Source of the search results; it is set after the controls are built and used only in
        /// response to user input.
        /// </summary>
        private MillebridgeLogic m;
        private TextBox txtComune;
        private Button buttonSearch;
        private Button buttonOk;
        private ListView listComuni;

        public frmRicercaComune(MillebridgeLogic m)
        {
            RuntimeInit.Initialize();
            this.InitializeComponent();
            this.InitializeControls();
            this.m = m;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it; Comune is left as it was.
            base.DialogResult = DialogResult.Cancel;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            this.comune = null;
            // With no selection, DialogResult is never set, so the dialog stays open after the
            // message box.
            if (this.listComuni.SelectedItems.Count == 0)
            {
                MessageBox.Show(EncodedStrings.Get(999890695 ^ 1450785731 ^ 1843409924), EncodedStrings.Get(440695248 ^ 440696440), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                this.comune = (Eu.Dedalus.MilleCommons.Beans.Comune) this.listComuni.SelectedItems[0].Tag;
                // Closes the modal dialog; callers read Comune once ShowDialog returns.
                base.DialogResult = DialogResult.OK;
            }
        }

        private void buttonSearch_Click(object sender, EventArgs e)
        {
            // An empty box does nothing, and so does the hint text, which is shown in a colour
            // other than black (see txtComune_KeyDown).
            if (!string.IsNullOrEmpty(this.txtComune.Text) && this.txtComune.ForeColor == Color.Black)
            {
                // The finally block puts the cursor back even if GetComuni throws.
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    this.listComuni.Items.Clear();
                    foreach (Eu.Dedalus.MilleCommons.Beans.Comune comune in (from c in this.m.GetComuni(this.txtComune.Text) orderby c.Nome select c).ToList<Eu.Dedalus.MilleCommons.Beans.Comune>())
                    {
                        ListViewItem item = new ListViewItem(comune.CodiceCatastale);
                        item.SubItems.Add(comune.Nome);
                        item.SubItems.Add(comune.Provincia);
                        item.Tag = comune;
                        this.listComuni.Items.Add(item);
                    }
                    // The first result is preselected and focused, so Enter in the list
                    // (listComuni_KeyDown) confirms it at once.
                    this.listComuni.SelectedItems.Clear();
                    if (this.listComuni.Items.Count > 0)
                    {
                        this.listComuni.Items[0].Selected = true;
                        this.listComuni.Focus();
                    }
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// KeyUp runs after txtComune_KeyDown. Pressing Enter while the hint is shown first clears
        /// the hint to an empty black box, so the search that follows sees empty text and does
        /// nothing.
        /// </summary>
        private void txtComune_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Passing null EventArgs works because buttonSearch_Click never reads its
                // arguments.
                this.buttonSearch_Click(sender, null);
            }
        }

        public Eu.Dedalus.MilleCommons.Beans.Comune Comune
        {
            get
            {
                return this.comune;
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

        private void frmRicercaComune_Load(object sender, EventArgs e)
        {
        }

        private void frmRicercaComune_Shown(object sender, EventArgs e)
        {
            this.txtComune.Focus();
            // Places the caret in the box without selecting the hint text, so the first keystroke
            // reaches txtComune_KeyDown with the hint still in place.
            this.txtComune.SelectionLength = 0;
            Application.DoEvents();
        }

        /// <summary>
        /// The text box starts gray with hint text, which is the state that txtComune_KeyDown and
        /// buttonSearch_Click treat as "not typed yet".
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(frmRicercaComune));
            this.txtComune = new System.Windows.Forms.TextBox();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonSearch = new System.Windows.Forms.Button();
            this.listComuni = new ListView();
            base.SuspendLayout();
            this.txtComune.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtComune.ForeColor = Color.Gray;
            this.txtComune.Location = new Point(6, 12);
            this.txtComune.Name = EncodedStrings.Get(207311873 ^ 207308113);
            this.txtComune.Size = new Size(0x10d, 20);
            this.txtComune.TabIndex = 18;
            this.txtComune.Text = EncodedStrings.Get(326436795 ^ 326440771);
            this.txtComune.TextChanged += new EventHandler(this.txtComune_TextChanged);
            this.txtComune.Enter += new EventHandler(this.txtComune_Enter);
            this.txtComune.KeyDown += new KeyEventHandler(this.txtComune_KeyDown);
            this.txtComune.KeyUp += new KeyEventHandler(this.txtComune_KeyUp);
            this.txtComune.Leave += new EventHandler(this.txtComune_Leave);
            this.buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.buttonOk.Location = new Point(6, 0xbb);
            this.buttonOk.Name = EncodedStrings.Get(1319781555 ^ 1319785937);
            this.buttonOk.Size = new Size(0x4b, 0x17);
            this.buttonOk.TabIndex = 0x11;
            this.buttonOk.Text = EncodedStrings.Get(901272117 ^ -1227550569 ^ -2089987118);
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
            this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(0x11a, 0xbb);
            this.buttonCancel.Name = EncodedStrings.Get(2004155603 ^ 2004151723);
            this.buttonCancel.Size = new Size(0x4b, 0x17);
            this.buttonCancel.TabIndex = 0x10;
            this.buttonCancel.Text = EncodedStrings.Get(-240314055 ^ 1837376972 ^ -1675022981);
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            this.buttonSearch.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonSearch.Location = new Point(0x119, 12);
            this.buttonSearch.Name = EncodedStrings.Get(430860933 ^ 430865189);
            this.buttonSearch.Size = new Size(0x4b, 0x17);
            this.buttonSearch.TabIndex = 15;
            this.buttonSearch.Text = EncodedStrings.Get(467226095 ^ 467229785);
            this.buttonSearch.UseVisualStyleBackColor = true;
            this.buttonSearch.Click += new EventHandler(this.buttonSearch_Click);
            this.listComuni.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.listComuni.HideSelection = false;
            this.listComuni.Location = new Point(6, 0x29);
            this.listComuni.Name = EncodedStrings.Get(-1832893736 ^ -1832889572);
            this.listComuni.Size = new Size(350, 140);
            this.listComuni.TabIndex = 0x13;
            this.listComuni.UseCompatibleStateImageBehavior = false;
            this.listComuni.SelectedIndexChanged += new EventHandler(this.listComuni_SelectedIndexChanged);
            this.listComuni.KeyDown += new KeyEventHandler(this.listComuni_KeyDown);
            this.listComuni.MouseDoubleClick += new MouseEventHandler(this.listComuni_MouseDoubleClick);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            base.ClientSize = new Size(0x16c, 0xd9);
            base.Controls.Add(this.listComuni);
            base.Controls.Add(this.txtComune);
            base.Controls.Add(this.buttonOk);
            base.Controls.Add(this.buttonCancel);
            base.Controls.Add(this.buttonSearch);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (Icon) manager.GetObject(EncodedStrings.Get(1346260201 ^ 1346264369));
            base.Name = EncodedStrings.Get(1319781555 ^ 1319785795);
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = EncodedStrings.Get(-1080495136 >> 4 ^ -67527382);
            base.Load += new EventHandler(this.frmRicercaComune_Load);
            base.Shown += new EventHandler(this.frmRicercaComune_Shown);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Adds three columns in code, matching the three values each row gets in
        /// buttonSearch_Click: the code as the item text, then the name and the province as
        /// sub-items.
        /// </summary>
        private void InitializeControls()
        {
            this.listComuni.View = View.Details;
            this.listComuni.MultiSelect = false;
            this.listComuni.FullRowSelect = true;
            this.listComuni.Columns.Add(EncodedStrings.Get(790506192 ^ 790510168), 100, HorizontalAlignment.Left);
            this.listComuni.Columns.Add(EncodedStrings.Get(1689437110 >> 2 ^ 422355061), 200, HorizontalAlignment.Left);
            this.listComuni.Columns.Add(EncodedStrings.Get(unchecked(-(-148997845)) ^ 149001831), 50, HorizontalAlignment.Left);
        }

        private void listComuni_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter in the list confirms the selected row, the same as pressing OK.
                this.buttonOk_Click(sender, null);
            }
        }

        private void listComuni_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The click part of the double-click selects the row first, so OK then finds a
            // selection.
            this.buttonOk_Click(sender, null);
        }

        private void listComuni_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void txtComune_Enter(object sender, EventArgs e)
        {
        }

        private void txtComune_KeyDown(object sender, KeyEventArgs e)
        {
            // Any color other than black marks hint text: gray at start and dark gray after
            // leaving the box empty. The key that clears the hint is then typed into the empty
            // box.
            if (this.txtComune.ForeColor != Color.Black)
            {
                this.txtComune.Text = string.Empty;
                this.txtComune.ForeColor = Color.Black;
            }
        }

        private void txtComune_Leave(object sender, EventArgs e)
        {
            // Only an empty box gets the hint back; typed text stays as it is, in black.
            if (string.IsNullOrEmpty(this.txtComune.Text))
            {
                this.txtComune.Text = EncodedStrings.Get(499998916 >> 2 ^ 124995785);
                this.txtComune.ForeColor = Color.DarkGray;
            }
        }

        private void txtComune_TextChanged(object sender, EventArgs e)
        {
        }
    }
}
