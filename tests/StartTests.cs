/*
 * Opens the main form and checks its starting state and the Next/Back navigation across the tabs.
 * It also checks which export options are shown for the PST and vCard choices. The assembly
 * attribute makes xUnit run all test classes one after another.
 */
using System.Linq;
using System.Windows.Forms;
using ExcelContactsConverter.UserControls;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ExcelContactsConverter.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartOpensTheDemoOnTheFirstTab()
        {
            using (var driver = new FormDriver())
            {
                // The title is compared exactly, including its leading and doubled spaces.
                Assert.Equal(" Excel Contacts Converter  1.0 - Demo Version", driver.Form.Text);
                Assert.Equal(0, driver.Get<TabControl>("tabControl").SelectedIndex);
                // Only the first tab is usable at start: every control on the three later pages
                // must be disabled.
                foreach (string tab in new[] { "tabPageExportSettings", "tabPageColumnMapping", "tabPageStatus" })
                    Assert.All(driver.Get<TabPage>(tab).Controls.Cast<Control>(), control => Assert.False(control.Enabled));
                Assert.False(driver.Get<ToolStripMenuItem>("reactivateLicenseToolStripMenuItem").Enabled);
            }
        }

        [Fact]
        public void NextAndBackMoveThroughTheTabsShowingTheFormatsOptions()
        {
            using (var driver = new FormDriver())
            {
                var tabs = driver.Get<TabControl>("tabControl");
                var options = driver.Get<Panel>("panelExportOptionSettings");
                driver.Call("btnNext_Click");
                Assert.Equal(1, tabs.SelectedIndex);
                // After one Next, the PST options are the first control in the panel.
                Assert.Same(PSTFilter.Instance, options.Controls[0]);
                // Coming back to Export Settings keeps the PST options shown.
                driver.Call("btnBack_Click");
                driver.Call("btnNext_Click");
                // Single also shows that returning to the tab did not add the options a second
                // time.
                Assert.Same(PSTFilter.Instance, options.Controls.Cast<Control>().Single());
                // Checking the vCard radio button swaps the panel to the vCard options at once,
                // without pressing Next.
                driver.Get<RadioButton>("radioBtnvCard").Checked = true;
                Assert.Same(vCardFilter.Instance, options.Controls[0]);
                driver.Call("btnNext_Click");
                Assert.Equal(2, tabs.SelectedIndex);
                // On the last tab, Next reads Convert.
                Assert.Equal("Convert", driver.Get<Button>("btnNext").Text);
                driver.Call("btnBack_Click");
                driver.Call("btnBack_Click");
                Assert.Equal(0, tabs.SelectedIndex);
                // Back is disabled on the first tab.
                Assert.False(driver.Get<Button>("btnBack").Enabled);
            }
        }
    }
}
