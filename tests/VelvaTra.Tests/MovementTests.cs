/*
 * Exercises the Pohyby window: events are added, edited and deleted through its dialogs, and the
 * items tied to an event are added, counted and removed. ShowMovements hosts EventsMainControl in
 * a shown BaseForm, the way the main window opens it. Each test registers TestApp.OnModal handlers
 * for the dialogs before clicking the button that opens them. Results are then checked straight in
 * the database and in the messages recorded by TestApp.Messages.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using VelvaTra.Components;
using VelvaTra.Data;
using VelvaTra.Data.Entity;
using VelvaTra.Event;
using Xunit;

namespace VelvaTra.Tests
{
    public class MovementTests
    {
        /// <summary>The Pohyby window as MainForm opens it, shown.</summary>
        private static EventsMainControl ShowMovements(out BaseForm form)
        {
            form = new BaseForm("Pohyby", "Pohyby") { EnableLayout = false, Size = new System.Drawing.Size(800, 600) };
            // Setting Parent places the control in the form before it is shown.
            EventsMainControl control = new() { Parent = form, Dock = DockStyle.Fill };
            form.Show();
            return control;
        }

        /// <summary>
        /// Returns the grid's MainView as a GridView, so tests can focus and select rows by handle.
        /// </summary>
        private static GridView View(Control parent, string gridName) => (GridView)TestApp.Find<ComponentGridControl>(parent, gridName).MainView;

        [Fact]
        public void EventsAreAddedEditedAndDeletedWithTheirItems()
        {
            TestApp.Start();
            EventsMainControl control = ShowMovements(out BaseForm form);
            using (form)
            {
                TestApp.OnModal(f =>
                {
                    // The first OK, with the name still empty, is refused with a message, and the
                    // queued OK closes it. The fields are filled and saved after that.
                    TestApp.Press("OK");
                    TestApp.Click(f, "btOK");
                    TestApp.Find<TextBox>(f, "teName").Text = "Výstava";
                    TestApp.Find<TextBox>(f, "teEvent").Text = "Zápůjčka";
                    // Checking the picker stores a start date, later asserted as today, while the
                    // end date stays null.
                    TestApp.Find<DateTimePicker>(f, "deFrom").Checked = true;
                    TestApp.Click(f, "btOK");
                });
                TestApp.Click(control, "btNew");
                TestApp.OnModal(f =>
                {
                    // The edit dialog opens with the saved name and saves the added Info2.
                    Assert.Equal("Výstava", TestApp.Find<TextBox>(f, "teName").Text);
                    TestApp.Find<TextBox>(f, "teInfo2").Text = "Brno";
                    TestApp.Click(f, "btOK");
                });
                TestApp.Click(control, "btEdit");

                using (AppDBContext db = new())
                {
                    EventEntity ev = db.Events.Single();
                    Assert.Equal(new[] { "Výstava", "Zápůjčka", "Brno" }, new[] { ev.Name, ev.Event, ev.Info2 });
                    Assert.Equal(DateTime.Today, ev.From);
                    Assert.Null(ev.To);
                    // An item is linked directly, so Delete must remove it together with the
                    // event.
                    db.EventsItems.Add(new EventItemsEntity { EventId = ev.Id, ItemId = 1, Count = 2, CreateDate = DateTime.Now });
                    db.SaveChanges();
                }
                // Yes answers the delete question quoted in the messages below.
                TestApp.Press("Yes");
                TestApp.Click(control, "btDelete");
            }

            // The empty-name warning comes first, then the delete question.
            Assert.Equal(new[] { "Vyplňte název pohybu.", "Opravdu odstranit pohyb Výstava i s jeho položkami?" }, TestApp.Messages);
            using AppDBContext check = new();
            Assert.Empty(check.Events);
            Assert.Empty(check.EventsItems);
        }

        [Fact]
        public void ItemsAreAddedCountedAndRemoved()
        {
            TestApp.Start();
            int eventId;
            string kept;
            using (AppDBContext db = new())
            {
                // Both items and the event are saved in one call, and the event's id is read only
                // after SaveChanges has assigned it.
                db.Items.AddRange(new ItemEntity { Name = "Dukát", CategoryId = 1, CreateDate = DateTime.Now }, new ItemEntity { Name = "Tolar", CategoryId = 1, CreateDate = DateTime.Now });
                EventEntity ev = new() { Name = "Výstava", CreateDate = DateTime.Now };
                db.Events.Add(ev);
                db.SaveChanges();
                eventId = ev.Id;
            }
            EventsMainControl control = ShowMovements(out BaseForm form);
            using (form)
            {
                // Focusing the only event row tells the add button which event the items go to.
                View(control, "gridEvents").FocusedRowHandle = 0;
                TestApp.OnModal(f =>
                {
                    // Both items are selected in the picker, and each gets a count of 1.
                    GridView items = View(f, "gridControl1");
                    items.SelectRow(0);
                    items.SelectRow(1);
                    TestApp.Click(f, "btOK");
                });
                TestApp.Click(control, "btAddItem");
                using (AppDBContext db = new())
                {
                    Assert.Equal(new[] { 1, 1 }, db.EventsItems.Select(ei => ei.Count).ToArray());
                }

                ComponentGridControl grid = TestApp.Find<ComponentGridControl>(control, "gridItems");
                // ItemId cells show item names rather than ids, so the names are compared sorted.
                Assert.Equal(new[] { "Dukát", "Tolar" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["ItemId"].Value).OrderBy(n => n).ToArray());
                kept = (string)grid.Rows[0].Cells["ItemId"].Value;
                // The typed 3 is stored as the link's Count.
                grid.Rows[0].Cells["Count"].Value = "3";
                // Row 1 is removed, so the row 0 item, kept, is the one left, with count 3.
                View(control, "gridItems").FocusedRowHandle = 1;
                TestApp.Click(control, "btRemoveItem");
            }

            using AppDBContext check = new();
            EventItemsEntity left = check.EventsItems.Single();
            Assert.Equal(eventId, left.EventId);
            Assert.Equal(kept, check.Items.Single(i => i.Id == left.ItemId).Name);
            Assert.Equal(3, left.Count);
        }
    }
}
