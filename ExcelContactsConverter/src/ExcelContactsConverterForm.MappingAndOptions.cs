/*
 * Builds and keeps a mapping from spreadsheet columns to contact fields, saves it to and loads it
 * from a CSV file, picks the export destination, and swaps the export-option control shown for
 * each output format. The mapping lives in two places: display strings in mappedBox and pairs in
 * dicMapPropertyValue. Adding, removing and loading update both, and adding or removing also moves
 * items out of or back into the two combo boxes. Saving writes only the mappedBox text. The PST
 * radio handler sets the btnChange caption, which btnChange_Click later reads to choose a file or
 * a folder dialog. Exceptions are written to m_objLogFile and not rethrown.
 */
using ExcelContactsConverter.UserControls;
using log4net;
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using log4net.Appender;
using System.IO;
using SysFramework.Tools;
using Microsoft.Win32;
using TORTEZA.VcardWriter;

namespace ExcelContactsConverter
{
    public partial class ExcelContactsConverterForm : Form
    {
        /// <summary>
        /// The caption of btnChange selects the dialog: "Browse" picks an existing .PST file, any
        /// other caption picks a folder. radioBtnPST_CheckedChanged and changePSTStatus set the
        /// caption, so both strings must stay in step with those methods.
        /// </summary>
        private void btnChange_Click(object sender, EventArgs e)
        {
            if (btnChange.Text == "Browse")
            {
                try
                {
                    OpenFileDialog ofd = new OpenFileDialog();
                    ofd.Filter = "Microsoft Outlook PST File|*.PST";
                    ofd.Multiselect = false;

                    if (ofd.ShowDialog() == DialogResult.OK)
                    {
                        // In this branch the text box holds the path of an existing PST file,
                        // while the folder branch fills the same box with a directory, so what the
                        // box means depends on the caption at the time of the click.
                        textBoxSavingLocationPath.Text = ofd.FileName;
                    }
                }
                catch (Exception ex)
                {
                    // A failure is logged and swallowed, and textBoxSavingLocationPath keeps its
                    // previous text.
                    m_objLogFile.Error("Excel Contacts Converter -> btnChange_Click() ++ Browse", ex);
                    m_objLogFile.Error("StackTrace: " + ex.StackTrace);
                }
            }
            else
            {
                try
                {
                    FolderBrowserDialog fbd = new FolderBrowserDialog();
                    fbd.ShowNewFolderButton = true;

                    if (fbd.ShowDialog() == DialogResult.OK)
                    {
                        textBoxSavingLocationPath.Text = fbd.SelectedPath;
                    }
                }
                catch (Exception ex)
                {
                    m_objLogFile.Error("Excel Contacts Converter -> btnChange_Click()", ex);
                    m_objLogFile.Error("StackTrace: " + ex.StackTrace);
                }
            }
        }
        /// <summary>
        /// Pairs the selected spreadsheet column with the selected contact field, records the pair,
        /// and takes both items out of their combo boxes so neither can be picked twice until
        /// btnRemove_Click puts them back.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (comboBoxExcelFields.SelectedItem != null && comboBoxExportFileFields.SelectedItem != null)
                {
                    // The column name is the key, so a column already in the dictionary keeps its
                    // first field and the new field is not stored, even if the list box line below
                    // is still added.
                    if (!dicMapPropertyValue.ContainsKey(comboBoxExcelFields.SelectedItem.ToString())) dicMapPropertyValue.Add(comboBoxExcelFields.SelectedItem.ToString(), comboBoxExportFileFields.SelectedItem.ToString());

                    // The display text pads the arrow with five spaces on each side, for example
                    // "Name     --------->     FullName"; btnRemove_Click and btnSave_Click split
                    // or replace on the bare arrow, and Trim removes the padding.
                    if (!mappedBox.Items.Contains(comboBoxExcelFields.SelectedItem?.ToString() + "     --------->     " + comboBoxExportFileFields.SelectedItem?.ToString()))
                    {
                        mappedBox.Items.Add(comboBoxExcelFields.SelectedItem?.ToString() + "     --------->     " + comboBoxExportFileFields.SelectedItem?.ToString());

                        comboBoxExcelFields.Items.Remove(comboBoxExcelFields.SelectedItem);
                        comboBoxExcelFields.Refresh();
                        try
                        {
                            // When the new index is past the end of the list, the SelectedIndex
                            // setter throws ArgumentOutOfRangeException, and the empty catch
                            // swallows it so the mapping step still finishes.
                            comboBoxExcelFields.SelectedIndex = comboBoxExcelFields.SelectedIndex + 1;
                        }
                        catch (Exception ex)
                        {
                        }
                        comboBoxExportFileFields.Items.Remove(comboBoxExportFileFields.SelectedItem);
                        comboBoxExportFileFields.Refresh();
                        try
                        {
                            comboBoxExportFileFields.SelectedIndex = comboBoxExportFileFields.SelectedIndex + 1;
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                }
                else
                {

                    // When neither combo box has a selection, only the spreadsheet-field alert is
                    // shown.
                    if (comboBoxExcelFields.SelectedItem == null)
                        SysUtil.ShowAlert(strCompany, strProductName, "Please select Excel file field.", Choice.OK, IconType.Information);

                    else if (comboBoxExportFileFields.SelectedItem == null)
                        SysUtil.ShowAlert(strCompany, strProductName, "Please select Export file field.", Choice.OK, IconType.Information);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Excel Contacts Converter -> btnAddClick()", ex);
                m_objLogFile.Error("StackTrace: " + ex.StackTrace);
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            string strRemoved = null;
            string[] separator = { "--------->" };
            try
            {
                // An empty list and a list with nothing selected both give the same prompt.
                if (mappedBox.Items.Count > 0)
                {
                    if (mappedBox.SelectedIndex != -1)
                    {
                        // The text is read before RemoveAt because removing the item changes
                        // SelectedIndex.
                        strRemoved = mappedBox.Items[mappedBox.SelectedIndex].ToString();
                        mappedBox.Items.RemoveAt(mappedBox.SelectedIndex);

                        // The arrow occurs once per entry, so parts[0] is the spreadsheet column
                        // and parts[1] the contact field.
                        string[] parts = strRemoved.Split(separator, StringSplitOptions.None);
                        // The removed pair leaves dicMapPropertyValue too and returns to both combo
                        // boxes, so the column can be mapped again to any field.
                        dicMapPropertyValue.Remove(parts[0].Trim());
                        if (!comboBoxExcelFields.Items.Contains(parts[0].Trim())) comboBoxExcelFields.Items.Add(parts[0].Trim());
                        if (!comboBoxExportFileFields.Items.Contains(parts[1].Trim())) comboBoxExportFileFields.Items.Add(parts[1].Trim());
                        mappedBox.Refresh();
                    }
                    else
                        SysUtil.ShowAlert(strCompany, strProductName, "Please select item to remove from the list.", Choice.OK, IconType.Information);
                }
                else
                {
                    SysUtil.ShowAlert(strCompany, strProductName, "Please select item to remove from the list.", Choice.OK, IconType.Information);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Excel Contacts Converter -> btnRemove_Click()", ex);
                m_objLogFile.Error("StackTrace: " + ex.StackTrace);
            }
        }


        /// <summary>
        /// Writes each mappedBox line to Mapped.csv in a chosen folder, with the arrow turned into
        /// a comma. This is the format btnLoad_Click reads back.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (mappedBox.Items.Count > 0)
                {
                    try
                    {
                        FolderBrowserDialog fbd = new FolderBrowserDialog();
                        fbd.ShowNewFolderButton = true;
                        if (fbd.ShowDialog() == DialogResult.OK)
                        {
                            // The file name is fixed, and StreamWriter(string) replaces any
                            // existing Mapped.csv in that folder.
                            string fileName = fbd.SelectedPath + "\\Mapped.csv";

                            StreamWriter writer = new StreamWriter(fileName);

                            foreach (var item in mappedBox.Items)
                            {
                                // "Name     --------->     FullName" is written as "Name     ,
                                // FullName"; the padding stays in the file and is trimmed again on
                                // load.
                                writer.WriteLine(Regex.Replace(item.ToString(), "--------->", ","));


                            }
                            writer.Close();
                            SysUtil.ShowAlert(strCompany, strProductName, "Mapping .CSV file Saved Successfully!", Choice.OK, IconType.Information);
                        }
                    }
                    catch (Exception ex)
                    {
                        m_objLogFile.Error("Excel Contacts Converter -> btnSave_Click()", ex);
                        m_objLogFile.Error("StackTrace: " + ex.StackTrace);
                    }
                }
                else
                {
                    SysUtil.ShowAlert(strCompany, strProductName, "Please map items before you saving mapping!", Choice.OK, IconType.Information);
                    return;
                }


            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Excel Contacts Converter -> btnSave_Click()", ex);
                m_objLogFile.Error("StackTrace: " + ex.StackTrace);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Appends the pairs from a CSV file to the current mapping without clearing it first, and
        /// leaves both combo boxes unchanged.
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "CSV File|*.csv";
            ofd.Multiselect = false;

            try
            {
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    List<string> loaded = File.ReadAllLines(ofd.FileName).ToList();

                    foreach (var item in loaded)
                    {
                        // A line with no comma, such as a blank line, holds no pair and is passed
                        // over. The others are added to the list box as "column--------->field"
                        // without padding.
                        if (item.IndexOf(",") < 0)
                            continue;
                        // Every comma becomes an arrow, so a line written by btnSave_Click comes
                        // back as the same display text, padding included.
                        mappedBox.Items.Add(Regex.Replace(item, ",", "--------->"));
                        // The key is the text before the first comma and the value the text after
                        // the last one; "Name     ,     FullName" gives key "Name" and value
                        // "FullName".
                        string strkey = item.Substring(0, item.IndexOf(",")).Trim();

                        string strValue = item.Substring(item.LastIndexOf(",") + 1).Trim();

                        // A key that is already mapped keeps its old value, but its line has still
                        // been added to mappedBox above.
                        if (!dicMapPropertyValue.ContainsKey(strkey)) dicMapPropertyValue.Add(strkey, strValue);
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Excel Contacts Converter -> btnLoad_Click()", ex);
                m_objLogFile.Error("StackTrace: " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Runs both when the PST button becomes checked and when it becomes unchecked. It puts the
        /// shared PSTFilter control into the panel when the panel lacks it, and empties the panel
        /// when the control is already there.
        /// </summary>
        private void radioBtnPST_CheckedChanged(object sender, EventArgs e)
        {
            if (!panelExportOptionSettings.Controls.Contains(PSTFilter.Instance))
            {
                panelExportOptionSettings.Controls.Clear();
                panelExportOptionSettings.Controls.Add(PSTFilter.Instance);
                PSTFilter.Instance.Dock = DockStyle.Fill;
                PSTFilter.Instance.BringToFront();
            }
            else
            {
                panelExportOptionSettings.Controls.Clear();
                PSTFilter.Instance.BringToFront();
            }
            if (radioBtnPST.Checked)
            {
                // NewFile is read from a newly built PSTFilter, not from PSTFilter.Instance shown
                // in the panel.
                PSTFilter objPST = new PSTFilter();
                m_singleFileForAllContacts = objPST.NewFile;
                // NewFile false gives the caption "Browse", so btnChange_Click opens a PST file
                // picker; true gives "Change" and a folder picker.
                if (objPST.NewFile == false)
                {
                    btnChange.Text = "Browse";
                }
                if (objPST.NewFile == true)
                {
                    btnChange.Text = "Change";
                }

            }
            // Leaving PST restores the folder caption and re-enables btnChange, which
            // changeDestStatus may have disabled; the text box is not re-enabled here.
            if (!radioBtnPST.Checked)
            {
                if (btnChange.Text == "Browse") btnChange.Text = "Change";
                if (!btnChange.Enabled) btnChange.Enabled = true;
            }
        }

        /// <summary>
        /// Uses the same add-or-clear toggle as the PST handler, with CSVFilter.Instance, and
        /// leaves the btnChange caption as it is.
        /// </summary>
        private void radioBtnCSV_CheckedChanged(object sender, EventArgs e)
        {
            if (!panelExportOptionSettings.Controls.Contains(CSVFilter.Instance))
            {
                panelExportOptionSettings.Controls.Clear();
                panelExportOptionSettings.Controls.Add(CSVFilter.Instance);
                CSVFilter.Instance.Dock = DockStyle.Fill;
                CSVFilter.Instance.BringToFront();
            }
            else
            {
                panelExportOptionSettings.Controls.Clear();
                CSVFilter.Instance.BringToFront();
            }
        }

        /// <summary>
        /// Same toggle for vCardFilter.Instance; like the other non-PST handlers it does not touch
        /// btnChange.
        /// </summary>
        private void radioBtnvCard_CheckedChanged(object sender, EventArgs e)
        {
            if (!panelExportOptionSettings.Controls.Contains(vCardFilter.Instance))
            {
                panelExportOptionSettings.Controls.Clear();
                panelExportOptionSettings.Controls.Add(vCardFilter.Instance);
                vCardFilter.Instance.Dock = DockStyle.Fill;
                vCardFilter.Instance.BringToFront();
            }
            else
            {
                panelExportOptionSettings.Controls.Clear();
                vCardFilter.Instance.BringToFront();
            }
        }

        private void radioBtnHTML_CheckedChanged(object sender, EventArgs e)
        {
            if (!panelExportOptionSettings.Controls.Contains(HTMLFilter.Instance))
            {
                panelExportOptionSettings.Controls.Clear();
                panelExportOptionSettings.Controls.Add(HTMLFilter.Instance);
                HTMLFilter.Instance.Dock = DockStyle.Fill;
                HTMLFilter.Instance.BringToFront();
            }
            else
            {
                panelExportOptionSettings.Controls.Clear();
                HTMLFilter.Instance.BringToFront();
            }
        }

        private void radioBtnTXT_CheckedChanged(object sender, EventArgs e)
        {
            if (!panelExportOptionSettings.Controls.Contains(TXTFilter.Instance))
            {
                panelExportOptionSettings.Controls.Clear();
                panelExportOptionSettings.Controls.Add(TXTFilter.Instance);
                TXTFilter.Instance.Dock = DockStyle.Fill;
                TXTFilter.Instance.BringToFront();
            }
            else
            {
                panelExportOptionSettings.Controls.Clear();
                TXTFilter.Instance.BringToFront();
            }
        }

        private void radioBtnPDF_CheckedChanged(object sender, EventArgs e)
        {
            if (!panelExportOptionSettings.Controls.Contains(PDFFilter.Instance))
            {
                panelExportOptionSettings.Controls.Clear();
                panelExportOptionSettings.Controls.Add(PDFFilter.Instance);
                PDFFilter.Instance.Dock = DockStyle.Fill;
                PDFFilter.Instance.BringToFront();
            }
            else
            {
                panelExportOptionSettings.Controls.Clear();
                PDFFilter.Instance.BringToFront();
            }
        }

        public void Changing()
        {

        }

        /// <summary>
        /// This repeats the PST branch of radioBtnPST_CheckedChanged so that other code can refresh
        /// the button caption and m_singleFileForAllContacts.
        /// </summary>
        public void changePSTStatus()
        {
            PSTFilter objPST = new PSTFilter();
            m_singleFileForAllContacts = objPST.NewFile;
            if (objPST.NewFile == false)
            {
                btnChange.Text = "Browse";
            }
            if (objPST.NewFile == true)
            {
                btnChange.Text = "Change";
            }
        }

        public void outlookDestPath(string profilePath)
        {
            // The path is stored in a static field, so it is seen by every reader of
            // MessageClass.destinationpath and not only by this form.
            MessageClass.destinationpath = profilePath;
        }

        public void changeDestStatus(bool value)
        {
            // The path box and its button are switched together so the path cannot be typed or
            // browsed for while the other is disabled.
            textBoxSavingLocationPath.Enabled = value;
            btnChange.Enabled = value;
        }
    }
}
