namespace VelvaTra.Report
{
    /// <summary>The groups reports are stored under (ReportEntity.Group holds the name).</summary>
    public enum ReportGroupEnum
    {
        Item
    }
}
