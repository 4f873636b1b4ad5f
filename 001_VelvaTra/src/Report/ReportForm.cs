using VelvaTra.Data.Entity;

namespace VelvaTra.Report
{
    public class ReportForm : BaseForm
    {
        internal void Initialize(ReportGroupEnum group, List<ItemEntity> items)
        {
        }
    }
}
