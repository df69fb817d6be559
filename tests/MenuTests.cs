/*
 * Calls the main form's menu handlers by name through FormDriver and checks the one message each
 * shows, including the close prompt, whose answer decides whether the form stays visible.
 */
using Xunit;

namespace ExcelContactsConverter.Tests
{
    public class MenuTests
    {
        [Fact]
        public void AboutShowsTheProductFromTheSettings()
        {
            using (var driver = new FormDriver())
            {
                driver.Call("aboutUsToolStripMenuItem_Click");
                // Assert.Single fails unless exactly one message was shown, and returns that
                // message's text.
                string about = Assert.Single(driver.Shown);
                Assert.Contains("Excel Contacts Converter", about);
                Assert.Contains("Version 1.0", about);
                Assert.Contains("https://www.example.com/excel-contacts-converter", about);
            }
        }

        [Fact]
        public void CheckPrerequisiteListsWhatThisMachineHasAndLacks()
        {
            using (var driver = new FormDriver())
            {
                driver.Call("checkPrerequisiteToolStripMenuItem_Click");
                string found = Assert.Single(driver.Shown);
                // Expects file system access to be found while Excel, Outlook and an Outlook
                // profile are reported missing, so it assumes a machine without them.
                Assert.Contains("Access to the file system: present", found);
                Assert.Contains("Microsoft Excel: missing", found);
                Assert.Contains("Microsoft Outlook: missing", found);
                Assert.Contains("A configured Outlook profile: missing", found);
            }
        }

        [Fact]
        public void ExitAsksFirstAndNoKeepsTheProgramOpen()
        {
            using (var driver = new FormDriver())
            {
                // The answer is set before the call; with No the prompt still appears but the form
                // stays visible.
                driver.Answer("No").Call("exitToolStripMenuItem_Click");
                Assert.Equal("Are you sure you want to close the application?", Assert.Single(driver.Shown));
                Assert.True(driver.Form.Visible);

                // The close button raises the same prompt, and Yes hides the form.
                driver.Answer("Yes").Call("btnClose_Click");
                Assert.False(driver.Form.Visible);
            }
        }
    }
}
