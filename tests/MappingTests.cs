/*
 * Checks that the column-to-field pairs built on the mapping page decide which contact properties
 * are filled, and that a saved mapping loads back. Each test opens the form at the mapping page
 * with a two-row sheet and edits pairs through the form's own Add, Remove and Auto Map handlers.
 * It then runs ExportSettings with a RecordingWriter in the writer field, so the contacts are
 * looked at directly rather than through a file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TORTEZA.SysMessagingItems;
using TORTEZA.Writer;
using TORTEZA.Writer.SysWriterCommon;
using Xunit;

namespace ExcelContactsConverter.Tests
{
    public class MappingTests
    {
        /// <summary>
        /// Keeps the contacts that the export hands on, in place of a format's writer.
        /// </summary>
        private class RecordingWriter : IWriter
        {
            public readonly List<ContactItem> Contacts = new List<ContactItem>();

            /// <summary>
            /// Returning true counts the contact as written; the item is cast to ContactItem, so an
            /// item of any other type throws here.
            /// </summary>
            public bool AddItem(Folder p_objFolder, CreateParamsEx p_objParams)
            {
                Contacts.Add((ContactItem)p_objParams.objGenericMsgItem);
                return true;
            }
        }

        private static ContactItem ExportFirst(FormDriver p_driver)
        {
            var writer = new RecordingWriter();
            // The form's writer and export info fields are set directly, so ExportSettings hands
            // its contacts to the recorder.
            p_driver.Set("m_IWriterObj", writer);
            p_driver.Set("m_objExportInfo", new ExportInfo { ExpAs = ExportAS.TEXT });
            p_driver.Call("ExportSettings");
            return writer.Contacts[0];
        }

        private static void Map(FormDriver p_driver, string p_strColumn, string p_strField)
        {
            p_driver.Get<ComboBox>("comboBoxExcelFields").SelectedItem = p_strColumn;
            p_driver.Get<ComboBox>("comboBoxExportFileFields").SelectedItem = p_strField;
            p_driver.Call("btnAdd_Click");
        }

        private static void Unmap(FormDriver p_driver, string p_strColumn)
        {
            ListBox mapped = p_driver.Get<ListBox>("mappedBox");
            // The pair is found by the column name and a space at its start; when none matches,
            // FindIndex gives -1 and nothing is selected.
            mapped.SelectedIndex = mapped.Items.Cast<string>().ToList().FindIndex(pair => pair.StartsWith(p_strColumn + " "));
            p_driver.Call("btnRemove_Click");
        }

        private static FormDriver OpenAtMapping(TempFolder p_folder)
        {
            var driver = new FormDriver();
            Sheets.WriteXlsx(p_folder.File("contacts.xlsx"), Sheets.Contacts(2));
            driver.Read(p_folder.File("contacts.xlsx"));
            // Next is pressed twice to get from the source page to the mapping page, with no
            // format chosen by the test.
            driver.Call("btnNext_Click");
            driver.Call("btnNext_Click");
            return driver;
        }

        [Fact]
        public void MappedColumnsFillTheContactAndTheMappingSavesAndLoads()
        {
            using (var folder = new TempFolder())
            using (FormDriver driver = OpenAtMapping(folder))
            {
                driver.Answer("OK").Call("btnAutoMap_Click");
                Unmap(driver, "Business Address");
                // The auto-mapped pair of each of these columns is removed first and then mapped
                // again by hand to a field of another name.
                Map(driver, "Business Address", "BuinessAddress");
                Unmap(driver, "Other Zip");
                Map(driver, "Other Zip", "OtherAddressZip");
                Map(driver, "E-mail", "EmailAddress");

                ContactItem contact = ExportFirst(driver);
                Assert.Equal("First 1", contact.FirstName);
                Assert.Equal("Contact 1", contact.FullName);
                // A value with a comma in it comes through whole.
                Assert.Equal("Company, 1", contact.CompanyName);
                Assert.Equal("contact1@example.com", contact.Email1Address);
                Assert.Equal("1 Main Street", contact.BusinessAddress);
                Assert.Equal("Z1", contact.OtherAddressPostalCode);
                Assert.Equal("Dr.", contact.Title);
                Assert.Equal(new DateTime(2020, 5, 2), contact.Anniversary);
                Assert.Null(contact.BusinessAddressCity);

                ListBox mapped = driver.Get<ListBox>("mappedBox");
                string[] pairs = mapped.Items.Cast<string>().ToArray();
                driver.Answer(folder.Path, "OK").Call("btnSave_Click");
                // The saved file has one line for each pair on the list.
                Assert.Equal(pairs.Length, File.ReadAllLines(folder.File("Mapped.csv")).Length);

                // A blank line in the mapping file is passed over.
                List<string> lines = File.ReadAllLines(folder.File("Mapped.csv")).ToList();
                lines.Insert(1, "");
                File.WriteAllLines(folder.File("Mapped.csv"), lines);
                // Running Auto Map and clearing the list before the load mean that the pairs seen
                // afterwards come from the file alone.
                driver.Answer("OK").Call("btnAutoMap_Click");
                mapped.Items.Clear();
                driver.Answer(folder.File("Mapped.csv")).Call("btnLoad_Click");
                // Spaces are dropped before comparing, so only the names and their order must
                // match.
                Assert.Equal(pairs.Select(p => p.Replace(" ", "")), mapped.Items.Cast<string>().Select(p => p.Replace(" ", "")));
            }
        }

        [Fact]
        public void PairsThatTheListNoLongerShowsDoNotReachTheContact()
        {
            using (var folder = new TempFolder())
            using (FormDriver driver = OpenAtMapping(folder))
            {
                Map(driver, "Company", "Company");
                Unmap(driver, "Company");
                // Company is first mapped to Company and removed again, so only Department may get
                // its value.
                Map(driver, "Company", "Department");
                Map(driver, "Full Name", "NickName");
                ContactItem contact = ExportFirst(driver);
                Assert.Null(contact.CompanyName);
                Assert.Equal("Company, 1", contact.Department);

                // After Auto Map, the hand-made Department and NickName pairs must fill nothing.
                driver.Answer("OK").Call("btnAutoMap_Click");
                contact = ExportFirst(driver);
                Assert.Null(contact.Department);
                Assert.Null(contact.NickName);

                driver.Answer("Yes").Call("btnHome_Click");
                // After Home and a fresh read, no pair from before reaches the contact, not even
                // Full Name from the earlier Auto Map.
                driver.Read(folder.File("contacts.xlsx"));
                contact = ExportFirst(driver);
                Assert.Null(contact.FullName);
            }
        }
    }
}
