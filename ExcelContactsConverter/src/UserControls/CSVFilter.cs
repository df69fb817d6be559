using System.Windows.Forms;

namespace ExcelContactsConverter.UserControls
{
    /// <summary>
    /// CSV options: standard CSV (the default, saved by Excel) or Google CSV. The choice is kept for
    /// every instance.
    /// </summary>
    public class CSVFilter : UserControl
    {
        private static CSVFilter s_instance;
        private static string s_readerName = "StandardCSV";

        public CSVFilter()
        {
            FilterChoice.Add(this, 8, "CSV layout", "Standard CSV", "Google CSV", s_readerName == "GoogleCSV",
                google => s_readerName = google ? "GoogleCSV" : "StandardCSV");
        }

        public static CSVFilter Instance
        {
            get { return s_instance ?? (s_instance = new CSVFilter()); }
        }

        public string ReaderName
        {
            get { return s_readerName; }
        }
    }
}
