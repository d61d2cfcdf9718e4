using System.Drawing;
using System.Windows.Forms;

namespace Fenvevo.Core.Common.Gui
{
    /// <summary>
    /// The lists of the views: a grid drawn double-buffered, so that it does not flicker while it scrolls
    /// and reloads. An image cell whose value is no image (such as an empty status) shows nothing, as
    /// .NET's grid does; Mono's would fail to paint it, or paint its error image.
    /// </summary>
    public class ExtDataGridView : DataGridView
    {
        private static readonly Image blank = new Bitmap(1, 1);

        public ExtDataGridView()
        {
            DoubleBuffered = true;
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            if (e.ColumnIndex >= 0 && Columns[e.ColumnIndex] is DataGridViewImageColumn && !(e.Value is Image))
                e.Value = blank;
        }
    }
}
