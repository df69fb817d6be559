using System.Windows.Forms;

namespace ExcelContactsConverter.UserControls
{
    /// <summary>
    /// PST options: a new PST file (the default) or an existing one. The choice is kept for every
    /// instance, and changing it updates the form's Change/Browse button at once.
    /// </summary>
    public class PSTFilter : UserControl
    {
        private static PSTFilter s_instance;
        private static bool s_newFile = true;

        public PSTFilter()
        {
            FilterChoice.Add(this, 8, "PST file", "Create a new PST file", "Add the contacts to an existing PST file", !s_newFile, existing =>
            {
                s_newFile = !existing;
                var form = FindForm() as ExcelContactsConverterForm;
                if (form != null)
                    form.changePSTStatus();
            });
        }

        public static PSTFilter Instance
        {
            get { return s_instance ?? (s_instance = new PSTFilter()); }
        }

        public bool NewFile
        {
            get { return s_newFile; }
        }
    }
}
