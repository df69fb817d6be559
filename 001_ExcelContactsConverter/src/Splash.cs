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
    }
}
