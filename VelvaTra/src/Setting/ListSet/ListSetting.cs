/*
 * Lets the user pick a list in a combo box, shows that list's values in a read-only grid, and
 * adds, edits or deletes them. Choosing a list stores it in _selectedList and loads its values.
 * Focusing a grid row stores that row's entity in _selectedValue, which the delete and
 * double-click handlers need. Each change, made through ListItemForm or a direct delete, is
 * followed by LoadListValues, so the grid is queried again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VelvaTra.Data;
using VelvaTra.Data.Entity;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors;
using System.Linq;

namespace VelvaTra.Setting.ListSet
{
    internal partial class ListSetting : BaseSettingControl
    {
        /// <summary>
        /// Set by the combo selection handler; LoadListValues and the edit dialog read its list Id,
        /// so a list must be chosen before either runs.
        /// </summary>
        ComboListItem _selectedList { get; set; }
        ListFieldValueEntity _selectedValue { get; set; }
        internal ListSetting()
        {
            InitializeComponent();

            LoadListList();
        }

        private void LoadListList()
        {
            using AppDBContext db= new AppDBContext();
            comboListList.Properties.Items.Clear();
            var items = db.ListFields.ToList();
            // Rows that share a FldName collapse into one combo entry, keeping the first. Three
            // rows named Color give one entry, carrying the Id of the first of them loaded.
            var list= items.GroupBy(li => li.FldName).Select(g => g.First()).ToList();
            list.ForEach(li => { comboListList.Properties.Items.Add(new ComboListItem() {ListEntity =li});});
        }
        /// <summary>
        /// Nová hodnota seznamu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItem_New_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            //bez seznamu kam by se přiřadilo nelze nic dělat
            if (comboListList.SelectedItem == null) return;
            ComboListItem cb =(ComboListItem)comboListList.SelectedItem;
            // Id 0 tells the dialog to create a new value in the chosen list.
            using (ListItemForm frc = new ListItemForm(0, cb.ListEntity.Id))
            {
                frc.ShowDialog(this);
                // The grid reloads whether the dialog was confirmed or closed.
                LoadListValues();
            }
        }

        /// <summary>
        /// Odstranění hodnoty seznamu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItem3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            //bez vybrané hodnoty nelze nic odstranit
            if (_selectedValue == null) return;
            if (XtraMessageBox.Show(this, $"Opravdu odstranit hodnotu {_selectedValue.Value}?", "VelvaTra", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            using (AppDBContext db = new AppDBContext())
            {
                // The entity came from the grid's earlier query, not from this context; Remove
                // starts tracking it as deleted, so SaveChanges removes the row.
                db.ListFieldValues.Remove(_selectedValue);
                db.SaveChanges();
            }
            // Cleared so that another delete click does nothing until a row is focused again.
            _selectedValue = null;
            LoadListValues();
        }

        private void comboListList_SelectedIndexChanged(object sender, EventArgs e)
        {
            
            if (comboListList.SelectedItem == null) {
                _selectedList= null;
                return;
            }
            _selectedList = (ComboListItem)comboListList.SelectedItem;
            LoadListValues();
        }

        private void LoadListValues()
        {
            gridControl1.DataSource = null;
            using (AppDBContext db = new AppDBContext())
            {
                List<ListFieldValueEntity?> li = db.ListFieldValues.Where(li=>li.ListId== _selectedList.ListEntity.Id).ToList();
                gridControl1.DataSource = li;
            }
        }
        /// <summary>
        /// Focus na hodnotu v seznamu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvListList_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            //kontrola zda se jedná o datový řádek
            if (!gvListList.IsDataRow(e.FocusedRowHandle))
            {
                // Non-data rows, such as the auto-filter row this grid shows, clear the selection,
                // so delete and double-click do nothing there.
                _selectedValue = null;
                return;
            }
            _selectedValue = (ListFieldValueEntity)gvListList.GetRow(e.FocusedRowHandle);
        }
        /// <summary>
        /// Dvojklik na hodnotu v seznamu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvListList_DoubleClick(object sender, EventArgs e)
        {
            //kontrola zda se jedná o datový řádek
            if (_selectedValue == null) return;
            // The dialog gets the value's Id, so it edits that row instead of creating a new one.
            using (ListItemForm frc = new ListItemForm(_selectedValue.Id, _selectedList.ListEntity.Id))
            {
                frc.ShowDialog(this);
                LoadListValues();
            }
        }
    }
}
