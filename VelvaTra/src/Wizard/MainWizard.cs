/*
 * Shows the guide pages built in InitializeComponent; its one button opens a settings form, owned
 * by this wizard, on the category section.
 */
using System;
using System.Windows.Forms;

namespace VelvaTra.Wizard
{
    public partial class MainWizard : DevExpress.XtraEditors.XtraForm
    {
        public MainWizard()
        {
            InitializeComponent();
        }

        private void btOpenCategorySettings_Click(object sender, EventArgs e)
        {
            Setting.SettingForm form = new();
            form.Show(this);
            form.OpenSetting(Setting.SettingSection.Category);
        }
    }
}
