using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Fenvevo.Core.Common.Gui
{
    /// <summary>
    /// A section of a property dialog: a user control whose SectionPanel holds its properties.
    /// </summary>
    public interface IPropertiesSection
    {
        string SectionId { get; set; }
        Panel SectionPanel { get; }
        Form Owner { get; set; }
        bool IsChanged();
    }

    /// <summary>
    /// The scrolling column of a property dialog's sections; each section takes the height of its panel.
    /// </summary>
    public class PropertiesPanel : FlowLayoutPanel
    {
        private readonly List<IPropertiesSection> sections = new List<IPropertiesSection>();

        public PropertiesPanel()
        {
            FlowDirection = FlowDirection.TopDown;
            WrapContents = false;
            AutoScroll = true;
        }

        public IEnumerable<IPropertiesSection> Sections
        {
            get { return sections; }
        }

        public void AddPropertiesSections(Form owner, ArrayList newSections)
        {
            SuspendLayout();
            foreach (IPropertiesSection section in newSections)
            {
                UserControl control = (UserControl)section;
                section.Owner = owner;
                control.AutoSize = true;
                control.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                sections.Add(section);
                Controls.Add(control);
            }
            ResumeLayout();
        }

        public bool IsChanged()
        {
            return sections.Exists(section => section.IsChanged());
        }
    }
}
