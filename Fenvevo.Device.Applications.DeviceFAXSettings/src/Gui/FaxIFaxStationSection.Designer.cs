using System;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Applications.DeviceFAXSettings.Gui
{
    partial class FaxIFaxStationSection
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FaxIFaxStationSection));
            this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlFaxNameFurigana = new System.Windows.Forms.Panel();
            this.txtNameKanaPort2 = new System.Windows.Forms.TextBox();
            this.txtNameKanaPort1 = new System.Windows.Forms.TextBox();
            this.grpLblNameKana = new System.Windows.Forms.Label();
            this.lblNameKanaPort2 = new System.Windows.Forms.Label();
            this.lblNameKanaPort1 = new System.Windows.Forms.Label();
            this.pnlFaxName = new System.Windows.Forms.Panel();
            this.txtNamePort2 = new System.Windows.Forms.TextBox();
            this.txtNamePort1 = new System.Windows.Forms.TextBox();
            this.grpLblName = new System.Windows.Forms.Label();
            this.lblNamePort2 = new System.Windows.Forms.Label();
            this.lblNamePort1 = new System.Windows.Forms.Label();
            this.pnlFaxNumber = new System.Windows.Forms.Panel();
            this.txtNumberPort2 = new System.Windows.Forms.TextBox();
            this.txtNumberPort1 = new System.Windows.Forms.TextBox();
            this.grpLblNumber = new System.Windows.Forms.Label();
            this.lblNumberPort2 = new System.Windows.Forms.Label();
            this.lblNumberPort1 = new System.Windows.Forms.Label();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlFaxNameFurigana.SuspendLayout();
            this.pnlFaxName.SuspendLayout();
            this.pnlFaxNumber.SuspendLayout();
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
            this.cpnlSection.TitleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(210)))), ((int)(((byte)(240)))));
            this.cpnlSection.TitleForeColor = System.Drawing.SystemColors.ControlText;
            // 
            // flowPanel
            // 
            resources.ApplyResources(this.flowPanel, "flowPanel");
            this.flowPanel.Controls.Add(this.pnlFaxNameFurigana);
            this.flowPanel.Controls.Add(this.pnlFaxName);
            this.flowPanel.Controls.Add(this.pnlFaxNumber);
            this.flowPanel.Name = "flowPanel";
            // 
            // pnlFaxNameFurigana
            // 
            this.pnlFaxNameFurigana.Controls.Add(this.txtNameKanaPort2);
            this.pnlFaxNameFurigana.Controls.Add(this.txtNameKanaPort1);
            this.pnlFaxNameFurigana.Controls.Add(this.grpLblNameKana);
            this.pnlFaxNameFurigana.Controls.Add(this.lblNameKanaPort2);
            this.pnlFaxNameFurigana.Controls.Add(this.lblNameKanaPort1);
            resources.ApplyResources(this.pnlFaxNameFurigana, "pnlFaxNameFurigana");
            this.pnlFaxNameFurigana.Name = "pnlFaxNameFurigana";
            // 
            // txtNameKanaPort2
            // 
            this.txtNameKanaPort2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtNameKanaPort2, "txtNameKanaPort2");
            this.txtNameKanaPort2.Name = "txtNameKanaPort2";
            this.txtNameKanaPort2.Tag = "grpPort2";
            this.txtNameKanaPort2.TextChanged += new System.EventHandler(this.txtNameKanaPort2_TextChanged);
            // 
            // txtNameKanaPort1
            // 
            this.txtNameKanaPort1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtNameKanaPort1, "txtNameKanaPort1");
            this.txtNameKanaPort1.Name = "txtNameKanaPort1";
            this.txtNameKanaPort1.TextChanged += new System.EventHandler(this.txtNameKanaPort1_TextChanged);
            // 
            // grpLblNameKana
            // 
            resources.ApplyResources(this.grpLblNameKana, "grpLblNameKana");
            this.grpLblNameKana.Name = "grpLblNameKana";
            // 
            // lblNameKanaPort2
            // 
            resources.ApplyResources(this.lblNameKanaPort2, "lblNameKanaPort2");
            this.lblNameKanaPort2.Name = "lblNameKanaPort2";
            this.lblNameKanaPort2.Tag = "grpPort2";
            // 
            // lblNameKanaPort1
            // 
            resources.ApplyResources(this.lblNameKanaPort1, "lblNameKanaPort1");
            this.lblNameKanaPort1.Name = "lblNameKanaPort1";
            this.lblNameKanaPort1.Tag = "";
            // 
            // pnlFaxName
            // 
            this.pnlFaxName.Controls.Add(this.txtNamePort2);
            this.pnlFaxName.Controls.Add(this.txtNamePort1);
            this.pnlFaxName.Controls.Add(this.grpLblName);
            this.pnlFaxName.Controls.Add(this.lblNamePort2);
            this.pnlFaxName.Controls.Add(this.lblNamePort1);
            resources.ApplyResources(this.pnlFaxName, "pnlFaxName");
            this.pnlFaxName.Name = "pnlFaxName";
            // 
            // txtNamePort2
            // 
            this.txtNamePort2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtNamePort2, "txtNamePort2");
            this.txtNamePort2.Name = "txtNamePort2";
            this.txtNamePort2.Tag = "grpPort2";
            this.txtNamePort2.TextChanged += new System.EventHandler(this.txtNamePort2_TextChanged);
            // 
            // txtNamePort1
            // 
            this.txtNamePort1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtNamePort1, "txtNamePort1");
            this.txtNamePort1.Name = "txtNamePort1";
            this.txtNamePort1.TextChanged += new System.EventHandler(this.txtNamePort1_TextChanged);
            // 
            // grpLblName
            // 
            resources.ApplyResources(this.grpLblName, "grpLblName");
            this.grpLblName.Name = "grpLblName";
            // 
            // lblNamePort2
            // 
            resources.ApplyResources(this.lblNamePort2, "lblNamePort2");
            this.lblNamePort2.Name = "lblNamePort2";
            this.lblNamePort2.Tag = "grpPort2";
            // 
            // lblNamePort1
            // 
            resources.ApplyResources(this.lblNamePort1, "lblNamePort1");
            this.lblNamePort1.Name = "lblNamePort1";
            this.lblNamePort1.Tag = "grpLabelPort1";
            // 
            // pnlFaxNumber
            // 
            this.pnlFaxNumber.Controls.Add(this.txtNumberPort2);
            this.pnlFaxNumber.Controls.Add(this.txtNumberPort1);
            this.pnlFaxNumber.Controls.Add(this.grpLblNumber);
            this.pnlFaxNumber.Controls.Add(this.lblNumberPort2);
            this.pnlFaxNumber.Controls.Add(this.lblNumberPort1);
            resources.ApplyResources(this.pnlFaxNumber, "pnlFaxNumber");
            this.pnlFaxNumber.Name = "pnlFaxNumber";
            // 
            // txtNumberPort2
            // 
            this.txtNumberPort2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtNumberPort2, "txtNumberPort2");
            this.txtNumberPort2.Name = "txtNumberPort2";
            this.txtNumberPort2.Tag = "grpPort2";
            this.txtNumberPort2.TextChanged += new System.EventHandler(this.txtNumberPort2_TextChanged);
            // 
            // txtNumberPort1
            // 
            this.txtNumberPort1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtNumberPort1, "txtNumberPort1");
            this.txtNumberPort1.Name = "txtNumberPort1";
            this.txtNumberPort1.TextChanged += new System.EventHandler(this.txtNumberPort1_TextChanged);
            // 
            // grpLblNumber
            // 
            resources.ApplyResources(this.grpLblNumber, "grpLblNumber");
            this.grpLblNumber.Name = "grpLblNumber";
            // 
            // lblNumberPort2
            // 
            resources.ApplyResources(this.lblNumberPort2, "lblNumberPort2");
            this.lblNumberPort2.Name = "lblNumberPort2";
            this.lblNumberPort2.Tag = "grpPort2";
            // 
            // lblNumberPort1
            // 
            resources.ApplyResources(this.lblNumberPort1, "lblNumberPort1");
            this.lblNumberPort1.Name = "lblNumberPort1";
            this.lblNumberPort1.Tag = "grpLabelPort1";
            // 
            // FaxIFaxStationSection
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.cpnlSection);
            this.Name = "FaxIFaxStationSection";
            resources.ApplyResources(this, "$this");
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlFaxNameFurigana.ResumeLayout(false);
            this.pnlFaxNameFurigana.PerformLayout();
            this.pnlFaxName.ResumeLayout(false);
            this.pnlFaxName.PerformLayout();
            this.pnlFaxNumber.ResumeLayout(false);
            this.pnlFaxNumber.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private AutoSizeCollapsible cpnlSection;
        private FlowLayoutPanel flowPanel;
        private System.Windows.Forms.Panel pnlFaxNameFurigana;
        private System.Windows.Forms.Label grpLblNameKana;
        private System.Windows.Forms.Label lblNameKanaPort2;
        private System.Windows.Forms.Label lblNameKanaPort1;
        private System.Windows.Forms.TextBox txtNameKanaPort2;
        private System.Windows.Forms.TextBox txtNameKanaPort1;
        private System.Windows.Forms.Panel pnlFaxNumber;
        private System.Windows.Forms.TextBox txtNumberPort2;
        private System.Windows.Forms.TextBox txtNumberPort1;
        private System.Windows.Forms.Label grpLblNumber;
        private System.Windows.Forms.Label lblNumberPort2;
        private System.Windows.Forms.Label lblNumberPort1;
        private System.Windows.Forms.Panel pnlFaxName;
        private System.Windows.Forms.TextBox txtNamePort2;
        private System.Windows.Forms.TextBox txtNamePort1;
        private System.Windows.Forms.Label grpLblName;
        private System.Windows.Forms.Label lblNamePort2;
        private System.Windows.Forms.Label lblNamePort1;
    }
}
