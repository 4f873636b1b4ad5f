namespace VelvaTra.ExportImportItem
{
    public class ImportItemForm : BaseForm
    {
    }
}
