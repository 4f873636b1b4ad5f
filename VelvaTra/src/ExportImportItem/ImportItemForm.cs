using System.IO.Compression;
using System.Text.Json;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using VelvaTra.Data;
using VelvaTra.Data.Entity;

namespace VelvaTra.ExportImportItem
{
    /// <summary>
    /// Adds the items of an export zip as new items of the chosen category, with their pictures and
    /// attachments copied into the new items' folders.
    /// </summary>
    public class ImportItemForm : BaseForm
    {
        private readonly TextEdit teFile;
        private readonly SimpleButton btFile;
        private readonly ImageComboBoxEdit cbCategory;
        private readonly SimpleButton btImport;

        public ImportItemForm() : base("ImportItemForm", "Import položek")
        {
            ClientSize = new Size(500, 120);
            Controls.Add(new LabelControl { Text = "Soubor:", Location = new Point(10, 14) });
            teFile = new TextEdit { Name = "teFile", ReadOnly = true, Location = new Point(90, 10), Width = 300, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
            btFile = new SimpleButton { Name = "btFile", Text = "Vybrat...", Location = new Point(400, 8), Size = new Size(90, 25), Anchor = AnchorStyles.Top | AnchorStyles.Right };
            btFile.Click += btFile_Click;
            Controls.Add(new LabelControl { Text = "Kategorie:", Location = new Point(10, 48) });
            cbCategory = new ImageComboBoxEdit { Name = "cbCategory", Location = new Point(90, 44), Width = 300, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
            btImport = new SimpleButton { Name = "btImport", Text = "Importovat", Location = new Point(400, 82), Size = new Size(90, 28), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            btImport.Click += btImport_Click;
            Controls.Add(teFile);
            Controls.Add(btFile);
            Controls.Add(cbCategory);
            Controls.Add(btImport);

            using AppDBContext context = new();
            foreach (CategoryEntity category in context.Category.OrderBy(c => c.Name).ToList())
            {
                cbCategory.Properties.Items.Add(new ImageComboBoxItem(category.Name, category.Id));
            }
        }

        private void btFile_Click(object sender, EventArgs e)
        {
            using OpenFileDialog dialog = new() { Filter = "Export položek (*.zip)|*.zip" };
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                teFile.Text = dialog.FileName;
            }
        }

        private void btImport_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(teFile.Text) || cbCategory.EditValue is not int categoryId)
            {
                XtraMessageBox.Show(this, "Vyberte soubor a kategorii.", "VelvaTra", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            int count = Import(teFile.Text, categoryId);
            if (count < 0)
            {
                XtraMessageBox.Show(this, "Soubor není exportem položek VelvaTra.", "VelvaTra", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            XtraMessageBox.Show(this, "Importováno položek: " + count, "VelvaTra", MessageBoxButtons.OK, MessageBoxIcon.Information);
            Close();
        }

        /// <summary>
        /// Adds the export's items to the category; returns their number, or -1 when the file is not
        /// an export (then nothing is stored).
        /// </summary>
        internal int Import(string fileName, int categoryId)
        {
            using ZipArchive zip = OpenExport(fileName, out List<ExportItem> export);
            if (zip == null)
            {
                return -1;
            }
            using AppDBContext context = new();
            foreach (ExportItem exportItem in export)
            {
                ItemEntity item = exportItem.Item;
                int oldId = item.Id;
                string oldMainImagePath = item.MainImagePath;
                item.Id = 0;
                item.CategoryId = categoryId;
                item.CreateDate = DateTime.Now;
                // States belong to the other installation, and the main picture is set below from
                // the pictures that come along.
                item.StateId = null;
                item.MainImagePath = null;
                context.Items.Add(item);
                context.SaveChanges();

                foreach (PictureEntity picture in exportItem.Pictures)
                {
                    string path = CopyFile(zip, ExportItem.PictureEntry(oldId, picture.ImagePath), Core.Instance.PicturePath, item.Id);
                    if (picture.ImagePath == oldMainImagePath)
                    {
                        item.MainImagePath = path;
                    }
                    picture.Id = 0;
                    picture.ItemId = item.Id;
                    picture.ImagePath = path;
                    picture.CreateDate = DateTime.Now;
                    context.Pictures.Add(picture);
                }
                foreach (AttachmentEntity attachment in exportItem.Attachments)
                {
                    attachment.AttachmentPath = CopyFile(zip, ExportItem.AttachmentEntry(oldId, attachment.AttachmentPath), Core.Instance.AttachmentPath, item.Id);
                    attachment.Id = 0;
                    attachment.ItemId = item.Id;
                    attachment.CreateDate = DateTime.Now;
                    context.Attachments.Add(attachment);
                }
                context.SaveChanges();
            }
            return export.Count;
        }

        /// <summary>Opens the zip and reads its items; null when the file is no export or lacks a listed file.</summary>
        private static ZipArchive OpenExport(string fileName, out List<ExportItem> export)
        {
            export = null;
            FileStream file = File.OpenRead(fileName);
            ZipArchive zip = null;
            try
            {
                zip = new ZipArchive(file, ZipArchiveMode.Read);
                ZipArchiveEntry entry = zip.GetEntry(ExportItem.JsonEntry);
                if (entry != null)
                {
                    using Stream json = entry.Open();
                    export = JsonSerializer.Deserialize<List<ExportItem>>(json);
                }
            }
            catch (Exception ex) when (ex is InvalidDataException || ex is JsonException)
            {
                export = null;
            }
            if (export == null || export.Any(i => i.Item == null
                || i.Pictures.Any(p => zip.GetEntry(ExportItem.PictureEntry(i.Item.Id, p.ImagePath)) == null)
                || i.Attachments.Any(a => zip.GetEntry(ExportItem.AttachmentEntry(i.Item.Id, a.AttachmentPath)) == null)))
            {
                zip?.Dispose();
                file.Dispose();
                return null;
            }
            return zip;
        }

        /// <summary>Extracts the entry into the item's folder under root; returns the path relative to root.</summary>
        private static string CopyFile(ZipArchive zip, string entryName, string root, int itemId)
        {
            ZipArchiveEntry entry = zip.GetEntry(entryName);
            string path = Path.Combine(itemId.ToString(), entry.Name);
            Directory.CreateDirectory(Path.Combine(root, itemId.ToString()));
            using Stream source = entry.Open();
            using FileStream target = File.Create(Path.Combine(root, path));
            source.CopyTo(target);
            return path;
        }
    }
}
