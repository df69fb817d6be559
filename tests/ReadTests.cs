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
                Sheets.WriteXlsx(folder.File("contacts.xlsx"), Sheets.Contacts(30));
                driver.Read(folder.File("contacts.xlsx"));

                var grid = driver.Get<DataGridView>("dataGridView1");
                Assert.Equal(Sheets.Header, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
                Assert.Equal("Contact 30", ((DataTable)grid.DataSource).Rows[29]["Full Name"]);
                Assert.Equal("Total contacts: 30", driver.Get<Label>("lblRowCount").Text);

                // A second pick, a .csv, replaces the first.
                Sheets.WriteCsv(folder.File("more.csv"), new[] { new[] { "Name", "Phone" }, new[] { "Ann", "555" } });
                driver.Read(folder.File("more.csv"));
                Assert.Equal(new[] { "Name", "Phone" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
                Assert.Equal("Total contacts: 1", driver.Get<Label>("lblRowCount").Text);

                driver.Call("btnNext_Click");
                driver.Call("btnNext_Click");
                Assert.Equal(new[] { "Name", "Phone" }, driver.Get<ComboBox>("comboBoxExcelFields").Items.Cast<string>());
            }
        }
    }
}
