/*
 * The multi-set wizard: a dialog builds each step from a Type, hands it the shared WizardParams
 * and swaps it into its page, while the steps themselves choose the order through NextStep and
 * PreviousStep. The mapping step reads the source CSV file and offers one column choice for each
 * property required by the first selected copier that is an IMapper. On Next it builds rows whose
 * header is the property names, and the mapper's GetMappedContent turns them into MappedData.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonMultiSet;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Device.Applications.CommonMultiSet.Gui;

namespace Fenvevo.Device.Applications.CommonMultiSet
{
    /// <summary>
    /// Where a multi-set job writes: devices, or outside (a template).
    /// </summary>
    public enum MultiSetDestinationType
    {
        DEVICE,
        EXT
    }

    /// <summary>
    /// What the steps of a multi-set wizard share: the copiers' add-in path, the steps, the source file, its mapped data
    /// and the copier built from them.
    /// </summary>
    public class WizardParams
    {
        public string SourceFilePath { get; set; }
        public object MappedData { get; set; }
        public IMultiSetCopier Copier { get; set; }
        /// <summary>
        /// MappingStep looks in this list for its mapper, so it must hold an IMapper copier before
        /// that step loads.
        /// </summary>
        public List<IMultiSetCopier> SelectedCopiers { get; set; }
        public object WizardAttachedData { get; set; }
        public string CopiersPath { get; set; }
        /// <summary>
        /// Shown when the dialog loads, and the step that MappingStep's Back returns to.
        /// </summary>
        public Type FirstWizardStep { get; set; }
        public Type MappingWizardStep { get; set; }
        public MultiSetDestinationType MultiSetDestinationType { get; set; }
    }
}

namespace Fenvevo.Device.Applications.CommonMultiSet.Gui
{
    /// <summary>
    /// A step (UserControl) of the multi-set wizard: its titles, the next and previous step types (null: none) and
    /// what it does on the wizard's buttons (Next returns false to stay).
    /// </summary>
    public interface IBaseStep
    {
        Type NextStep { get; }
        Type PreviousStep { get; }
        WizardParams Parameters { get; set; }
        string Title { get; }
        string SubTitle { get; }
        bool CustomButtonVisible { get; }
        bool CustomButton1Visible { get; }
        string CustumButtonTitle { get; }
        string CustumButton1Title { get; }
        void ParentFormBackClick();
        void ParentFormClose();
        /// <summary>
        /// Returning false keeps the step on screen; true lets the dialog move to NextStep or
        /// finish.
        /// </summary>
        bool ParentFormNextClick();
        void ParentFormCustomButtonClick();
        void ParentFormCustomButton1Click();
    }
}

namespace Fenvevo.Device.Applications.MultiSet.Gui.WizardSteps
{
    /// <summary>
    /// The multi-set wizard: shows the first step of the parameters, then walks the steps' NextStep and PreviousStep
    /// types; Next on a step without a next step finishes (OK).
    /// </summary>
    public class MultiSetDlg : Form
    {
        private readonly WizardParams parameters;
        private readonly Label title = new Label { Dock = DockStyle.Top, Height = 40, Font = new System.Drawing.Font(Control.DefaultFont, System.Drawing.FontStyle.Bold) };
        private readonly Panel page = new Panel { Dock = DockStyle.Fill };
        /// <summary>
        /// Cancel's DialogResult closes the dialog with Cancel, and it is also the form's
        /// CancelButton, so Esc does the same.
        /// </summary>
        private readonly Button back = new Button(), next = new Button(), cancel = new Button { DialogResult = DialogResult.Cancel };
        private readonly Button custom = new Button(), custom1 = new Button();

        public MultiSetDlg(WizardParams parameters)
        {
            this.parameters = parameters;
            ClientSize = new System.Drawing.Size(640, 460);
            StartPosition = FormStartPosition.CenterParent;
            back.Text = "< " + LocalizeManager.GetLocalized("Back");
            cancel.Text = LocalizeManager.GetLocalized("Cancel");
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            // With right-to-left flow, Cancel sits rightmost, followed by Next, Back and then the
            // two custom buttons.
            buttons.Controls.AddRange(new Control[] { cancel, next, back, custom, custom1 });
            Controls.Add(page);
            Controls.Add(title);
            Controls.Add(buttons);
            CancelButton = cancel;
            // The step's hook runs before the switch; a null PreviousStep changes nothing, and
            // Back is disabled then anyway.
            back.Click += (s, e) => { Step.ParentFormBackClick(); Show(Step.PreviousStep); };
            next.Click += (s, e) => Next();
            custom.Click += (s, e) => Step.ParentFormCustomButtonClick();
            custom1.Click += (s, e) => Step.ParentFormCustomButton1Click();
            // Runs on OK, Cancel or the window's close box; Step is still null if the form closes
            // before Load has shown a step.
            FormClosing += (s, e) => { if (Step != null) Step.ParentFormClose(); };
            Load += (s, e) => Show(parameters.FirstWizardStep);
        }

        /// <summary>The step shown.</summary>
        public IBaseStep Step { get; private set; }

        /// <summary>Next: the step's own check, then its next step, or the end.</summary>
        public void Next()
        {
            // The current step's own check decides first; only then is its next step read.
            if (!Step.ParentFormNextClick())
                return;
            if (Step.NextStep == null)
            {
                // Setting DialogResult on a modal form closes it, so FormClosing then calls
                // ParentFormClose on this last step.
                DialogResult = DialogResult.OK;
                return;
            }
            Show(Step.NextStep);
        }

        private void Show(Type stepType)
        {
            // A null type leaves the current step in place.
            if (stepType == null)
                return;
            // The type needs a public parameterless constructor and must be a Control that
            // implements IBaseStep, or the casts throw.
            IBaseStep step = (IBaseStep)System.Activator.CreateInstance(stepType);
            // Parameters are set before the control joins the page, because a step such as
            // MappingStep reads them in its Load handler.
            step.Parameters = parameters;
            Control control = (Control)step;
            control.Dock = DockStyle.Fill;
            page.Controls.Clear();
            Step = step;
            page.Controls.Add(control);
            // For example, Title "A" with SubTitle "B" gives two lines, while a null or empty
            // SubTitle gives just "A".
            title.Text = step.Title + (string.IsNullOrEmpty(step.SubTitle) ? "" : Environment.NewLine + step.SubTitle);
            back.Enabled = step.PreviousStep != null;
            // The last step reads the localized "Finish"; any other step reads the localized
            // "Next" followed by " >".
            next.Text = LocalizeManager.GetLocalized(step.NextStep == null ? "Finish" : "Next") + (step.NextStep == null ? "" : " >");
            custom.Visible = step.CustomButtonVisible;
            custom.Text = step.CustumButtonTitle;
            custom1.Visible = step.CustomButton1Visible;
            custom1.Text = step.CustumButton1Title;
        }
    }

    /// <summary>
    /// The mapping step: each property the copier's mapper requires takes a column of the source CSV file (its first
    /// line names them); Next keeps the mapped rows (header = the properties) in MappedData.
    /// </summary>
    public class MappingStep : UserControl, IBaseStep
    {
        private readonly TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
        /// <summary>
        /// One dropdown per required property; its SelectedIndex is the column index in each CSV
        /// row.
        /// </summary>
        private readonly Dictionary<string, ComboBox> columns = new Dictionary<string, ComboBox>();
        /// <summary>
        /// Every line of the source file as cells; rows[0] is the header line.
        /// </summary>
        private List<List<string>> rows;

        public MappingStep()
        {
            Controls.Add(table);
            Load += (s, e) => Fill();
        }

        public WizardParams Parameters { get; set; }
        public Type NextStep { get { return null; } }
        public Type PreviousStep { get { return Parameters.FirstWizardStep; } }
        public string Title { get { return LocalizeManager.GetLocalized("mapped_column_str"); } }
        public string SubTitle { get { return null; } }
        public bool CustomButtonVisible { get { return false; } }
        public bool CustomButton1Visible { get { return false; } }
        public string CustumButtonTitle { get { return null; } }
        public string CustumButton1Title { get { return null; } }
        public void ParentFormBackClick() { }
        public void ParentFormClose() { }
        public void ParentFormCustomButtonClick() { }
        public void ParentFormCustomButton1Click() { }

        private IMapper Mapper
        {
            // The first selected copier that implements IMapper; null when there is none, and Fill
            // and Next then fail.
            get { return Parameters.SelectedCopiers.Find(c => c is IMapper) as IMapper; }
        }

        private void Fill()
        {
            rows = new List<List<string>>();
            // Each line is split at every comma, so "Id,Name" gives the cells Id and Name; the
            // file needs at least one line, since rows[0] is read below.
            foreach (string line in File.ReadAllLines(Parameters.SourceFilePath))
                rows.Add(new List<string>(line.Split(',')));
            foreach (string property in Mapper.RequiredProperties)
            {
                ComboBox box = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
                box.Items.AddRange(rows[0].ToArray());
                if (box.Items.Count > 0)
                    box.SelectedIndex = Math.Max(0, rows[0].IndexOf(property));
                columns[property] = box;
                table.Controls.Add(new Label { Text = property, AutoSize = true });
                table.Controls.Add(box);
            }
        }

        public bool ParentFormNextClick()
        {
            List<List<string>> mapped = new List<List<string>>();
            foreach (List<string> row in rows)
            {
                List<string> values = new List<string>();
                foreach (KeyValuePair<string, ComboBox> column in columns)
                    values.Add(row == rows[0] ? column.Key : (column.Value.SelectedIndex < row.Count ? row[column.Value.SelectedIndex] : ""));
                mapped.Add(values);
            }
            // The mapper may reshape the rows before later code reads them from MappedData.
            Parameters.MappedData = Mapper.GetMappedContent(mapped);
            // Since NextStep is null, returning true makes the dialog finish with OK.
            return true;
        }
    }
}
