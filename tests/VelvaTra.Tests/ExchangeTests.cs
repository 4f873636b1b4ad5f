/*
 * Tests exporting items to a zip and importing them into another database. AddItem stores a
 * category, an item, a picture and an attachment, and writes the files into the item's folders.
 * ShowExport opens ExportItemForm for that item. The export test checks the zip entries and its
 * items.json. The import test restarts on a second database, first offers a file that is not an
 * export, then the real one, and checks the new ids, the rewritten paths and the copied file
 * contents.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text.Json;
using DevExpress.XtraEditors;
using VelvaTra.Components;
using VelvaTra.Data;
using VelvaTra.Data.Entity;
using VelvaTra.ExportImportItem;
using Xunit;

namespace VelvaTra.Tests
{
    public class ExchangeTests
    {
        /// <summary>
        /// Shared path: the import test reads the file that its own export has just written.
        /// </summary>
        private static readonly string ExportFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "export.zip");

        /// <summary>Stores an item of a new category with one picture and one attachment, files included.</summary>
        private static ItemEntity AddItem()
        {
            using AppDBContext db = new();
            CategoryEntity category = new() { Name = "Mince", CreateDate = DateTime.Now };
            db.Category.Add(category);
            // The category is saved first, so category.Id exists for the item.
            db.SaveChanges();
            // A fixed past CreateDate lets the import test show that imported items get the
            // current date instead.
            ItemEntity item = new() { Name = "Tolar", CategoryId = category.Id, Count = 2, CreateDate = new DateTime(2020, 1, 1) };
            db.Items.Add(item);
            // The item must be saved before its picture and attachment paths can name its id.
            db.SaveChanges();
            // Paths are relative, item id then file name. The item is still tracked, so the final
            // SaveChanges also stores this MainImagePath.
            item.MainImagePath = Path.Combine(item.Id.ToString(), "tolar.png");
            string attachment = Path.Combine(item.Id.ToString(), "doklad.txt");
            Directory.CreateDirectory(Path.Combine(Core.Instance.PicturePath, item.Id.ToString()));
            Directory.CreateDirectory(Path.Combine(Core.Instance.AttachmentPath, item.Id.ToString()));
            // The file texts let the import test prove that the contents were copied, not just the
            // paths.
            File.WriteAllText(Path.Combine(Core.Instance.PicturePath, item.MainImagePath), "obrázek");
            File.WriteAllText(Path.Combine(Core.Instance.AttachmentPath, attachment), "doklad");
            db.Pictures.Add(new PictureEntity { ItemId = item.Id, ImagePath = item.MainImagePath, Default = true, ReportPrint = true, CreateDate = DateTime.Now });
            db.Attachments.Add(new AttachmentEntity { ItemId = item.Id, AttachmentPath = attachment, Name = "Doklad", CreateDate = DateTime.Now });
            db.SaveChanges();
            return item;
        }

        private static ExportItemForm ShowExport(ItemEntity item)
        {
            ExportItemForm form = new();
            form.Initialize(new List<ItemEntity> { item });
            form.Show();
            return form;
        }

        [Fact]
        public void ExportWritesTheItemsAndTheTickedFiles()
        {
            TestApp.Start();
            ItemEntity item = AddItem();
            using ExportItemForm form = ShowExport(item);
            Assert.Single(TestApp.Find<ComponentGridControl>(form, "gcItems").Rows);
            // With attachments unticked, only the picture file goes into the zip, and the item's
            // Attachments array stays empty.
            TestApp.Find<CheckEdit>(form, "ceAttachments").Checked = false;

            form.Export(ExportFile);

            using ZipArchive zip = new(File.OpenRead(ExportFile), ZipArchiveMode.Read);
            // The ordinal sort puts "Pictures/" before "items.json" because upper-case P sorts
            // before lower-case i. The 1 is the item id on the fresh database.
            Assert.Equal(new[] { "Pictures/1/tolar.png", "items.json" }, zip.Entries.Select(e => e.FullName).OrderBy(n => n, StringComparer.Ordinal));
            using JsonDocument json = JsonDocument.Parse(zip.GetEntry("items.json").Open());
            JsonElement exported = json.RootElement.EnumerateArray().Single();
            Assert.Equal("Tolar", exported.GetProperty("Item").GetProperty("Name").GetString());
            Assert.Equal(1, exported.GetProperty("Pictures").GetArrayLength());
            Assert.Equal(0, exported.GetProperty("Attachments").GetArrayLength());
        }

        [Fact]
        public void ImportAddsTheExportedItemsToAnotherDatabaseAndRefusesOtherFiles()
        {
            TestApp.Start();
            ItemEntity item = AddItem();
            using (ExportItemForm export = ShowExport(item))
            {
                export.Export(ExportFile);
            }
            // A second Start gives the import its own database, separate from the one the export
            // read.
            TestApp.Start();
            CategoryEntity category = new() { Name = "Sbírka", CreateDate = DateTime.Now };
            using (AppDBContext db = new())
            {
                db.Category.Add(category);
                // This item takes the first free id, so the imported Tolar cannot keep the id it
                // was exported with.
                db.Items.Add(new ItemEntity { Name = "Stávající", CategoryId = 1, CreateDate = DateTime.Now });
                db.SaveChanges();
            }
            string otherFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "other.zip");
            // Text under a .zip name is refused without storing anything, which the count of 1
            // below confirms.
            File.WriteAllText(otherFile, "není export");
            using ImportItemForm form = new();
            form.Show();
            // The category chosen here, not the exported one, becomes the imported item's
            // category.
            TestApp.Find<ImageComboBoxEdit>(form, "cbCategory").EditValue = category.Id;
            TestApp.Find<TextEdit>(form, "teFile").Text = otherFile;

            TestApp.Click(form, "btImport");
            Assert.Equal("Soubor není exportem položek VelvaTra.", TestApp.Messages.Single());
            using (AppDBContext db = new())
            {
                Assert.Equal(1, db.Items.Count());
            }

            TestApp.Find<TextEdit>(form, "teFile").Text = ExportFile;
            TestApp.Click(form, "btImport");

            Assert.Equal("Importováno položek: 1", TestApp.Messages.Last());
            using AppDBContext context = new();
            ItemEntity imported = context.Items.Single(i => i.Name == "Tolar");
            Assert.NotEqual(item.Id, imported.Id);
            Assert.Equal(category.Id, imported.CategoryId);
            Assert.Equal(DateTime.Today, imported.CreateDate.Date);
            Assert.Equal(2, imported.Count);
            PictureEntity picture = context.Pictures.Single();
            // The picture path is rebuilt around the new id. Reading back the text AddItem wrote
            // shows that the file was copied there.
            Assert.Equal(Path.Combine(imported.Id.ToString(), "tolar.png"), picture.ImagePath);
            Assert.Equal(picture.ImagePath, imported.MainImagePath);
            Assert.Equal(imported.Id, picture.ItemId);
            Assert.Equal("obrázek", File.ReadAllText(Path.Combine(Core.Instance.PicturePath, picture.ImagePath)));
            AttachmentEntity attachment = context.Attachments.Single();
            Assert.Equal("Doklad", attachment.Name);
            Assert.Equal(imported.Id, attachment.ItemId);
            Assert.Equal("doklad", File.ReadAllText(Path.Combine(Core.Instance.AttachmentPath, attachment.AttachmentPath)));
        }
    }
}
