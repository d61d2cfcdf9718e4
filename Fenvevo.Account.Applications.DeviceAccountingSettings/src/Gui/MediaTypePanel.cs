/*
 * Builds one fixed-height row holding a label and two drop-down lists, and re-raises each list's
 * committed selection as an event that carries the row's counter index. A single handler can then
 * serve many rows and still tell them apart. The two lists carry the names held in the static
 * fields, so they can be looked up by name in the panel's Controls.
 */
using System;
using System.Windows.Forms;

namespace Fenvevo.Account.Applications.DeviceAccountingSettings.Gui
{
    /// <summary>
    /// One media counter row of the media type section: a label, a media type and a paper size choice.
    /// </summary>
    public class MediaTypePanel : Panel
    {
        /// <summary>
        /// Both handler types put the row's counter index before the usual sender and event args,
        /// so a handler shared by several rows knows which row fired.
        /// </summary>
        public delegate void MediaTypeChangedEventHandler(int id, object sender, EventArgs e);
        public delegate void PaperSizeChangedEventHandler(int id, object sender, EventArgs e);

        public static string MediaTypeControlName = "cmbMediaType";
        public static string PaperSizeControlName = "cmbPaperSize";

        public event MediaTypeChangedEventHandler MediaTypeChanged;
        public event PaperSizeChangedEventHandler PaperSizeChanged;

        /// <summary>
        /// Set once in the constructor; it is both the number shown in the label and the id passed
        /// with both events.
        /// </summary>
        private readonly int counterIndex;

        public MediaTypePanel(int counterIndex)
        {
            this.counterIndex = counterIndex;
            Height = 27;
            // For counter index 2 the label reads "Media 2".
            Label label = new Label { Text = "Media " + counterIndex, Left = 6, Top = 6, Width = 90 };
            // DropDownList style limits each list to its own items, so the user can only commit
            // one of the entries filled in elsewhere.
            ComboBox mediaType = new ComboBox { Name = MediaTypeControlName, Left = 100, Top = 3, Width = 150, DropDownStyle = ComboBoxStyle.DropDownList };
            ComboBox paperSize = new ComboBox { Name = PaperSizeControlName, Left = 260, Top = 3, Width = 150, DropDownStyle = ComboBoxStyle.DropDownList };
            // SelectionChangeCommitted fires on a user's pick, not on code setting SelectedIndex,
            // so presetting the lists raises no event; the sender passed on is the combo box, not
            // the panel.
            mediaType.SelectionChangeCommitted += delegate(object s, EventArgs e) { if (MediaTypeChanged != null) MediaTypeChanged(this.counterIndex, s, e); };
            paperSize.SelectionChangeCommitted += delegate(object s, EventArgs e) { if (PaperSizeChanged != null) PaperSizeChanged(this.counterIndex, s, e); };
            Controls.Add(label);
            Controls.Add(mediaType);
            Controls.Add(paperSize);
        }

        /// <summary>
        /// Read-only access to the counter index given to the constructor.
        /// </summary>
        public int ConterIndex
        {
            get { return counterIndex; }
        }
    }
}
