/*
 * Drives the form through whole conversions, one or more per export format, and checks what they
 * leave behind. Convert writes a 30-row sheet, steps the form's pages through its handlers with
 * the dialogs answered in turn, and waits for the success text. The tests then count files,
 * contact markers, PDF pages or CSV lines, and read the exported count from the status grid. Each
 * test owns a TempFolder and a FormDriver, and both are disposed at its end.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using iTextSharp.text.pdf;
using Xunit;

namespace ExcelContactsConverter.Tests
{
    public class ExportTests
    {
        /// <summary>
        /// Reads a 30-contact sheet, chooses the format and its options, saves to out\ in p_folder,
        /// maps the columns with Auto Map and converts, as the user does; returns the export folder.
        /// </summary>
        internal static string Convert(FormDriver p_driver, TempFolder p_folder, string p_strFormat, params string[] p_options)
        {
            // Thirty rows are written, yet the tests expect 25 contacts, so each format is also
            // checked to stop at 25.
            Sheets.WriteXlsx(p_folder.File("contacts.xlsx"), Sheets.Contacts(30));
            p_driver.Read(p_folder.File("contacts.xlsx"));
            p_driver.Call("btnNext_Click");
            p_driver.Choose(p_strFormat, p_options);
            Directory.CreateDirectory(p_folder.File("out"));
            // A path set before Convert is kept, which is how AnExistingPstGetsTheContacts sends
            // the export to its own PST file.
            if (p_driver.Get<TextBox>("textBoxSavingLocationPath").Text == "")
                p_driver.Get<TextBox>("textBoxSavingLocationPath").Text = p_folder.File("out");
            p_driver.Call("btnNext_Click");
            // Standard CSV goes on without Auto Map; every other format first has its columns
            // mapped, with the box that follows answered OK.
            if (p_options.FirstOrDefault() != "Standard CSV")
                p_driver.Answer("OK").Call("btnAutoMap_Click");
            // The next two boxes get OK and then No, in that order; any box after those gets its
            // first button from the driver.
            p_driver.Answer("OK", "No").Call("btnNext_Click");
            var watch = Stopwatch.StartNew();
            // Messages are pumped until the success text shows or 60 seconds pass; on a timeout
            // Convert still returns, and the test's assertions fail instead.
            while (!p_driver.Shown.Any(text => text.Contains("exported successfully")) && watch.Elapsed.TotalSeconds < 60)
                Application.DoEvents();
            return p_folder.File("out/PrinoVex Excel Contacts Converter");
        }

        internal static int Exported(FormDriver p_driver)
        {
            // Row 0, column 1 of the status grid holds the number of contacts exported, read as an
            // int; a null there throws on the cast.
            return (int)p_driver.Get<DataGridView>("dataGridView2").Rows[0].Cells[1].Value;
        }

        [Theory]
        [InlineData("radioBtnvCard", "One vCard file for each contact", "vCard 2.1", "*.vcf", 25, "VERSION:2.1\r\nN:Last ")]
        [InlineData("radioBtnvCard", "One vCard file for all contacts", "vCard 3.0", "*.vcf", 1, "VERSION:3.0\r\nN:Last ")]
        [InlineData("radioBtnHTML", "One HTML file for each contact", null, "*.html", 25, "<th align=\"left\">Full Name</th><td>Contact ")]
        [InlineData("radioBtnTXT", "One TXT file for all contacts", null, "MergedContacts.txt", 1, "Full Name: Contact ")]
        [InlineData("radioBtnCSV", "Google CSV", null, "*.csv", 1, "\r\nContact ")]
        [InlineData("radioBtnPST", "Create a new PST file", null, "*.pst", 1, "Full Name: Contact ")]
        public void EachFormatWritesTheDemosTwentyFiveContacts(string p_strFormat, string p_strOption, string p_strOption2, string p_strFiles, int p_fileCount, string p_strContact)
        {
            using (var folder = new TempFolder())
            using (var driver = new FormDriver())
            {
                // Null options are dropped, so a format with one option passes just that one to
                // Choose.
                string exported = Convert(driver, folder, p_strFormat, new[] { p_strOption, p_strOption2 }.Where(o => o != null).ToArray());
                string[] files = Directory.GetFiles(exported, p_strFiles);
                Assert.Equal(p_fileCount, files.Length);
                // Across all files the contact marker must occur exactly 25 times: once in each of
                // 25 files, or 25 times in one merged file.
                Assert.Equal(25, files.Sum(file => Regex.Matches(File.ReadAllText(file), Regex.Escape(p_strContact)).Count));
                Assert.Equal(25, Exported(driver));
            }
        }

        [Fact]
        public void OnePdfForAllContactsMergesThePages()
        {
            using (var folder = new TempFolder())
            using (var driver = new FormDriver())
            {
                string exported = Convert(driver, folder, "radioBtnPDF", "One PDF file for all contacts");
                string merged = Directory.GetFiles(exported).Single();
                Assert.Equal("MergeContact.pdf", Path.GetFileName(merged));
                // One page per contact: the 25 contacts become 25 pages of the single merged PDF.
                var reader = new PdfReader(merged);
                Assert.Equal(25, reader.NumberOfPages);
                reader.Close();
            }
        }

        [Fact]
        public void AnExistingPstGetsTheContacts()
        {
            using (var folder = new TempFolder())
            using (var driver = new FormDriver())
            {
                // One contact block goes in beforehand, so 26 blocks afterwards means the old one
                // was kept and 25 were added.
                File.WriteAllText(folder.File("old.pst"), "BEGIN:CONTACT\r\nFull Name: Kept\r\nEND:CONTACT\r\n");
                driver.Get<TextBox>("textBoxSavingLocationPath").Text = folder.File("old.pst");
                Convert(driver, folder, "radioBtnPST", "Add the contacts to an existing PST file");
                Assert.Equal("Browse", driver.Get<Button>("btnChange").Text);
                Assert.Equal(26, Regex.Matches(File.ReadAllText(folder.File("old.pst")), "BEGIN:CONTACT").Count);
                // The option controls are shared by every form of the run, so this puts the PST
                // option back to a new file before the next test.
                driver.Choose("radioBtnPST", "Create a new PST file");
            }
        }

        [Fact]
        public void AnExportAfterStopAndHomeRunsAgain()
        {
            using (var folder = new TempFolder())
            using (var driver = new FormDriver())
            {
                // Stop and Home are each confirmed with Yes before any export has run, and the
                // conversion afterwards must still write its 25 files.
                driver.Answer("Yes").Call("btnStop_Click");
                driver.Answer("Yes").Call("btnHome_Click");
                string exported = Convert(driver, folder, "radioBtnTXT", "One TXT file for each contact");
                Assert.Equal(25, Directory.GetFiles(exported, "*.txt").Length);
            }
        }

        [Fact]
        public void AnExportThatFailsIsNotReportedAsDone()
        {
            using (var folder = new TempFolder())
            using (var driver = new FormDriver())
            {
                // Excel closed the workbook on saving the CSV; converting again after Home without
                // picking a file can't read it.
                Convert(driver, folder, "radioBtnCSV", "Standard CSV");
                driver.Answer("Yes").Call("btnHome_Click");
                driver.Call("btnNext_Click");
                driver.Choose("radioBtnTXT", "One TXT file for each contact");
                driver.Get<TextBox>("textBoxSavingLocationPath").Text = folder.File("out");
                driver.Call("btnNext_Click");
                driver.Answer("OK").Call("btnNext_Click");
                driver.WaitFor("backgroundWorkerExport");
                Assert.Equal("Failed", driver.Get<DataGridView>("dataGridView2").Rows[0].Cells[3].Value);
                // Exactly one success text may be shown, the one from the first conversion, so the
                // failed run must add none.
                Assert.Single(driver.Shown, text => text.Contains("exported successfully"));
            }
        }

        [Fact]
        public void StandardCsvIsSavedByExcelAndTrimmedToTheDemo()
        {
            using (var folder = new TempFolder())
            using (var driver = new FormDriver())
            {
                string exported = Convert(driver, folder, "radioBtnCSV", "Standard CSV");
                // Only the one export subfolder may be created under out, and it must hold
                // Contacts.csv alone.
                Assert.Single(Directory.GetDirectories(folder.File("out")));
                Assert.Equal(new[] { "Contacts.csv" }, Directory.GetFiles(exported).Select(Path.GetFileName));
                string[] lines = File.ReadAllLines(Path.Combine(exported, "Contacts.csv"));
                // The 25 lines include the header line, which must equal the sheet's header joined
                // by commas.
                Assert.Equal(25, lines.Length);
                Assert.Equal(string.Join(",", Sheets.Header), lines[0]);
                Assert.Equal(25, Exported(driver));
            }
        }
    }
}
