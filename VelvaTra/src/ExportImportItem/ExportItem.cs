using VelvaTra.Data.Entity;

namespace VelvaTra.ExportImportItem
{
    /// <summary>
    /// One exported item with its picture and attachment rows, as written to the export's JSON.
    /// The files lie in the zip under Pictures/ and Attachments/ by the item's id and file name.
    /// </summary>
    internal class ExportItem
    {
        internal const string JsonEntry = "items.json";

        public ItemEntity Item { get; set; }
        public List<PictureEntity> Pictures { get; set; } = new();
        public List<AttachmentEntity> Attachments { get; set; } = new();

        internal static string PictureEntry(int itemId, string path) => "Pictures/" + itemId + "/" + Path.GetFileName(path);

        internal static string AttachmentEntry(int itemId, string path) => "Attachments/" + itemId + "/" + Path.GetFileName(path);
    }
}
