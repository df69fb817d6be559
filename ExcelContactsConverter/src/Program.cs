using System;
using System.Windows.Forms;
using log4net;

namespace ExcelContactsConverter
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            ExcelContactsConverterForm form = CreateForm();
            form.doSplash();
            Application.Run(form);
        }

        /// <summary>
        /// Creates the form as the licence allows. The activation check and its server can't be had
        /// here, so no licence is ever valid and the form is the demo.
        /// </summary>
        internal static ExcelContactsConverterForm CreateForm()
        {
            ExcelContactsConverterForm.m_objLogFile = LogManager.GetLogger(typeof(ExcelContactsConverterForm));
            return new ExcelContactsConverterForm("DEMO", null);
        }
    }
}
