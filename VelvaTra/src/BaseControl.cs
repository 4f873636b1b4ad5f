using DevExpress.XtraEditors;

namespace VelvaTra
{
    /// <summary>Base of the controls shown inside a BaseForm.</summary>
    public class BaseControl : XtraUserControl
    {
    }
}
