/*
 * Checks the town search dialog, the problem dialog and MillebridgeLogic against the practice
 * data. Each test builds its own logic over a new Millewin; only the supplier test signs in and
 * points MILLEWIN_DATA at a copy of the data file, because it writes.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Beans;
using Xunit;

namespace Inail.Tests
{
    /// <summary>The town search, the problem list and MillebridgeLogic over the practice data.</summary>
    public class HostDialogsTests
    {
        /// <summary>
        /// The Millewin is not signed in, which the town and problem reads below work without.
        /// </summary>
        internal static MillebridgeLogic Logic()
        {
            return new MillebridgeLogic(new DAO.Millewin.Millewin());
        }

        [Fact]
        public void TheTownSearchListsTheMatchingTownsSortedByNameAndGivesTheChosenOne()
        {
            using (frmRicercaComune form = new frmRicercaComune(Logic()))
            {
                form.Show();
                ListView list = Ui.Field<ListView>(form, "listComuni");
                Ui.Call(form, "txtComune_KeyDown");
                Ui.Field<TextBox>(form, "txtComune").Text = "mi";
                Ui.Call(form, "buttonSearch_Click");
                // "mi" matches both names anywhere and without regard to case, and the list is
                // sorted by the name in the second column.
                Assert.Equal(new[] { "FIUMICINO", "MILANO" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));

                list.Items[1].Selected = true;
                Ui.Call(form, "buttonOk_Click");
                // The chosen town is the second row, so the selection, not the first match,
                // decides the result.
                Assert.Equal("015146", form.Comune.CodiceIstat);

                Ui.Field<TextBox>(form, "txtComune").Text = "XYZ";
                Ui.Call(form, "buttonSearch_Click");
                // A search that finds nothing empties the list instead of leaving the earlier
                // results.
                Assert.Empty(list.Items);
            }
        }

        [Fact]
        public void TheProblemDialogKeepsOneProblemCheckedAndHandsItBack()
        {
            using (frmProblemiPaziente form = new frmProblemiPaziente(Logic().GetListaProblemi(new IdMwPatient("1001"))))
            {
                form.Show();
                ListView list = Ui.Field<ListView>(form, "listView1");
                list.Items[0].Checked = true;
                list.Items[1].Checked = true;
                // Checking a second problem unchecks the first, so at most one stays checked.
                Assert.Equal(new[] { list.Items[1] }, list.CheckedItems.Cast<ListViewItem>());
                Ui.Call(form, "button1_Click");
                Assert.Equal("P2", form.problema.IdProblemaMw);
            }
            using (frmProblemiPaziente form = new frmProblemiPaziente(Logic().GetListaProblemi(new IdMwPatient("1001"))))
            {
                form.Show();
                // Confirming with nothing checked hands back no problem rather than a default one.
                Ui.Call(form, "button1_Click");
                Assert.Null(form.problema);
            }
        }

        [Fact]
        public void AnUnknownIstatCodeGivesNoTown()
        {
            Assert.Null(Logic().GetComuneFromIstat("000000"));
        }

        [Fact]
        public void TheSupplierIsReadBackUnderTheKeyItWasSetUnder()
        {
            string data = Path.GetTempFileName();
            // The copy, named by MILLEWIN_DATA and set before the Millewin is made, receives the
            // write, so the shared practice.xml stays as the other tests expect.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "practice.xml"), data, true);
            Environment.SetEnvironmentVariable("MILLEWIN_DATA", data);
            try
            {
                DAO.Millewin.Millewin millewin = new DAO.Millewin.Millewin();
                millewin.Connetti("INAIL", string.Empty, "bianchi", "segreta", null);
                MillebridgeLogic logic = new MillebridgeLogic(millewin);
                logic.SetFornitoreInail("FORNITORE-1");
                Assert.Equal("FORNITORE-1", logic.GetFornitoreInail());
            }
            finally
            {
                // Cleared before the copy is deleted, so later tests go back to the default data
                // file.
                Environment.SetEnvironmentVariable("MILLEWIN_DATA", null);
                File.Delete(data);
            }
        }
    }
}
