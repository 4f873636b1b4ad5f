/*
 * Shows events in the upper grid and, below it, the items of the focused event with their counts.
 * The focus handler keeps the focused event in _selectedEvent and reloads the lower grid. Every
 * action opens its own short-lived database context and then reloads a grid, with LoadEvents
 * focusing the event just saved. Item rows show the item's name through a custom display handler,
 * and a changed count is written to the database as soon as the cell changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using VelvaTra.Components;
using VelvaTra.Data;
using VelvaTra.Data.Entity;

namespace VelvaTra.Event
{
    /// <summary>
    /// Pohyby: nahoře seznam pohybů, dole položky zaměřeného pohybu s počtem kusů.
    /// </summary>
    public class EventsMainControl : BaseControl
    {
        private EventEntity _selectedEvent;
        private ComponentGridControl gridEvents;
        private ComponentGridView gvEvents;
        private ComponentGridControl gridItems;
        private ComponentGridView gvItems;
        private RepositoryItemTextEdit repositoryItemTextItem;

        public EventsMainControl()
        {
            GroupControl groupItems = new GroupControl { Name = "groupItems", Text = "Položky pohybu", Dock = DockStyle.Fill };
            GroupControl groupEvents = new GroupControl { Name = "groupEvents", Text = "Pohyby", Dock = DockStyle.Top, Height = 280 };
            // The Fill group is added before the Top group, so the Top one takes its height first
            // and the Fill one gets the rest; the same order holds for each grid and its button
            // panel.
            Controls.Add(groupItems);
            Controls.Add(groupEvents);

            gvEvents = new ComponentGridView { Name = "gvEvents" };
            gridEvents = new ComponentGridControl { Name = "gridEvents", Dock = DockStyle.Fill, Editable = false, MainView = gvEvents };
            gvEvents.FocusedRowChanged += gvEvents_FocusedRowChanged;
            groupEvents.Controls.Add(gridEvents);
            groupEvents.Controls.Add(ButtonPanel(
                Button("btNew", "Nový", btNew_Click),
                Button("btEdit", "Upravit", btEdit_Click),
                Button("btDelete", "Smazat", btDelete_Click)));

            gvItems = new ComponentGridView { Name = "gvItems" };
            // The grid is editable, but only the Count column can change: ItemId is made read-only
            // and the other columns are hidden.
            gridItems = new ComponentGridControl { Name = "gridItems", Dock = DockStyle.Fill, Editable = true, MainView = gvItems };
            repositoryItemTextItem = new RepositoryItemTextEdit { Name = "repositoryItemTextItem" };
            repositoryItemTextItem.CustomDisplayText += RepositoryItemTextItem_CustomDisplayText;
            gvItems.CellValueChanged += gvItems_CellValueChanged;
            groupItems.Controls.Add(gridItems);
            groupItems.Controls.Add(ButtonPanel(
                Button("btAddItem", "Přidat položky", btAddItem_Click),
                Button("btRemoveItem", "Odebrat položku", btRemoveItem_Click)));

            // This runs before the column set-up below, which needs the columns that binding both
            // grids creates. With no event selected, the items grid is bound to an empty list of
            // EventItemsEntity, which still gives it its columns.
            LoadEvents(0);

            gvEvents.Columns["Id"].Visible = false;
            gvEvents.Columns["CreateDate"].Visible = false;
            gvEvents.Columns["From"].Caption = "Od";
            gvEvents.Columns["To"].Caption = "Do";
            gvEvents.Columns["Event"].Caption = "Událost";
            gvEvents.Columns["Name"].Caption = "Název";
            gvEvents.Columns["Description"].Caption = "Popis";
            gvEvents.Columns["Info1"].Caption = "Info 1";
            gvEvents.Columns["Info2"].Caption = "Info 2";

            gvItems.Columns["Id"].Visible = false;
            gvItems.Columns["CreateDate"].Visible = false;
            gvItems.Columns["EventId"].Visible = false;
            gvItems.Columns["ItemId"].Caption = "Položka";
            gvItems.Columns["ItemId"].Width = 300;
            gvItems.Columns["ItemId"].OptionsColumn.AllowEdit = false;
            // The column keeps the item id as its value; only its text is replaced by
            // RepositoryItemTextItem_CustomDisplayText.
            gvItems.Columns["ItemId"].ColumnEdit = repositoryItemTextItem;
            gvItems.Columns["Count"].Caption = "Počet";
        }

        private static SimpleButton Button(string name, string text, EventHandler click)
        {
            SimpleButton button = new SimpleButton { Name = name, Text = text, Width = 110, Height = 26 };
            button.Click += click;
            return button;
        }

        private static PanelControl ButtonPanel(params SimpleButton[] buttons)
        {
            PanelControl panel = new PanelControl { Dock = DockStyle.Top, Height = 34 };
            for (int i = 0; i < buttons.Length; i++)
            {
                // Buttons 110 wide are spaced 116 apart, so they start at x 4, 120 and 236.
                buttons[i].Location = new Point(4 + i * 116, 4);
                panel.Controls.Add(buttons[i]);
            }
            return panel;
        }

        /// <summary>Načte pohyby a zaměří pohyb focusId (0 = žádný).</summary>
        private void LoadEvents(int focusId)
        {
            using (AppDBContext context = new())
            {
                gridEvents.DataSource = context.Events.ToList();
            }
            // _selectedEvent is cleared here. Focusing the row with focusId goes through
            // gvEvents_FocusedRowChanged, which sets _selectedEvent and loads that event's items.
            // If no row took the selection, as with focusId 0 or an id no longer stored, the items
            // grid is emptied below.
            _selectedEvent = null;
            for (int i = 0; i < gvEvents.RowCount; i++)
            {
                if (((EventEntity)gvEvents.GetRow(i)).Id == focusId)
                {
                    gvEvents.FocusedRowHandle = i;
                }
            }
            if (_selectedEvent == null)
            {
                LoadEventItems();
            }
        }

        private void LoadEventItems()
        {
            using AppDBContext context = new();
            // With no event selected, the grid still gets an empty list, so the rows of the
            // previous event disappear.
            gridItems.DataSource = _selectedEvent == null
                ? new List<EventItemsEntity>()
                : context.EventsItems.Where(ei => ei.EventId == _selectedEvent.Id).ToList();
        }

        private void gvEvents_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Handles that are not data rows, such as an empty grid's, leave nothing selected.
            _selectedEvent = gvEvents.IsDataRow(e.FocusedRowHandle) ? (EventEntity)gvEvents.GetRow(e.FocusedRowHandle) : null;
            LoadEventItems();
        }

        //název položky místo jejího id
        private void RepositoryItemTextItem_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            // A query runs for every display call; an id with no stored item shows empty text.
            if (e.Value is int itemId)
            {
                using AppDBContext context = new();
                e.DisplayText = context.Items.FirstOrDefault(i => i.Id == itemId)?.Name;
            }
        }

        private void btNew_Click(object sender, EventArgs e)
        {
            using EventForm form = new EventForm(0);
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                // Reloads with the saved event focused, which also shows its items.
                LoadEvents(form.EventId);
            }
        }

        private void btEdit_Click(object sender, EventArgs e)
        {
            if (_selectedEvent == null)
            {
                XtraMessageBox.Show(this, "Není vybrán žádný pohyb k editaci.", "VelvaTra", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            using EventForm form = new EventForm(_selectedEvent.Id);
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                LoadEvents(form.EventId);
            }
        }

        private void btDelete_Click(object sender, EventArgs e)
        {
            if (_selectedEvent == null)
            {
                XtraMessageBox.Show(this, "Není vybrán žádný pohyb k odstranění.", "VelvaTra", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (XtraMessageBox.Show(this, $"Opravdu odstranit pohyb {_selectedEvent.Name} i s jeho položkami?", "VelvaTra", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            using (AppDBContext context = new())
            {
                // The event's item rows are removed together with the event in one SaveChanges, so
                // no item row is left pointing at a deleted event.
                context.EventsItems.RemoveRange(context.EventsItems.Where(ei => ei.EventId == _selectedEvent.Id));
                context.Events.Remove(context.Events.First(ev => ev.Id == _selectedEvent.Id));
                context.SaveChanges();
            }
            LoadEvents(0);
        }

        private void btAddItem_Click(object sender, EventArgs e)
        {
            if (_selectedEvent == null)
            {
                XtraMessageBox.Show(this, "Vyberte pohyb, do kterého chcete přidat položky.", "VelvaTra", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            using ItemSelectForm form = new ItemSelectForm();
            // Initialize is called before the dialog is shown; if the dialog ends without
            // ItemsSet, nothing is added.
            form.Initialize();
            form.ShowDialog(this);
            if (!form.ItemsSet)
            {
                return;
            }
            using (AppDBContext context = new())
            {
                foreach (ItemEntity item in form.SelectedItems)
                {
                    // Each selected item gets its own new row with a count of 1, also when the
                    // item is already in the event.
                    context.EventsItems.Add(new EventItemsEntity { EventId = _selectedEvent.Id, ItemId = item.Id, Count = 1, CreateDate = DateTime.Now });
                }
                context.SaveChanges();
            }
            LoadEventItems();
        }

        private void btRemoveItem_Click(object sender, EventArgs e)
        {
            // GetFocusedRow gives null when the grid has no focused row, as for an event without
            // items.
            EventItemsEntity eventItem = (EventItemsEntity)gvItems.GetFocusedRow();
            if (eventItem == null)
            {
                XtraMessageBox.Show(this, "Není vybrána žádná položka k odebrání.", "VelvaTra", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            using (AppDBContext context = new())
            {
                // No context tracks the grid's row object; Remove attaches it and deletes the row
                // by its key.
                context.EventsItems.Remove(eventItem);
                context.SaveChanges();
            }
            LoadEventItems();
        }

        //změněný počet se hned uloží
        private void gvItems_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            using AppDBContext context = new();
            // Update attaches the edited row object from the grid and marks all its columns
            // modified, so the whole row is written, not just Count.
            context.EventsItems.Update((EventItemsEntity)gvItems.GetRow(e.RowHandle));
            context.SaveChanges();
        }
    }
}
