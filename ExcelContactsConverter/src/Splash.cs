using System.Configuration;
using System.Drawing;
using System.Windows.Forms;

namespace ExcelContactsConverter
{
    /// <summary>
    /// The splash screen shown while the program starts: the product name on a plain form.
    /// </summary>
    public class Splash : Form
    {
        public Splash()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            BackColor = Color.White;
            ClientSize = new Size(420, 180);
            Controls.Add(new Label
            {
                Text = ConfigurationManager.AppSettings["Product"],
                Font = new Font(FontFamily.GenericSansSerif, 18F, FontStyle.Bold),
                TextAlign = ContentAlignment.MiddleCenter,
                Dock = DockStyle.Fill
            });
        }

        /// <summary>
        /// The thread that shows the splash then sleeps, so the window is drawn here, in the short
        /// while after it is shown: on Mono nothing else would draw it.
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            base.SetVisibleCore(value);
            for (int i = 0; value && i < 30; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }
    }
}
