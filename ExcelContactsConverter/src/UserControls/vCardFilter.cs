using System.Windows.Forms;

namespace ExcelContactsConverter.UserControls
{
    /// <summary>
    /// vCard options: one file for all contacts or one each (the default), and version 2.1 (the
    /// default) or 3.0. The choice is kept for every instance.
    /// </summary>
    public class vCardFilter : UserControl
    {
        private static vCardFilter s_instance;
        private static bool s_singleFile;
        private static string s_version = "2.1";

        public vCardFilter()
        {
            FilterChoice.Add(this, 8, "vCard files", "One vCard file for each contact", "One vCard file for all contacts", s_singleFile,
                single => s_singleFile = single);
            FilterChoice.Add(this, 88, "vCard version", "vCard 2.1", "vCard 3.0", s_version == "3.0",
                v3 => s_version = v3 ? "3.0" : "2.1");
        }

        public static vCardFilter Instance
        {
            get { return s_instance ?? (s_instance = new vCardFilter()); }
        }

        public bool SingleFile
        {
            get { return s_singleFile; }
        }

        public string VCardVersion
        {
            get { return s_version; }
        }
    }
}
