using System.Windows.Forms;

namespace ExcelContactsConverter.UserControls
{
    /// <summary>
    /// TXT options: one file for all contacts or one each (the default). The choice is kept for every
    /// instance.
    /// </summary>
    public class TXTFilter : UserControl
    {
        private static TXTFilter s_instance;
        private static bool s_singleFile;

        public TXTFilter()
        {
            FilterChoice.Add(this, 8, "TXT files", "One TXT file for each contact", "One TXT file for all contacts", s_singleFile,
                single => s_singleFile = single);
        }

        public static TXTFilter Instance
        {
            get { return s_instance ?? (s_instance = new TXTFilter()); }
        }

        public bool SingleFile
        {
            get { return s_singleFile; }
        }
    }
}
