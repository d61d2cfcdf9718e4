/*
 * Supplies Windows Forms controls for the property dialogs. The main one is a panel whose height
 * is either its title bar or enough to show its children, with a marquee progress bar and two
 * lightly extended input controls alongside it. In the panel, the collapsed flag drives both the
 * painted +/- marker and FitHeight. FitHeight runs on every layout pass and on every change of
 * Collapsed, so the height keeps up with children as they are added, moved or resized.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    /// <summary>
    /// A panel under a title bar showing its Text. Clicking the bar collapses the panel to the bar or
    /// expands it to fit its content; PanelExpanding fires before it expands.
    /// </summary>
    public class AutoSizeCollapsible : Panel
    {
        /// <summary>
        /// Height in pixels of the painted title bar; the panel never gets shorter than this, and
        /// only clicks above it toggle the panel.
        /// </summary>
        public const int TitleHeight = 22;
        private bool collapsed;

        public AutoSizeCollapsible(IContainer container)
        {
            // With a null container the panel is simply not added to any component container.
            if (container != null)
                container.Add(this);
            // ResizeRedraw repaints the whole panel on resize, so the title bar, which spans the
            // full Width, is redrawn at the new width.
            SetStyle(ControlStyles.ResizeRedraw, true);
            // The focused colour starts equal to the normal one, so gaining focus shows no change
            // until FocusedTitleColor is set.
            TitleBackColor = FocusedTitleColor = SystemColors.ActiveCaption;
            TitleForeColor = SystemColors.ActiveCaptionText;
        }

        /// <summary>
        /// Raised only on a change from collapsed to expanded, before the height is refitted, so
        /// children a handler adds or resizes are counted.
        /// </summary>
        public event EventHandler PanelExpanding;

        public Color FocusedTitleColor { get; set; }
        public Color TitleBackColor { get; set; }
        public Color TitleForeColor { get; set; }

        [Browsable(true)]
        public override string Text
        {
            get { return base.Text; }
            // The title is painted in OnPaint rather than by a child control, so a new Text needs
            // a repaint.
            set { base.Text = value; Invalidate(); }
        }

        public bool Collapsed
        {
            get { return collapsed; }
            set
            {
                // Setting the current value raises no event and does no resizing.
                if (collapsed == value)
                    return;
                if (!value && PanelExpanding != null)
                    PanelExpanding(this, EventArgs.Empty);
                // Must be set before FitHeight, which reads it.
                collapsed = value;
                FitHeight();
                Invalidate();
            }
        }

        private void FitHeight()
        {
            // Expanded height is the lowest child bottom plus a 2 px margin, but at least
            // TitleHeight; children ending at 20 and 140 give 142. Children stay in place when
            // collapsed and are only clipped.
            int height = TitleHeight;
            if (!collapsed)
                foreach (Control child in Controls)
                    height = Math.Max(height, child.Bottom + 2);
            Height = height;
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // Refitting on each layout makes the height follow children added, moved or resized
            // later.
            FitHeight();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // ContainsFocus is true when the panel or any of its children has focus.
            using (Brush brush = new SolidBrush(ContainsFocus ? FocusedTitleColor : TitleBackColor))
                e.Graphics.FillRectangle(brush, 0, 0, Width, TitleHeight);
            TextRenderer.DrawText(e.Graphics, (collapsed ? "+  " : "-  ") + Text, Font, new Rectangle(4, 0, Width - 8, TitleHeight),
                TitleForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // A click landing on a child control is received by that child, not here.
            if (e.Y < TitleHeight)
                Collapsed = !collapsed;
        }
    }

    public class NumericUpDownExt : NumericUpDown
    {
        public string Format { get; set; }
    }

    public class ComboBoxExt : ComboBox
    {
        public object DataSourceExt { get; set; }
        public bool IsMultiSetStyle { get; set; }
        public int SelectedIndexExt { get; set; }
        public LocalizedString SelectedLSItem { get; set; }
        public string SelectedLSString { get; set; }
    }

    /// <summary>
    /// A running progress bar with a Cancel link.
    /// </summary>
    public class SimpleProgress : UserControl
    {
        /// <summary>
        /// Marquee style animates without any value being set; Fill takes the space the
        /// right-docked link leaves.
        /// </summary>
        private readonly ProgressBar bar = new ProgressBar { Style = ProgressBarStyle.Marquee, Dock = DockStyle.Fill };
        private readonly LinkLabel cancel = new LinkLabel { AutoSize = true, Dock = DockStyle.Right };

        public event EventHandler Canceled;

        public SimpleProgress()
        {
            cancel.Text = LocalizeManager.GetLocalized("Cancel");
            // Only raises Canceled; the bar keeps running until a handler removes or hides the
            // control.
            cancel.LinkClicked += delegate { if (Canceled != null) Canceled(this, EventArgs.Empty); };
            // Docking handles the last-added control first, so the link claims the right edge and
            // the bar fills the rest.
            Controls.Add(bar);
            Controls.Add(cancel);
        }
    }
}
