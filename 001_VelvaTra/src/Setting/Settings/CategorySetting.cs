namespace VelvaTra.Setting.Settings
{
    internal class CategorySetting : BaseSettingControl
    {
    }
}
