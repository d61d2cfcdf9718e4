using System.Windows.Forms;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    /// <summary>
    /// A tool strip text box whose Ctrl+A selects all its text.
    /// </summary>
    public class ToolStripTextBoxCtrlA : ToolStripTextBox
    {
        public ToolStripTextBoxCtrlA()
        {
            TextBox.KeyDown += delegate(object sender, KeyEventArgs e)
            {
                if (e.Control && e.KeyCode == Keys.A)
                {
                    SelectAll();
                    e.SuppressKeyPress = true;
                }
            };
        }

        /// <summary>A box that is not auto-sized keeps its size (Mono would size it by its text: 0 wide when empty).</summary>
        public override System.Drawing.Size GetPreferredSize(System.Drawing.Size constrainingSize)
        {
            return AutoSize ? base.GetPreferredSize(constrainingSize) : Size;
        }
    }

    public static class ListViewExtensions
    {
        private const string ASCENDING = " \u25B2", DESCENDING = " \u25BC";

        /// <summary>
        /// Marks the column's header with the sort order (an arrow after its text) and clears the mark of the others.
        /// </summary>
        public static void SetSortIcon(this ListView listView, int column, SortOrder order)
        {
            for (int i = 0; i < listView.Columns.Count; i++)
            {
                ColumnHeader header = listView.Columns[i];
                string text = header.Text.EndsWith(ASCENDING) || header.Text.EndsWith(DESCENDING) ? header.Text.Substring(0, header.Text.Length - 2) : header.Text;
                header.Text = text + (i != column || order == SortOrder.None ? "" : order == SortOrder.Ascending ? ASCENDING : DESCENDING);
            }
        }
    }
}
