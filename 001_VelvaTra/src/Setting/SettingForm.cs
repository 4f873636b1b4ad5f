namespace VelvaTra.Setting
{
    public enum SettingSection
    {
        Category,
        Lists,
        States
    }

    public class SettingForm : BaseForm
    {
        public void OpenSetting(SettingSection section)
        {
        }
    }
}
