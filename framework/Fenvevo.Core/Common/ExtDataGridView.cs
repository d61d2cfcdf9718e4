using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Fenvevo.Core.Common.Gui
{
    /// <summary>
    /// The lists of the views: a grid drawn double-buffered, so that it does not flicker while it scrolls
    /// and reloads. An image cell whose value is no image (such as an empty status) shows nothing, as
    /// .NET's grid does; Mono's would fail to paint it, or paint its error image.
    /// Mono's grid takes a press of any button for the left one's: it makes the pressed row current, and as the
    /// list's position follows selects that row alone, then selects it alone again, or with Ctrl toggles it (taking
    /// out the row just selected). As under .NET, a right press leaves the current row and the selection to the
    /// CellMouseDown and CellMouseClick handlers, and a Ctrl press adds its row to the selection or takes it out.
    /// </summary>
    public class ExtDataGridView : DataGridView
    {
        private static readonly Image blank = new Bitmap(1, 1);
        private DataGridViewRow[] selectedAtPress = new DataGridViewRow[0];

        public ExtDataGridView()
        {
            DoubleBuffered = true;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            selectedAtPress = SelectedRows.Cast<DataGridViewRow>().ToArray();
            DataGridViewCell current = CurrentCell;
            int row = HitTest(e.X, e.Y).RowIndex;
            bool toggle = e.Button == MouseButtons.Left && ModifierKeys == Keys.Control && row >= 0;
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Right)
            {
                if (current != null && current != CurrentCell)
                    CurrentCell = current;
                SelectRows(selectedAtPress);
            }
            else if (toggle)
                SelectRows(selectedAtPress.Contains(Rows[row]) ? selectedAtPress.Except(new[] { Rows[row] }) : selectedAtPress.Concat(new[] { Rows[row] }));
        }

        protected override void OnCellMouseDown(DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                SelectRows(selectedAtPress);
            base.OnCellMouseDown(e);
            if (e.Button == MouseButtons.Right)
                selectedAtPress = SelectedRows.Cast<DataGridViewRow>().ToArray();
        }

        private void SelectRows(IEnumerable<DataGridViewRow> rows)
        {
            foreach (DataGridViewRow row in Rows)
                row.Selected = rows.Contains(row);
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            if (e.ColumnIndex >= 0 && Columns[e.ColumnIndex] is DataGridViewImageColumn && !(e.Value is Image))
                e.Value = blank;
        }
    }
}
