/*
 * Reads a generated .xlsx and then a .csv into the main form. It checks the grid, the row count
 * label and the Excel field list on the column mapping tab, showing that a later file replaces an
 * earlier one.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ExcelContactsConverter.Tests
{
    public class ReadTests
    {
        [Fact]
        public void ASpreadsheetIsShownWithItsCountAndItsColumnsAreOfferedForMapping()
        {
            using (var folder = new TempFolder())
            using (var driver = new FormDriver())
            {
                // Picked in the file dialog, and picked again while it is still being read: the
                // second pick is not taken.
                Sheets.WriteXlsx(folder.File("contacts.xlsx"), Sheets.Contacts(150));
                driver.Answer(folder.File("contacts.xlsx"), folder.File("contacts.xlsx")).Call("btnFileBrowse_Click");
                driver.Call("btnFileBrowse_Click");
                // Blocks until the background reader has finished, so the grid is filled before
                // the asserts below run.
                driver.WaitFor("backgroundWorkerFileRead");

                var grid = driver.Get<DataGridView>("dataGridView1");
                Assert.Equal(Sheets.Header, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
                Assert.Equal(150, ((DataTable)grid.DataSource).Rows.Count);
                // Index 149 is the last of 150 rows, which Sheets.Contacts names Contact 150.
                Assert.Equal("Contact 150", ((DataTable)grid.DataSource).Rows[149]["Full Name"]);
                Assert.Equal("Total contacts: 150", driver.Get<Label>("lblRowCount").Text);

                // A second pick, a .csv, replaces the first; a column with no header is left out.
                Sheets.WriteCsv(folder.File("more.csv"), new[] { new[] { "Name", "", "Phone" }, new[] { "Ann", "x", "555" } });
                driver.Read(folder.File("more.csv"));
                // The blank middle header is dropped along with its "x" value, leaving two
                // columns.
                Assert.Equal(new[] { "Name", "Phone" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
                Assert.Equal("555", ((DataTable)grid.DataSource).Rows[0]["Phone"]);
                Assert.Equal("Total contacts: 1", driver.Get<Label>("lblRowCount").Text);

                // Two presses of Next from the first tab reach the column mapping page, whose
                // field list must come from the latest file, not the first.
                driver.Call("btnNext_Click");
                driver.Call("btnNext_Click");
                Assert.Equal(new[] { "Name", "Phone" }, driver.Get<ComboBox>("comboBoxExcelFields").Items.Cast<string>());
            }
        }
    }
}
