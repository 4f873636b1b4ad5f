/*
 * Checks the report features on a seeded collection: the ribbon gallery of built-in reports and
 * their previews, the print window, and the name dialog that refuses an empty name. The print
 * window lists, previews, designs, stores and deletes reports. ShowMainWithTwoSelectedItems seeds
 * items and pictures and selects two grid rows, which the previews then show. ReadPreview
 * registers a modal handler before running the action that opens a preview, then reads from the
 * preview and closes it, so the test thread is not blocked.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using VelvaTra.Data;
using VelvaTra.Data.Entity;
using VelvaTra.Report;
using Xunit;

namespace VelvaTra.Tests
{
    public class ReportTests
    {
        /// <summary>
        /// A fresh start with the built-in reports, three items (the first with two printed pictures
        /// and one that is not printed) and the main window with the first two items selected.
        /// </summary>
        private static MainForm ShowMainWithTwoSelectedItems()
        {
            TestApp.Start();
            // Run after Start, so the built-in reports it stores go into the fresh database.
            Functions.Update();
            using (AppDBContext db = new())
            {
                db.Category.Add(new CategoryEntity { Name = "Mince", CreateDate = DateTime.Now });
                db.SaveChanges();
                // Single holds because the database is fresh, and this id is the CategoryId of all
                // three items.
                int category = db.Category.Single().Id;
                db.Items.AddRange(
                    new ItemEntity { Name = "Tolar", Number = "T-1", CategoryId = category, Count = 1 },
                    new ItemEntity { Name = "Groš", Number = "G-2", CategoryId = category, Count = 3 },
                    new ItemEntity { Name = "Krejcar", Number = "K-3", CategoryId = category, Count = 2 });
                db.SaveChanges();
                // Tolar is read back for its generated id, which names its picture folder. The
                // MainImagePath change is saved by the SaveChanges after the pictures.
                ItemEntity item = db.Items.Single(i => i.Name == "Tolar");
                int tolar = item.Id;
                item.MainImagePath = Path.Combine(tolar.ToString(), "a.png");
                Directory.CreateDirectory(Path.Combine(Core.Instance.PicturePath, tolar.ToString()));
                // Three 20x10 files are written, but only a.png and b.png are marked ReportPrint
                // below.
                foreach (string file in new[] { "a.png", "b.png", "c.png" })
                {
                    using Bitmap bitmap = new(20, 10);
                    bitmap.Save(Path.Combine(Core.Instance.PicturePath, tolar.ToString(), file));
                }
                db.Pictures.AddRange(
                    new PictureEntity { ItemId = tolar, ImagePath = Path.Combine(tolar.ToString(), "a.png"), ReportPrint = true },
                    new PictureEntity { ItemId = tolar, ImagePath = Path.Combine(tolar.ToString(), "b.png"), ReportPrint = true },
                    new PictureEntity { ItemId = tolar, ImagePath = Path.Combine(tolar.ToString(), "c.png"), ReportPrint = false });
                db.SaveChanges();
            }
            MainForm main = TestApp.OpenMain();
            // With no category focused, LoadData lists all three items, so rows 0 and 1 are Tolar
            // and Groš, as the list preview asserts.
            Core.Instance.BaseDataGridView.LoadData();
            GridControl grid = TestApp.Find<GridControl>(Core.Instance.BaseDataGridView, "gridControl1");
            GridView view = (GridView)grid.MainView;
            // Selection is cleared, so only the two chosen rows are selected.
            grid.ClearSelection();
            view.SelectRow(0);
            view.SelectRow(1);
            return main;
        }

        /// <summary>Reads the modal preview that open shows, then closes it.</summary>
        private static T ReadPreview<T>(Action open, Func<Form, T> read)
        {
            // Stays default(T) if no preview is shown.
            T result = default;
            TestApp.OnModal(preview =>
            {
                result = read(preview);
                preview.Close();
            });
            // Runs after the handler is registered, so the handler meets the modal preview this
            // opens.
            open();
            return result;
        }

        private static IEnumerable<Control> All(Control parent)
            => parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        [Fact]
        public void GalleryPreviewsTheSelectedItemsAsListRowsAndCardBlocks()
        {
            MainForm main = ShowMainWithTwoSelectedItems();
            // A second login must not store the built-in reports again.
            Functions.Update();
            using (AppDBContext db = new())
            {
                // Still 2 after the second Update.
                Assert.Equal(2, db.Reports.Count());
            }
            ToolStrip ribbon = TestApp.Find<ToolStrip>(main, "ribbon");
            ToolStripDropDownButton gallery = (ToolStripDropDownButton)ribbon.Items.Find("ribbonGalleryReports", true).Single();
            gallery.ShowDropDown();
            ToolStripItem[] reports = gallery.DropDownItems.Cast<ToolStripItem>().ToArray();
            Assert.Equal(new[] { "Seznam předmětů", "Karta předmětu" }, reports.Select(r => r.Text).ToArray());

            object[] listed = ReadPreview(reports[0].PerformClick,
                preview => TestApp.Find<DataGridView>(preview, "reportList").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Name"].Value).ToArray());
            Assert.Equal(new[] { "Tolar", "Groš" }, listed);

            // Each reportCard is reduced to the number of its picture boxes that hold an image,
            // together with the texts of its labels.
            var cards = ReadPreview(reports[1].PerformClick, preview => preview.Controls.Find("reportCard", true)
                .Select(card => (Pictures: All(card).OfType<PictureBox>().Count(p => p.Image != null), Labels: All(card).OfType<Label>().Select(l => l.Text).ToArray()))
                .ToArray());
            Assert.Equal(2, cards.Length);
            // The main picture and the two pictures marked ReportPrint.
            Assert.Equal(3, cards[0].Pictures);
            // The second card is Groš, with each field shown as name, colon and value.
            Assert.Contains("Name: Groš", cards[1].Labels);
            main.Dispose();
        }

        [Fact]
        public void PrintListsTheReportsPreviewsOneAndStoresAndDeletesANewOne()
        {
            MainForm main = ShowMainWithTwoSelectedItems();
            int listed = 0, previewRows = 0, listedAfterNew = 0;
            string storedLayout = null;
            // The whole print window is driven in its handler because main.Print shows it modally.
            // The finally closes it even if a step throws, so Print returns and the asserts run.
            TestApp.OnModal(form =>
            {
                try
                {
                    GridView reports = (GridView)TestApp.Find<GridControl>(form, "gridReports").MainView;
                    listed = reports.RowCount;
                    reports.FocusedRowHandle = 0;
                    // The preview of the first report lists the two selected items.
                    previewRows = ReadPreview(() => TestApp.Click(form, "btPreview"), preview => TestApp.Find<DataGridView>(preview, "reportList").Rows.Count);

                    // Two handlers are queued before btNew, the designer first and the name dialog
                    // second, in the order the windows appear.
                    TestApp.OnModal(designer =>
                    {
                        TestApp.Find<TextBox>(designer, "title").Text = "Ceník";
                        TestApp.Find<ComboBox>(designer, "kind").SelectedIndex = 0;
                        CheckedListBox fields = TestApp.Find<CheckedListBox>(designer, "fields");
                        fields.SetItemChecked(fields.Items.IndexOf("Name"), true);
                        fields.SetItemChecked(fields.Items.IndexOf("Price"), true);
                        TestApp.Click(designer, "OK");
                    });
                    TestApp.OnModal(name =>
                    {
                        TestApp.Find<TextBox>(name, "teName").Text = "Ceník";
                        TestApp.Click(name, "btSave");
                    });
                    TestApp.Click(form, "btNew");
                    listedAfterNew = reports.RowCount;
                    using (AppDBContext db = new())
                    {
                        // Layout is stored as bytes and decoded as UTF-8 to look for the chosen
                        // fields.
                        storedLayout = System.Text.Encoding.UTF8.GetString(db.Reports.Single(r => r.Name == "Ceník" && r.Group == "Item").Layout);
                    }

                    // Row 2 is the new report, the third in the list, which is the one the delete
                    // removes.
                    reports.FocusedRowHandle = 2;
                    TestApp.Press("Yes");
                    TestApp.Click(form, "btDelete");
                }
                finally
                {
                    form.Close();
                }
            });
            main.Print();

            Assert.Equal(2, listed);
            Assert.Equal(2, previewRows);
            Assert.Equal(3, listedAfterNew);
            Assert.Contains("<Field>Name</Field>", storedLayout);
            Assert.Contains("<Field>Price</Field>", storedLayout);
            using AppDBContext context = new();
            // Only the built-in reports remain, so the new one was deleted.
            Assert.Equal(new[] { "Karta předmětu", "Seznam předmětů" }, context.Reports.Select(r => r.Name).OrderBy(n => n).ToArray());
            main.Dispose();
        }

        [Fact]
        public void NameFormWarnsOnAnEmptyNameAndStoresNothing()
        {
            TestApp.Start();
            using NameForm form = new() { _xReport = new MINIReport() };
            form.Show();
            TestApp.Click(form, "btSave");

            // Only the warning is recorded, and the form stays visible so a name can still be
            // entered.
            Assert.Equal(new[] { "Pro uložení sestavy je potřeba jí pojmenovat!" }, TestApp.Messages.ToArray());
            Assert.True(form.Visible);
            using AppDBContext context = new();
            Assert.Empty(context.Reports);
        }
    }
}
