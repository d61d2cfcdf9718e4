using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using ICSharpCode.Core;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using WELMEVIO.SetupToolUtilites;

namespace MSTE.MultisetTemplateEditorUtilites
{
    /// <summary>
    /// Create New of a several-feature template: offers the features of the template editor that the model supports
    /// and the template does not hold yet; OK gives the chosen one as Copier.
    /// </summary>
    public class AddNewFeatureDlg : Form
    {
        private readonly ComboBox cbxFeatures = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Top };
        private FeatureValue copier;

        public AddNewFeatureDlg()
        {
            Text = LocalizeManager.GetLocalized("mste_add_feature");
            ClientSize = new System.Drawing.Size(320, 70);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            DialogButtons.Add(this, cbxFeatures, (s, e) => { copier = cbxFeatures.SelectedItem as FeatureValue; DialogResult = DialogResult.OK; });
        }

        /// <summary>Fills the list: the editor's features for the model, less those of the template.</summary>
        public void InitializeSelectedFeatures(List<FeatureValue> selectedFeatures, string modelName)
        {
            List<FeatureValue> features = new List<FeatureValue>();
            foreach (IMultiSetCopier feature in AddInTree.BuildItems("/Fenvevo/DeviceMultiSet/Copiers/ForMste", new object(), false))
            {
                if (selectedFeatures.Exists(f => f.Value.GetType() == feature.GetType()))
                    continue;
                feature.SetDestinationType(modelName);
                if (feature.IsSupportedByDestination)
                    features.Add(new FeatureValue(LocalizeManager.GetLocalized(feature.Name), feature, null));
            }
            cbxFeatures.DataSource = features;
            cbxFeatures.DisplayMember = FeatureValue.DisplayProperty;
        }

        /// <summary>The feature chosen (null until OK).</summary>
        public FeatureValue Copier
        {
            get { return copier; }
        }
    }
}
