// Replacement of the maker's tool library: message boxes, the About box, the prerequisite check and
// the removal of the customer details file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace SysFramework.Tools
{
    public enum Choice
    {
        OK,
        YesNo
    }

    public enum IconType
    {
        Information,
        Warning,
        Question
    }

    /// <summary>
    /// The items that a prerequisite check is to look at.
    /// </summary>
    public class Requisite
    {
        public bool AccessToFileSystem { get; set; }
        public bool Office { get; set; }
        public bool Outlook { get; set; }
        public bool OfficeUpgrade { get; set; }
        public bool OutlookConfigured { get; set; }
    }

    public static class SysUtil
    {
        private static bool s_prerequisiteChecked;

        public static DialogResult ShowAlert(string p_strCompany, string p_strProduct, string p_strMessage, Choice p_choice, IconType p_icon)
        {
            return ShowAlert((p_strCompany + " " + p_strProduct).Trim(), p_strMessage, p_choice, p_icon);
        }

        public static DialogResult ShowAlert(string p_strTitle, string p_strMessage, Choice p_choice, IconType p_icon)
        {
            MessageBoxButtons buttons = p_choice == Choice.YesNo ? MessageBoxButtons.YesNo : MessageBoxButtons.OK;
            MessageBoxIcon icon = p_icon == IconType.Warning ? MessageBoxIcon.Warning
                : p_icon == IconType.Question ? MessageBoxIcon.Question : MessageBoxIcon.Information;
            return MessageBox.Show(p_strMessage, p_strTitle, buttons, icon);
        }

        public static void ShowAboutUs(string p_strCompany, string p_strProduct, string p_strVersion, string p_strWebsite)
        {
            string message = p_strProduct + Environment.NewLine + "Version " + p_strVersion + Environment.NewLine
                + p_strCompany + Environment.NewLine + p_strWebsite;
            ShowAlert(("About " + p_strProduct).Trim(), message, Choice.OK, IconType.Information);
        }

        /// <summary>
        /// Checks each item that p_objRequisite asks for on this machine and shows what was found. With
        /// p_checkOnce, a check already made in this run is not made again.
        /// </summary>
        public static void CheckPrerequisite(Requisite p_objRequisite, bool p_checkOnce)
        {
            if (p_checkOnce && s_prerequisiteChecked)
                return;
            s_prerequisiteChecked = true;

            var found = new List<string>();
            bool allPresent = true;
            Action<bool, string, bool> add = (asked, name, present) =>
            {
                if (!asked)
                    return;
                found.Add(name + ": " + (present ? "present" : "missing"));
                allPresent &= present;
            };
            add(p_objRequisite.AccessToFileSystem, "Access to the file system", CanWriteFileSystem());
            add(p_objRequisite.Office, "Microsoft Excel", HasClassesKey("Excel.Application"));
            add(p_objRequisite.Outlook, "Microsoft Outlook", HasClassesKey("Outlook.Application"));
            add(p_objRequisite.OfficeUpgrade, "Microsoft Office 2007 or later", IsOffice2007OrLater());
            add(p_objRequisite.OutlookConfigured, "A configured Outlook profile", HasOutlookProfile());

            ShowAlert("Check Prerequisite", string.Join(Environment.NewLine, found.ToArray()), Choice.OK,
                allPresent ? IconType.Information : IconType.Warning);
        }

        private static bool CanWriteFileSystem()
        {
            try
            {
                string path = Path.GetTempFileName();
                File.WriteAllText(path, "check");
                File.Delete(path);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static bool HasClassesKey(string p_strName)
        {
            using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(p_strName))
                return key != null;
        }

        private static bool IsOffice2007OrLater()
        {
            using (RegistryKey key = Registry.ClassesRoot.OpenSubKey("Excel.Application\\CurVer"))
            {
                string version = key == null ? null : key.GetValue("") as string;
                int number;
                return version != null && int.TryParse(version.Substring(version.LastIndexOf('.') + 1), out number) && number >= 12;
            }
        }

        private static bool HasOutlookProfile()
        {
            foreach (string path in new[] { "Software\\Microsoft\\Office\\16.0\\Outlook\\Profiles", "Software\\Microsoft\\Office\\15.0\\Outlook\\Profiles",
                "Software\\Microsoft\\Windows NT\\CurrentVersion\\Windows Messaging Subsystem\\Profiles" })
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(path))
                {
                    if (key != null && key.SubKeyCount > 0)
                        return true;
                }
            }
            return false;
        }
    }
}

namespace SysStartUpHelper
{
    public static class ValidateParameters
    {
        /// <summary>
        /// Deletes the customer details file.
        /// </summary>
        public static void DeletePCFFile(string p_strFilePath)
        {
            System.IO.File.Delete(p_strFilePath);
        }
    }
}
