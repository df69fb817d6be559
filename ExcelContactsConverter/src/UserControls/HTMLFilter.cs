using System.Windows.Forms;

namespace ExcelContactsConverter.UserControls
{
    /// <summary>
    /// HTML options: one file for all contacts or one each (the default). The choice is kept for every
    /// instance.
    /// </summary>
    public class HTMLFilter : UserControl
    {
        private static HTMLFilter s_instance;
        private static bool s_singleFile;

        public HTMLFilter()
        {
            FilterChoice.Add(this, 8, "HTML files", "One HTML file for each contact", "One HTML file for all contacts", s_singleFile,
                single => s_singleFile = single);
        }

        public static HTMLFilter Instance
        {
            get { return s_instance ?? (s_instance = new HTMLFilter()); }
        }

        public bool SingleFile
        {
            get { return s_singleFile; }
        }
    }
}
