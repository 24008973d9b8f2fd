/*
 * Groups one form row's six controls so Configuration can reach row i by index instead of by
 * control name.
 */
using System.Windows.Forms;

namespace QuickResizer
{
    public class ControlRow
    {
        public CheckBox ShowCheckBox { get; set; }
        public TextBox NameTextBox { get; set; }
        public TextBox WidthTextBox { get; set; }
        public TextBox HeightTextBox { get; set; }
        public TextBox PrefixTextBox { get; set; }
        public TextBox SuffixTextBox { get; set; }
    }
}
