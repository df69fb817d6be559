using System;
using System.Windows.Forms;

namespace ExcelContactsConverter.UserControls
{
    /// <summary>
    /// Builds the two-way choices of the export option controls.
    /// </summary>
    internal static class FilterChoice
    {
        /// <summary>
        /// Adds a group of two radio buttons at p_top; p_onSecondChanged is told whether the second is
        /// checked each time the user changes the choice.
        /// </summary>
        internal static void Add(Control p_parent, int p_top, string p_strTitle, string p_strFirst, string p_strSecond, bool p_secondChecked, Action<bool> p_onSecondChanged)
        {
            var group = new GroupBox { Text = p_strTitle, Left = 8, Top = p_top, Width = 380, Height = 72 };
            var first = new RadioButton { Text = p_strFirst, Left = 12, Top = 20, Width = 350, Checked = !p_secondChecked };
            var second = new RadioButton { Text = p_strSecond, Left = 12, Top = 44, Width = 350, Checked = p_secondChecked };
            second.CheckedChanged += (sender, e) => p_onSecondChanged(second.Checked);
            group.Controls.Add(first);
            group.Controls.Add(second);
            p_parent.Controls.Add(group);
        }
    }
}
