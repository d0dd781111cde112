/*
 * Drives the output-item selection dialog after running the startup splash, which creates the
 * working folder and copies the master files into it. Ticked reads the grid's checkbox column.
 * Saved reloads SELECT_OUT from the working INI, so the tests can compare what the dialog shows
 * with what is stored on disk.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BINARYAppTools;
using BINARYTools;
using Xunit;

namespace BINARYAppTools.Tests
{
    public class SelectOutTests
    {
        static frm006_SelectOut Open()
        {
            frm000_Startup splash;
            // The splash must run before the dialog opens, because the dialog reads the working
            // INI that startup prepares.
            TestSupport.RunStartup(out splash);
            frm006_SelectOut form = new frm006_SelectOut();
            form.Show();
            return form;
        }

        static int[] Ticked(frm006_SelectOut aForm)
        {
            return Enumerable.Range(0, aForm.DataGridView1.Rows.Count).Where(l => (bool)aForm.DataGridView1.Rows[l].Cells[1].Value).ToArray();
        }

        static int[] Saved()
        {
            clsParameterCategorys.GET_Category_Name(clsBINARYDataType.BIN_DATATYPE_NUMBER);
            return Enumerable.Range(0, clsParameterCategorys.CATEGORY_COUNTS).Where(l => clsParameterCategorys.SELECT_OUT[l] == 1).ToArray();
        }

        [Fact]
        public void Grid_ListsCategories_AndOkSavesTicksForTheNextStart()
        {
            frm006_SelectOut form = Open();
            // One row per item line of the data type's INI section; each row's index matches an
            // output slot.
            Assert.Equal(68, form.DataGridView1.Rows.Count);
            Assert.Equal("地点番号", form.DataGridView1.Rows[1].Cells[2].Value);
            Assert.Equal("観測地点の番号", form.DataGridView1.Rows[1].Cells[3].Value);
            // The program runs as the trial version here, so the title carries the trial marker.
            Assert.Contains("[お試し版]", form.Text);

            // After Button2 and ticking row 9, OK must store 9 and 17–21 as the only ticked rows.
            form.Button2.PerformClick();
            form.DataGridView1.Rows[9].Cells[1].Value = true;
            form.btnGo.PerformClick();
            Assert.True(form.IsDisposed || !form.Visible);
            Assert.True(clsCommon.gOk_CancelFlag);

            // The next start copies the INI only when absent, so the dialog shows the same ticks.
            form = Open();
            // The reopened dialog reads the working INI again, so it shows exactly what OK wrote.
            Assert.Equal(new[] { 9, 17, 18, 19, 20, 21 }, Ticked(form));
            form.Close();
        }

        [Fact]
        public void Cancel_LeavesSavedTicks()
        {
            frm006_SelectOut form = Open();
            int[] before = Saved();
            form.Button1.PerformClick();
            // Cancel writes nothing, so any change Button1 made to the grid is lost.
            form.btnCancel.PerformClick();

            Assert.False(clsCommon.gOk_CancelFlag);
            Assert.Equal(before, Saved());
        }

        [Fact]
        public void Ok_WithNothingTicked_WarnsAndStaysOpen()
        {
            frm006_SelectOut form = Open();
            int[] before = Saved();
            foreach (DataGridViewRow row in form.DataGridView1.Rows)
                row.Cells[1].Value = false;

            // Exactly one warning box is raised, and OK then neither closes the window nor writes
            // the INI.
            List<string> boxes = TestSupport.CloseMessageBoxes(() => form.btnGo.PerformClick());

            Assert.Equal(new[] { "選択項目確認" }, boxes);
            Assert.True(form.Visible);
            Assert.Equal(before, Saved());
            // Closing the window now is a cancel, not the OK that was refused.
            form.Close();
            Assert.False(clsCommon.gOk_CancelFlag);
        }

        [Fact]
        public void AddByItem_TicksRowsOfThatCode_ButNotSpares()
        {
            frm006_SelectOut form = Open();
            form.Button2.PerformClick();
            form.cmbCName.SelectedItem = "利用フラグ";
            // Button5 ticks every row whose code equals the chosen combo item and keeps the ticks
            // already set.
            form.Button5.PerformClick();

            int[] flags = Enumerable.Range(0, 68).Where(l => clsParameterCategorys.SELECT_CODE[l] == "利用フラグ").ToArray();
            Assert.Equal(flags.Union(new[] { 17, 18, 19, 20, 21 }).OrderBy(l => l), Ticked(form));

            form.cmbCName.SelectedIndex = 0;
            form.Button5.PerformClick();
            // Choosing index 0 and applying it again must not tick any spare row past 21.
            Assert.DoesNotContain(Ticked(form), l => l > 21 && clsParameterCategorys.SELECT_CODE[l] == "予備");
            form.Close();
        }
    }
}
