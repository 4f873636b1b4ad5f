/*
 * Builds a fixed-size About dialog showing the program name, the running assembly's version, and
 * whether Core reports the licence as active or the program runs as a demo. As a BaseForm named
 * "AboutForm", it also has its bounds restored and saved.
 */
using DevExpress.XtraEditors;
using System.Reflection;

namespace VelvaTra
{
    /// <summary>The program's name, version and licence or demo state.</summary>
    public class AboutForm : BaseForm
    {
        public AboutForm() : base("AboutForm", "O programu")
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(320, 150);

            LabelControl labelName = new LabelControl { Name = "labelName", Text = "VelvaTra - evidence sbírek", Location = new Point(20, 20), Font = new Font(Font.FontFamily, 12, FontStyle.Bold) };
            LabelControl labelVersion = new LabelControl { Name = "labelVersion", Text = "Verze: " + Assembly.GetExecutingAssembly().GetName().Version, Location = new Point(20, 55) };
            LabelControl labelLicence = new LabelControl { Name = "labelLicence", Text = Core.Instance.Info.IsLicenceOK ? "Licence: aktivována" : "Licence: DEMO verze", Location = new Point(20, 80) };
            // DialogResult OK closes the dialog when it is shown modally, and setting it as
            // AcceptButton lets Enter press it.
            SimpleButton btOK = new SimpleButton { Name = "btOK", Text = "OK", DialogResult = DialogResult.OK, Location = new Point(225, 110) };
            Controls.AddRange(new Control[] { labelName, labelVersion, labelLicence, btOK });
            AcceptButton = btOK;
        }
    }
}
