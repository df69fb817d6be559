using System.Windows.Forms;

namespace ExcelContactsConverter.UserControls
{
    /// <summary>
    /// PDF options: one file for all contacts or one each (the default). The choice is kept for every
    /// instance.
    /// </summary>
    public class PDFFilter : UserControl
    {
        private static PDFFilter s_instance;
        private static bool s_singleFile;

        public PDFFilter()
        {
            FilterChoice.Add(this, 8, "PDF files", "One PDF file for each contact", "One PDF file for all contacts", s_singleFile,
                single => s_singleFile = single);
        }

        public static PDFFilter Instance
        {
            get { return s_instance ?? (s_instance = new PDFFilter()); }
        }

        public bool SingleFile
        {
            get { return s_singleFile; }
        }
    }
}
