using DevExpress.XtraEditors;

namespace VelvaTra.Setting
{
    /// <summary>Base of a section of the settings.</summary>
    public class BaseSettingControl : XtraUserControl
    {
    }
}
