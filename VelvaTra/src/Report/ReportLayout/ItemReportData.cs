/*
 * Holds one item flattened for printing: plain item fields copied as they are, category and state
 * as names, and images already loaded. DataReportPreparer fills it, and the report designer is
 * given this type as its data shape.
 */
namespace VelvaTra.Report.ReportLayout
{
    /// <summary>An item as a report shows it: its fields, category and state names and pictures.</summary>
    public class ItemReportData
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Number { get; set; }
        public string Description { get; set; }
        public string CategoryName { get; set; }
        public string StateName { get; set; }
        public int Count { get; set; }
        public double? Price { get; set; }
        public string PriceDescription { get; set; }
        public string Keywords { get; set; }
        public string Anotation { get; set; }
        public DateTime? AcquisitionDate { get; set; }
        public string AcquisitionDescription { get; set; }
        public string List1 { get; set; }
        public string List2 { get; set; }
        public string List3 { get; set; }
        public string List4 { get; set; }
        public string List5 { get; set; }
        public DateTime CreateDate { get; set; }
        public Image MainImage { get; set; }
        /// <summary>
        /// Starts as an empty list rather than null.
        /// </summary>
        public List<Image> Pictures { get; set; } = new();
    }
}
