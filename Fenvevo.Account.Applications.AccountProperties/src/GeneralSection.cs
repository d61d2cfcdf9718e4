/*
 * Builds a collapsible property section for an account's ID, name and sub-name, each a labelled
 * text box in its own panel, and attaches value checkers to the two name boxes. The constructor
 * registers an empty-string checker. InitSectionEntity adds further checkers that depend on the
 * device generation and on LocaleChecker.IsSubnameAvailable, then builds the property list. Each
 * property number is also written into its panel's Tag to pair the two. When sub-names are
 * unavailable, the sub-name row is hidden and left out of the section.
 */
namespace Fenvevo.Account.Applications.AccountProperties.Gui
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	
	public class GeneralSection : Fenvevo.Device.Applications.CommonDeviceProperties.PropSectionControl
	{
		/// <summary>
		/// Section ID returned by SectionId; it starts as "General" and the setter can replace it.
		/// </summary>
		private string sectionId = "General";
		
		private System.ComponentModel.IContainer components = null;
		private Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible cpnlSection;
		private System.Windows.Forms.FlowLayoutPanel flowPanel;
		private System.Windows.Forms.Panel pnlID;
		private System.Windows.Forms.Label lblID;
		private System.Windows.Forms.Panel pnlName;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Panel pnlSubName;
		private System.Windows.Forms.Label lblSubName;
		private System.Windows.Forms.TextBox tbID;
		private System.Windows.Forms.TextBox tbName;
		private System.Windows.Forms.TextBox tbSubName;
		
		public GeneralSection()
		{
			// InitializeComponent must come first, because tbName, tbSubName and cpnlSection are
			// null until it creates them.
			InitializeComponent();
			cpnlSection.PanelExpanding += new EventHandler(this.cpnlSection_OnPanelExpanding);
			
			// tbID gets no checker here. The same empty-string checker instance covers both tbName
			// and tbSubName.
			Fenvevo.Device.Applications.CommonDeviceProperties.EmptyStringEditBoxChecker emptyStringChecker = new Fenvevo.Device.Applications.CommonDeviceProperties.EmptyStringEditBoxChecker(true);
			emptyStringChecker.RegisterTextBox(this.tbName);
			emptyStringChecker.RegisterTextBox(this.tbSubName);
			AddValueChecker(emptyStringChecker);
		}
		
		public override string SectionId
		{
			get {
				return this.sectionId;
			}
			set {
				this.sectionId = value;
			}
		}
		
		public override Panel SectionPanel
		{
			get {
				return this.cpnlSection;
			}
		}
		
		protected override Panel FlowPanel
		{
			get {
				return this.flowPanel;
			}
		}
		
		protected override Fenvevo.Device.Services.DeviceSettings.SectionEntity InitSectionEntity()
		{
			// Reads the generation through GetFlowController(), so a flow controller must be
			// available whenever this runs.
			Fenvevo.Device.Services.DeviceSettings.DeviceGeneration generation = GetFlowController().GetDeviceGeneration();
			// Only generation B1 gets the extra checkers in this block: a B1Cheker and an
			// AccountNameTextBoxValueChecker on tbName, and an AccountSubNameTextBoxValueChecker
			// on tbSubName when sub-names are available. The inner braces only scope the reused
			// variable name checker.
			if(generation == Fenvevo.Device.Services.DeviceSettings.DeviceGeneration.B1) {
				{
					Fenvevo.Device.Applications.CommonDeviceProperties.B1Cheker checker = new Fenvevo.Device.Applications.CommonDeviceProperties.B1Cheker(32, true, null);
					checker.RegisterTextBox(this.tbName);
					AddValueChecker(checker);
				}
				{
					Fenvevo.Account.Applications.AccountInfo.AccountNameTextBoxValueChecker checker = new Fenvevo.Account.Applications.AccountInfo.AccountNameTextBoxValueChecker(AccountProperties.Table);
					checker.RegisterTextBox(this.tbName);
					AddValueChecker(checker);
				}
				if(Fenvevo.Device.Applications.CommonDeviceProperties.LocaleChecker.IsSubnameAvailable) {
					Fenvevo.Account.Applications.AccountInfo.AccountSubNameTextBoxValueChecker checker = new Fenvevo.Account.Applications.AccountInfo.AccountSubNameTextBoxValueChecker(AccountProperties.Table);
					checker.RegisterTextBox(this.tbSubName);
					AddValueChecker(checker);
				}
			}
			
			// Registered for every generation, whether or not sub-names are available, so
			// tbSubName always carries this checker besides the empty-string one.
			Fenvevo.Device.Applications.CommonDeviceProperties.SubnameCheker subnameChecker = new Fenvevo.Device.Applications.CommonDeviceProperties.SubnameCheker();
			subnameChecker.RegisterTextBox(this.tbSubName);
			AddValueChecker(subnameChecker);
			
			Fenvevo.Device.Services.DeviceSettings.SectionEntity sectionEntity = new Fenvevo.Device.Services.DeviceSettings.SectionEntity();
			Fenvevo.Device.Services.DeviceSettings.PropertyEntity propID = new Fenvevo.Device.Services.DeviceSettings.PropertyEntity(257);
			// Only the ID property gets ReadOnlyAvailableInMultiSet; name and sub-name keep the
			// entity's default.
			propID.ReadOnlyAvailableInMultiSet = true;
			this.pnlID.Tag = 257;
			Fenvevo.Device.Services.DeviceSettings.PropertyEntity propName = new Fenvevo.Device.Services.DeviceSettings.PropertyEntity(258);
			this.pnlName.Tag = 258;
			// With sub-names available, the section holds 257, 258 and 259 and all three rows
			// show. Without them, pnlSubName is hidden, its Tag is never set, and the section
			// holds only 257 and 258.
			if(Fenvevo.Device.Applications.CommonDeviceProperties.LocaleChecker.IsSubnameAvailable) {
				Fenvevo.Device.Services.DeviceSettings.PropertyEntity propSubName = new Fenvevo.Device.Services.DeviceSettings.PropertyEntity(259);
				this.pnlSubName.Tag = 259;
				
				sectionEntity.AddProperties(new Fenvevo.Device.Services.DeviceSettings.PropertyEntity[] {
				                            	propID, 
				                            	propName, 
				                            	propSubName
				                            });
			} else {
				this.pnlSubName.Visible = false;
				
				sectionEntity.AddProperties(new Fenvevo.Device.Services.DeviceSettings.PropertyEntity[] {
				                            	propID, 
				                            	propName
				                            });
			}
												
			return sectionEntity;
		}
		
		protected override void Dispose( bool disposing )
		{
			// Releases the designer container only on an explicit dispose; base.Dispose runs in
			// both cases.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralSection));
			this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
			this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.pnlID = new System.Windows.Forms.Panel();
			this.tbID = new System.Windows.Forms.TextBox();
			this.lblID = new System.Windows.Forms.Label();
			this.pnlName = new System.Windows.Forms.Panel();
			this.tbName = new System.Windows.Forms.TextBox();
			this.lblName = new System.Windows.Forms.Label();
			this.pnlSubName = new System.Windows.Forms.Panel();
			this.tbSubName = new System.Windows.Forms.TextBox();
			this.lblSubName = new System.Windows.Forms.Label();
			this.cpnlSection.SuspendLayout();
			this.flowPanel.SuspendLayout();
			this.pnlID.SuspendLayout();
			this.pnlName.SuspendLayout();
			this.pnlSubName.SuspendLayout();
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
			this.cpnlSection.TabStop = true;
			this.cpnlSection.TitleBackColor = System.Drawing.Color.AliceBlue;
			this.cpnlSection.TitleForeColor = System.Drawing.SystemColors.ControlText;
			// 
			// flowPanel
			// 
			resources.ApplyResources(this.flowPanel, "flowPanel");
			this.flowPanel.Controls.Add(this.pnlID);
			this.flowPanel.Controls.Add(this.pnlName);
			this.flowPanel.Controls.Add(this.pnlSubName);
			this.flowPanel.Name = "flowPanel";
			// 
			// pnlID
			// 
			this.pnlID.Controls.Add(this.tbID);
			this.pnlID.Controls.Add(this.lblID);
			resources.ApplyResources(this.pnlID, "pnlID");
			this.pnlID.Name = "pnlID";
			// 
			// tbID
			// 
			resources.ApplyResources(this.tbID, "tbID");
			this.tbID.Name = "tbID";
			// 
			// lblID
			// 
			resources.ApplyResources(this.lblID, "lblID");
			this.lblID.Name = "lblID";
			// 
			// pnlName
			// 
			this.pnlName.Controls.Add(this.tbName);
			this.pnlName.Controls.Add(this.lblName);
			resources.ApplyResources(this.pnlName, "pnlName");
			this.pnlName.Name = "pnlName";
			// 
			// tbName
			// 
			resources.ApplyResources(this.tbName, "tbName");
			this.tbName.Name = "tbName";
			// 
			// lblName
			// 
			resources.ApplyResources(this.lblName, "lblName");
			this.lblName.Name = "lblName";
			// 
			// pnlSubName
			// 
			this.pnlSubName.Controls.Add(this.tbSubName);
			this.pnlSubName.Controls.Add(this.lblSubName);
			resources.ApplyResources(this.pnlSubName, "pnlSubName");
			this.pnlSubName.Name = "pnlSubName";
			// 
			// tbSubName
			// 
			resources.ApplyResources(this.tbSubName, "tbSubName");
			this.tbSubName.Name = "tbSubName";
			// 
			// lblSubName
			// 
			resources.ApplyResources(this.lblSubName, "lblSubName");
			this.lblSubName.Name = "lblSubName";
			// 
			// GeneralSection
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.cpnlSection);
			this.Name = "GeneralSection";
			resources.ApplyResources(this, "$this");
			this.cpnlSection.ResumeLayout(false);
			this.cpnlSection.PerformLayout();
			this.flowPanel.ResumeLayout(false);
			this.pnlID.ResumeLayout(false);
			this.pnlID.PerformLayout();
			this.pnlName.ResumeLayout(false);
			this.pnlName.PerformLayout();
			this.pnlSubName.ResumeLayout(false);
			this.pnlSubName.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
