using DevExpress.XtraReports.UI;

namespace VelvaTra.Report
{
    /// <summary>A report of the program, stored under its group.</summary>
    public class MINIReport : XtraReport
    {
        public string GroupName { get; set; } = ReportGroupEnum.Item.ToString();
    }
}
