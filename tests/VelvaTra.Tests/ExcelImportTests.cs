/*
 * Tests the spreadsheet import form. Each test writes rows with MiniExcel to one shared
 * import.xlsx, hosts ImportMainControl in a shown BaseForm and loads the file. The dictionary keys
 * become the header row, naming a field either by its field name or by its stored caption. The
 * tests then check which field check boxes the header ticks, how an unreadable file is reported,
 * and which rows an import stores or lists as errors.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Microsoft.Extensions.Caching.Memory;
using MiniExcelLibs;
using VelvaTra.Data;
using VelvaTra.Data.Entity;
using VelvaTra.Import;
using Xunit;

namespace VelvaTra.Tests
{
    public class ExcelImportTests
    {
        /// <summary>
        /// Every test reuses and overwrites this one path, so no test may depend on another's
        /// sheet.
        /// </summary>
        private static readonly string SheetFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "import.xlsx");

        /// <summary>Shows the ImportForm as MainForm does, with the sheet chosen.</summary>
        private static BaseForm ShowImport(List<Dictionary<string, object>> rows)
        {
            // overwriteFile is needed because the file remains from the previous test.
            MiniExcel.SaveAs(SheetFile, rows, overwriteFile: true);
            BaseForm form = new("ImportForm", "Import");
            ImportMainControl control = new() { Parent = form, Dock = DockStyle.Fill };
            form.Show();
            control.LoadFile(SheetFile);
            return form;
        }

        [Fact]
        public void ChoosingASheetTicksTheFieldsItsFirstRowNames()
        {
            TestApp.Start();
            // The cached caption for Item|Number lets the header "Inventární číslo" match the
            // Number field, and ceNumber then shows that caption as its text.
            Core.Instance.LabelCache.Set("Item|Number", new LabelEntity { Text = "Inventární číslo" });

            using BaseForm form = ShowImport(new() { new() { ["Name"] = "Tolar", ["Inventární číslo"] = "A1", ["Neznámé"] = "x" } });

            Assert.True(TestApp.Find<CheckEdit>(form, "ceName").Checked);
            CheckEdit number = TestApp.Find<CheckEdit>(form, "ceNumber");
            Assert.True(number.Checked);
            Assert.Equal("Inventární číslo", number.Text);
            // Description is absent from the sheet, and Neznámé matches no field, so it ticks
            // nothing.
            Assert.False(TestApp.Find<CheckEdit>(form, "ceDescription").Checked);
        }

        [Fact]
        public void AnUnreadableFileIsReportedAndTheLoadedSheetStays()
        {
            TestApp.Start();
            using BaseForm form = ShowImport(new() { new() { ["Name"] = "Tolar" } });
            string textFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "text.xlsx");
            // The file holds plain text under an .xlsx name, so reading it as a sheet fails.
            File.WriteAllText(textFile, "Name;Count");

            form.Controls.OfType<ImportMainControl>().Single().LoadFile(textFile);

            Assert.StartsWith("Soubor nelze načíst.", TestApp.Messages.Single());
            // The failed load leaves the path and the ticks of the earlier sheet in place.
            Assert.Equal(SheetFile, TestApp.Find<TextBox>(form, "teFile").Text);
            Assert.True(TestApp.Find<CheckEdit>(form, "ceName").Checked);
        }

        [Fact]
        public void ImportStoresTheGoodRowsAndListsTheBadOnes()
        {
            TestApp.Start();
            CategoryEntity category = new() { Name = "Mince", CreateDate = DateTime.Now };
            using (AppDBContext db = new())
            {
                db.Category.Add(category);
                db.SaveChanges();
            }
            using BaseForm form = ShowImport(new()
            {
                new() { ["Name"] = "Tolar", ["CategoryId"] = category.Id, ["Count"] = 2, ["Description"] = "stříbro" },
                new() { ["Name"] = "Groš", ["CategoryId"] = 999, ["Count"] = 1, ["Description"] = null },
                new() { ["Name"] = "Dukát", ["CategoryId"] = category.Id, ["Count"] = "hodně", ["Description"] = null },
                new() { ["Name"] = "Krejcar", ["CategoryId"] = category.Id, ["Count"] = 3, ["Description"] = null },
            });
            // Unticking Description leaves that field out of the import, so Tolar's value stříbro
            // is not stored.
            TestApp.Find<CheckEdit>(form, "ceDescription").Checked = false;
            string errors = null;
            // This is registered before btImport, which shows the error list in a modal form.
            TestApp.OnModal(error =>
            {
                errors = TestApp.Find<MemoEdit>(error, "memoEdit1").Text;
                error.Close();
            });

            TestApp.Click(form, "btImport");

            // Row numbers count the header as row 1. Groš, the second data row, is row 3 with an
            // unknown category; Dukát is row 4 with a Count that cannot be converted.
            Assert.Equal(new[] { "Řádek 3: kategorie 999 neexistuje.", "Řádek 4: Count: hodnotu \"hodně\" nelze převést." }, errors.Split(new[] { Environment.NewLine }, StringSplitOptions.None));
            // Only Tolar and Krejcar pass, so two items are stored and the bad rows store nothing.
            Assert.Equal("Uloženo položek: 2", TestApp.Messages.Single());
            using AppDBContext context = new();
            List<ItemEntity> items = context.Items.OrderBy(i => i.Id).ToList();
            Assert.Equal(new[] { "Tolar", "Krejcar" }, items.Select(i => i.Name));
            Assert.Equal(2, items[0].Count);
            Assert.Equal(category.Id, items[0].CategoryId);
            Assert.Null(items[0].Description);
        }
    }
}
