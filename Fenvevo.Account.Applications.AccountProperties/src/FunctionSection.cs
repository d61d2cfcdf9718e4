/*
 * Builds a collapsible property section that shows nine per-account counters for print, copy and
 * fax receive. Each counter is a labelled text box in its own panel. InitializeComponent stacks
 * the nine panels inside flowPanel, which sits inside cpnlSection, and the overrides hand those
 * two panels to the PropSectionControl base. InitSectionEntity then creates one PropertyEntity per
 * row and writes the same number into that row panel's Tag, which is what pairs a panel with its
 * property.
 */
namespace Fenvevo.Account.Applications.AccountProperties.Gui
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	
	public class FunctionSection : Fenvevo.Device.Applications.CommonDeviceProperties.PropSectionControl
	{
		/// <summary>
		/// Section ID returned by SectionId; it starts as "Function" and the setter can replace it.
		/// </summary>
		private string sectionId = "Function";
		/// <summary>
		/// Designer container that InitializeComponent passes to the AutoSizeCollapsible
		/// constructor; Dispose releases whatever it holds.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible cpnlSection;
		private System.Windows.Forms.FlowLayoutPanel flowPanel;
		private System.Windows.Forms.Panel pnlPrintTotal;
		private System.Windows.Forms.Label lblPrintTotal;
		private System.Windows.Forms.Panel pnlPrintFull;
		private System.Windows.Forms.Label lblPrintFull;
		private System.Windows.Forms.Panel pnlPrintBlackWhite;
		private System.Windows.Forms.Label lblPrintBlackWhite;
		private System.Windows.Forms.TextBox tbPrintTotal;
		private System.Windows.Forms.TextBox tbPrintFull;
		private System.Windows.Forms.TextBox tbBlackWhite;
		private System.Windows.Forms.Panel pnlCopyTotal;
		private System.Windows.Forms.TextBox tbCopyTotal;
		private System.Windows.Forms.Label lblCopyTotal;
		private System.Windows.Forms.Panel pnlCopyFull;
		private System.Windows.Forms.TextBox tbCopyFull;
		private System.Windows.Forms.Label lblCopyFull;
		private System.Windows.Forms.Panel pnlCopySingle;
		private System.Windows.Forms.TextBox tbCopySingle;
		private System.Windows.Forms.Label lblCopySingle;
		private System.Windows.Forms.Panel pnlCopyBlackWhite;
		private System.Windows.Forms.TextBox tbCopyBlackWhite;
		private System.Windows.Forms.Label lblCopyBlackWhite;
		private System.Windows.Forms.Panel pnlFAXReceive;
		private System.Windows.Forms.TextBox tbFAXReceive;
		private System.Windows.Forms.Label lblFAXReceive;
		private System.Windows.Forms.Panel pnlPrintSingle;
		private System.Windows.Forms.TextBox tbPrintSingle;
		private System.Windows.Forms.Label lblPrintSingle;
		
		public FunctionSection()
		{
			// This must run before the next line, because cpnlSection stays null until
			// InitializeComponent creates it.
			InitializeComponent();
			// Subscribes cpnlSection_OnPanelExpanding to the collapsible panel's PanelExpanding
			// event, so expanding the section runs that handler.
			cpnlSection.PanelExpanding += new EventHandler(this.cpnlSection_OnPanelExpanding);
		}
		
		public override string SectionId
		{
			get {
				return sectionId;
			}
			set {
				sectionId = value;
			}
		}
		
		/// <summary>
		/// Returns the outer collapsible panel, which holds every other control of the section.
		/// </summary>
		public override Panel SectionPanel
		{
			get {
				return cpnlSection;
			}
		}
		
		/// <summary>
		/// Returns the panel that stacks the rows in this order: print total, full, single,
		/// black-and-white, then the four copy rows in the same order, then fax receive.
		/// </summary>
		protected override Panel FlowPanel
		{
			get {
				return flowPanel;
			}
		}
		
		/// <summary>
		/// Each property number must equal the Tag of its panel. For example, propCopyTotal is
		/// built with 517 and pnlCopyTotal.Tag is set to 517. A new row needs a panel in
		/// InitializeComponent, a PropertyEntity with its own number, the same number in that
		/// panel's Tag, and the entity added to the array below.
		/// </summary>
		protected override Fenvevo.Device.Services.DeviceSettings.SectionEntity InitSectionEntity()
		{
			Fenvevo.Device.Services.DeviceSettings.SectionEntity sectionEntity = new Fenvevo.Device.Services.DeviceSettings.SectionEntity();
			Fenvevo.Device.Services.DeviceSettings.PropertyEntity propPrtTotal = new Fenvevo.Device.Services.DeviceSettings.PropertyEntity(513);
			pnlPrintTotal.Tag = 513;
			Fenvevo.Device.Services.DeviceSettings.PropertyEntity propPrtFull = new Fenvevo.Device.Services.DeviceSettings.PropertyEntity(514);
			pnlPrintFull.Tag = 514;
			Fenvevo.Device.Services.DeviceSettings.PropertyEntity propPrtSingle = new Fenvevo.Device.Services.DeviceSettings.PropertyEntity(515);
			pnlPrintSingle.Tag = 515;
			Fenvevo.Device.Services.DeviceSettings.PropertyEntity propPrtBlackWhite = new Fenvevo.Device.Services.DeviceSettings.PropertyEntity(516);
			pnlPrintBlackWhite.Tag = 516;
			Fenvevo.Device.Services.DeviceSettings.PropertyEntity propCopyTotal = new Fenvevo.Device.Services.DeviceSettings.PropertyEntity(517);
			pnlCopyTotal.Tag = 517;
			Fenvevo.Device.Services.DeviceSettings.PropertyEntity propCopyFull = new Fenvevo.Device.Services.DeviceSettings.PropertyEntity(518);
			pnlCopyFull.Tag = 518;
			Fenvevo.Device.Services.DeviceSettings.PropertyEntity propCopySingle = new Fenvevo.Device.Services.DeviceSettings.PropertyEntity(519);
			pnlCopySingle.Tag = 519;
			Fenvevo.Device.Services.DeviceSettings.PropertyEntity propCopyBlackWhite = new Fenvevo.Device.Services.DeviceSettings.PropertyEntity(520);
			pnlCopyBlackWhite.Tag = 520;
			Fenvevo.Device.Services.DeviceSettings.PropertyEntity propFax = new Fenvevo.Device.Services.DeviceSettings.PropertyEntity(521);
			pnlFAXReceive.Tag = 521;
			
			// All nine entities go into the section in one call, in the same order as the panels
			// in flowPanel. An entity created above but left out of this array is not part of the
			// returned section.
			sectionEntity.AddProperties(new Fenvevo.Device.Services.DeviceSettings.PropertyEntity[] {
			                            	propPrtTotal, 
			                            	propPrtFull, 
			                            	propPrtSingle, 
			                            	propPrtBlackWhite, 
			                            	propCopyTotal, 
			                            	propCopyFull, 
			                            	propCopySingle, 
			                            	propCopyBlackWhite, 
			                            	propFax
			                            });
			
			return sectionEntity;
		}
		
		protected override void Dispose( bool disposing )
		{
			// Releases the designer container only on an explicit dispose; when disposing is
			// false, only the base runs.
			if ( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FunctionSection));
			this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
			this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.pnlPrintTotal = new System.Windows.Forms.Panel();
			this.tbPrintTotal = new System.Windows.Forms.TextBox();
			this.lblPrintTotal = new System.Windows.Forms.Label();
			this.pnlPrintFull = new System.Windows.Forms.Panel();
			this.tbPrintFull = new System.Windows.Forms.TextBox();
			this.lblPrintFull = new System.Windows.Forms.Label();
			this.pnlPrintSingle = new System.Windows.Forms.Panel();
			this.tbPrintSingle = new System.Windows.Forms.TextBox();
			this.lblPrintSingle = new System.Windows.Forms.Label();
			this.pnlPrintBlackWhite = new System.Windows.Forms.Panel();
			this.tbBlackWhite = new System.Windows.Forms.TextBox();
			this.lblPrintBlackWhite = new System.Windows.Forms.Label();
			this.pnlCopyTotal = new System.Windows.Forms.Panel();
			this.tbCopyTotal = new System.Windows.Forms.TextBox();
			this.lblCopyTotal = new System.Windows.Forms.Label();
			this.pnlCopyFull = new System.Windows.Forms.Panel();
			this.tbCopyFull = new System.Windows.Forms.TextBox();
			this.lblCopyFull = new System.Windows.Forms.Label();
			this.pnlCopySingle = new System.Windows.Forms.Panel();
			this.tbCopySingle = new System.Windows.Forms.TextBox();
			this.lblCopySingle = new System.Windows.Forms.Label();
			this.pnlCopyBlackWhite = new System.Windows.Forms.Panel();
			this.tbCopyBlackWhite = new System.Windows.Forms.TextBox();
			this.lblCopyBlackWhite = new System.Windows.Forms.Label();
			this.pnlFAXReceive = new System.Windows.Forms.Panel();
			this.tbFAXReceive = new System.Windows.Forms.TextBox();
			this.lblFAXReceive = new System.Windows.Forms.Label();
			this.cpnlSection.SuspendLayout();
			this.flowPanel.SuspendLayout();
			this.pnlPrintTotal.SuspendLayout();
			this.pnlPrintFull.SuspendLayout();
			this.pnlPrintSingle.SuspendLayout();
			this.pnlPrintBlackWhite.SuspendLayout();
			this.pnlCopyTotal.SuspendLayout();
			this.pnlCopyFull.SuspendLayout();
			this.pnlCopySingle.SuspendLayout();
			this.pnlCopyBlackWhite.SuspendLayout();
			this.pnlFAXReceive.SuspendLayout();
			this.SuspendLayout();
			// 
			// cpnlSection
			// 
			this.cpnlSection.BackColor = System.Drawing.Color.White;
			this.cpnlSection.Collapsed = false;
			this.cpnlSection.Controls.Add(this.flowPanel);
			this.cpnlSection.FocusedTitleColor = System.Drawing.Color.DeepSkyBlue;
			resources.ApplyResources(this.cpnlSection, "cpnlSection");
			this.cpnlSection.Name = "cpnlSection";
			this.cpnlSection.TitleBackColor = System.Drawing.Color.AliceBlue;
			this.cpnlSection.TitleForeColor = System.Drawing.SystemColors.ControlText;
			// 
			// flowPanel
			// 
			resources.ApplyResources(this.flowPanel, "flowPanel");
			this.flowPanel.Controls.Add(this.pnlPrintTotal);
			this.flowPanel.Controls.Add(this.pnlPrintFull);
			this.flowPanel.Controls.Add(this.pnlPrintSingle);
			this.flowPanel.Controls.Add(this.pnlPrintBlackWhite);
			this.flowPanel.Controls.Add(this.pnlCopyTotal);
			this.flowPanel.Controls.Add(this.pnlCopyFull);
			this.flowPanel.Controls.Add(this.pnlCopySingle);
			this.flowPanel.Controls.Add(this.pnlCopyBlackWhite);
			this.flowPanel.Controls.Add(this.pnlFAXReceive);
			this.flowPanel.Name = "flowPanel";
			// 
			// pnlPrintTotal
			// 
			resources.ApplyResources(this.pnlPrintTotal, "pnlPrintTotal");
			this.pnlPrintTotal.Controls.Add(this.tbPrintTotal);
			this.pnlPrintTotal.Controls.Add(this.lblPrintTotal);
			this.pnlPrintTotal.Name = "pnlPrintTotal";
			// 
			// tbPrintTotal
			// 
			resources.ApplyResources(this.tbPrintTotal, "tbPrintTotal");
			this.tbPrintTotal.Name = "tbPrintTotal";
			// 
			// lblPrintTotal
			// 
			resources.ApplyResources(this.lblPrintTotal, "lblPrintTotal");
			this.lblPrintTotal.Name = "lblPrintTotal";
			// 
			// pnlPrintFull
			// 
			resources.ApplyResources(this.pnlPrintFull, "pnlPrintFull");
			this.pnlPrintFull.Controls.Add(this.tbPrintFull);
			this.pnlPrintFull.Controls.Add(this.lblPrintFull);
			this.pnlPrintFull.Name = "pnlPrintFull";
			// 
			// tbPrintFull
			// 
			resources.ApplyResources(this.tbPrintFull, "tbPrintFull");
			this.tbPrintFull.Name = "tbPrintFull";
			// 
			// lblPrintFull
			// 
			resources.ApplyResources(this.lblPrintFull, "lblPrintFull");
			this.lblPrintFull.Name = "lblPrintFull";
			// 
			// pnlPrintSingle
			// 
			resources.ApplyResources(this.pnlPrintSingle, "pnlPrintSingle");
			this.pnlPrintSingle.Controls.Add(this.tbPrintSingle);
			this.pnlPrintSingle.Controls.Add(this.lblPrintSingle);
			this.pnlPrintSingle.Name = "pnlPrintSingle";
			// 
			// tbPrintSingle
			// 
			resources.ApplyResources(this.tbPrintSingle, "tbPrintSingle");
			this.tbPrintSingle.Name = "tbPrintSingle";
			// 
			// lblPrintSingle
			// 
			resources.ApplyResources(this.lblPrintSingle, "lblPrintSingle");
			this.lblPrintSingle.Name = "lblPrintSingle";
			// 
			// pnlPrintBlackWhite
			// 
			resources.ApplyResources(this.pnlPrintBlackWhite, "pnlPrintBlackWhite");
			this.pnlPrintBlackWhite.Controls.Add(this.tbBlackWhite);
			this.pnlPrintBlackWhite.Controls.Add(this.lblPrintBlackWhite);
			this.pnlPrintBlackWhite.Name = "pnlPrintBlackWhite";
			// 
			// tbBlackWhite
			// 
			resources.ApplyResources(this.tbBlackWhite, "tbBlackWhite");
			this.tbBlackWhite.Name = "tbBlackWhite";
			// 
			// lblPrintBlackWhite
			// 
			resources.ApplyResources(this.lblPrintBlackWhite, "lblPrintBlackWhite");
			this.lblPrintBlackWhite.Name = "lblPrintBlackWhite";
			// 
			// pnlCopyTotal
			// 
			resources.ApplyResources(this.pnlCopyTotal, "pnlCopyTotal");
			this.pnlCopyTotal.Controls.Add(this.tbCopyTotal);
			this.pnlCopyTotal.Controls.Add(this.lblCopyTotal);
			this.pnlCopyTotal.Name = "pnlCopyTotal";
			// 
			// tbCopyTotal
			// 
			resources.ApplyResources(this.tbCopyTotal, "tbCopyTotal");
			this.tbCopyTotal.Name = "tbCopyTotal";
			// 
			// lblCopyTotal
			// 
			resources.ApplyResources(this.lblCopyTotal, "lblCopyTotal");
			this.lblCopyTotal.Name = "lblCopyTotal";
			// 
			// pnlCopyFull
			// 
			resources.ApplyResources(this.pnlCopyFull, "pnlCopyFull");
			this.pnlCopyFull.Controls.Add(this.tbCopyFull);
			this.pnlCopyFull.Controls.Add(this.lblCopyFull);
			this.pnlCopyFull.Name = "pnlCopyFull";
			// 
			// tbCopyFull
			// 
			resources.ApplyResources(this.tbCopyFull, "tbCopyFull");
			this.tbCopyFull.Name = "tbCopyFull";
			// 
			// lblCopyFull
			// 
			resources.ApplyResources(this.lblCopyFull, "lblCopyFull");
			this.lblCopyFull.Name = "lblCopyFull";
			// 
			// pnlCopySingle
			// 
			resources.ApplyResources(this.pnlCopySingle, "pnlCopySingle");
			this.pnlCopySingle.Controls.Add(this.tbCopySingle);
			this.pnlCopySingle.Controls.Add(this.lblCopySingle);
			this.pnlCopySingle.Name = "pnlCopySingle";
			// 
			// tbCopySingle
			// 
			resources.ApplyResources(this.tbCopySingle, "tbCopySingle");
			this.tbCopySingle.Name = "tbCopySingle";
			// 
			// lblCopySingle
			// 
			resources.ApplyResources(this.lblCopySingle, "lblCopySingle");
			this.lblCopySingle.Name = "lblCopySingle";
			// 
			// pnlCopyBlackWhite
			// 
			resources.ApplyResources(this.pnlCopyBlackWhite, "pnlCopyBlackWhite");
			this.pnlCopyBlackWhite.Controls.Add(this.tbCopyBlackWhite);
			this.pnlCopyBlackWhite.Controls.Add(this.lblCopyBlackWhite);
			this.pnlCopyBlackWhite.Name = "pnlCopyBlackWhite";
			// 
			// tbCopyBlackWhite
			// 
			resources.ApplyResources(this.tbCopyBlackWhite, "tbCopyBlackWhite");
			this.tbCopyBlackWhite.Name = "tbCopyBlackWhite";
			// 
			// lblCopyBlackWhite
			// 
			resources.ApplyResources(this.lblCopyBlackWhite, "lblCopyBlackWhite");
			this.lblCopyBlackWhite.Name = "lblCopyBlackWhite";
			// 
			// pnlFAXReceive
			// 
			resources.ApplyResources(this.pnlFAXReceive, "pnlFAXReceive");
			this.pnlFAXReceive.Controls.Add(this.tbFAXReceive);
			this.pnlFAXReceive.Controls.Add(this.lblFAXReceive);
			this.pnlFAXReceive.Name = "pnlFAXReceive";
			// 
			// tbFAXReceive
			// 
			resources.ApplyResources(this.tbFAXReceive, "tbFAXReceive");
			this.tbFAXReceive.Name = "tbFAXReceive";
			// 
			// lblFAXReceive
			// 
			resources.ApplyResources(this.lblFAXReceive, "lblFAXReceive");
			this.lblFAXReceive.Name = "lblFAXReceive";
			// 
			// FunctionSection
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.cpnlSection);
			this.Name = "FunctionSection";
			resources.ApplyResources(this, "$this");
			this.cpnlSection.ResumeLayout(false);
			this.cpnlSection.PerformLayout();
			this.flowPanel.ResumeLayout(false);
			this.pnlPrintTotal.ResumeLayout(false);
			this.pnlPrintTotal.PerformLayout();
			this.pnlPrintFull.ResumeLayout(false);
			this.pnlPrintFull.PerformLayout();
			this.pnlPrintSingle.ResumeLayout(false);
			this.pnlPrintSingle.PerformLayout();
			this.pnlPrintBlackWhite.ResumeLayout(false);
			this.pnlPrintBlackWhite.PerformLayout();
			this.pnlCopyTotal.ResumeLayout(false);
			this.pnlCopyTotal.PerformLayout();
			this.pnlCopyFull.ResumeLayout(false);
			this.pnlCopyFull.PerformLayout();
			this.pnlCopySingle.ResumeLayout(false);
			this.pnlCopySingle.PerformLayout();
			this.pnlCopyBlackWhite.ResumeLayout(false);
			this.pnlCopyBlackWhite.PerformLayout();
			this.pnlFAXReceive.ResumeLayout(false);
			this.pnlFAXReceive.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
