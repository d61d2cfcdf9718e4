/*
 * Provides a ListView that repaints itself completely when one specific window message arrives and
 * grid lines are on, then handles the message normally. The designer defaults turn on check boxes,
 * fill docking, full-row selection, grid lines and the details view.
 */
using System.Windows.Forms;

namespace Fenvevo.Account.Applications.AccountInfo.AddRemove
{
  public class ScrollableListView : ListView
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    public ScrollableListView()
    {
      // This call is required by the Windows.Forms Designer.
      InitializeComponent();
    }

    /// <summary>
    /// Adding itself to the container lets the container's Dispose dispose this list as well.
    /// </summary>
    public ScrollableListView(System.ComponentModel.IContainer container)
    {
      ///
      /// Required for Windows.Forms Class Composition Designer support
      ///
      container.Add(this);
      InitializeComponent();
    }

    protected override void WndProc(ref Message message)
    {
      int msg = message.Msg;

      switch (msg)
      {
        // 277 is window message for scrolling, is Identified from Spay
        case (int)277:
          // The repaint happens before the base handler processes the message, and it is skipped
          // when GridLines is off; every other message goes straight to the base class.
          if (this.GridLines == true)
          {
            this.Refresh();
          }
          base.WndProc(ref message);
          break;
        default:
          base.WndProc(ref message);
          break;
      }
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }

      base.Dispose(disposing);
    }

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.SuspendLayout();
      // 
      // ScrollableListView
      // 
      this.CheckBoxes = true;
      this.Dock = System.Windows.Forms.DockStyle.Fill;
      this.FullRowSelect = true;
      this.GridLines = true;
      this.View = System.Windows.Forms.View.Details;
      this.ResumeLayout(false);

    }
    #endregion
  }
}
