using DevExpress.XtraBars.Ribbon;

namespace VelvaTra
{
    //------------------------------------------------------------------------------------------------------------------------
    /// <summary>
    /// Main form
    /// </summary>
    public partial class MainForm : RibbonForm
    {
    }
}
