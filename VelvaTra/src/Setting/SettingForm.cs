using DevExpress.XtraEditors;
using VelvaTra.Setting.ListSet;
using VelvaTra.Setting.Settings;

namespace VelvaTra.Setting
{
    public enum SettingSection
    {
        Category,
        Lists,
        States
    }

    /// <summary>
    /// The settings: the sections are listed on the left and the chosen one fills the rest. A
    /// section is made anew each time it is chosen, so it shows what is stored now.
    /// </summary>
    public class SettingForm : BaseForm
    {
        private ListBox lbSections;
        private PanelControl panelSection;

        public SettingForm() : base("SettingForm", "Nastavení")
        {
            panelSection = new PanelControl { Name = "panelSection", Dock = DockStyle.Fill };
            lbSections = new ListBox { Name = "lbSections", Dock = DockStyle.Left, Width = 160, IntegralHeight = false };
            // The order of the items is the order of SettingSection.
            lbSections.Items.AddRange(new object[] { "Kategorie", "Seznamy", "Stavy" });
            lbSections.SelectedIndexChanged += lbSections_SelectedIndexChanged;
            Controls.Add(panelSection);
            Controls.Add(lbSections);
            ClientSize = new Size(900, 560);
            lbSections.SelectedIndex = (int)SettingSection.Category;
        }

        /// <summary>The section shown now.</summary>
        internal BaseSettingControl Section { get; private set; }

        public void OpenSetting(SettingSection section)
        {
            lbSections.SelectedIndex = (int)section;
        }

        private void lbSections_SelectedIndexChanged(object sender, EventArgs e)
        {
            Section?.Dispose();
            Section = (SettingSection)lbSections.SelectedIndex switch
            {
                SettingSection.Lists => new ListSetting(),
                SettingSection.States => new StateSetting(),
                _ => new CategorySetting(),
            };
            Section.Dock = DockStyle.Fill;
            Section.Parent = panelSection;
        }
    }
}
