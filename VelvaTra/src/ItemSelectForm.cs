/*
 * Dialog for choosing one or more rows from the whole Items table. Initialize loads the list once
 * and adjusts the columns. Display handlers show category names and piece counts, and filtering
 * and sorting follow that shown text. After the form closes, callers read ItemsSet and
 * SelectedItems. The button takes the selected rows, a double-click takes only the last clicked
 * row, and any other close leaves ItemsSet false.
 */
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using Microsoft.Extensions.Caching.Memory;
using VelvaTra.Data;
using VelvaTra.Data.Entity;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;

namespace VelvaTra
{
    public partial class ItemSelectForm : BaseForm
    {
        private bool _itemsSet = false;
        /// <summary>
        /// Categories by Id, filled on first display and kept for the form's lifetime with no
        /// expiry set.
        /// </summary>
        private MemoryCache _categoryCache;

        private ItemEntity _selectedItem;
        private List<ItemEntity> _selectedItems = new();

        public ItemSelectForm()
        {
            InitializeComponent();
            EnableLayout = false;

            _categoryCache = new MemoryCache(new MemoryCacheOptions());
            this.repositoryItemTextCategory.CustomDisplayText += RepositoryItemTextCategory_CustomDisplayText;
            this.repositoryItemTextCount.CustomDisplayText += RepositoryItemTextCount_CustomDisplayText;
        }

        /// <summary>
        /// The column lookups by field name below follow the data source assignment; the context is
        /// disposed when this method ends.
        /// </summary>
        public void Initialize()
        {
            using AppDBContext context = new();
            gridControl1.DataSource = context.Items.ToList();

            // a změníme zobrazení Category na název kategorie
            gvItemSelect.Columns["CategoryId"].ColumnEdit = repositoryItemTextCategory;
            gvItemSelect.Columns["CategoryId"].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            gvItemSelect.Columns["CategoryId"].AppearanceCell.Options.UseTextOptions = true;

            gvItemSelect.Columns["Count"].ColumnEdit = repositoryItemTextCount;
            gvItemSelect.Columns["Count"].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            gvItemSelect.Columns["Count"].AppearanceCell.Options.UseTextOptions = true;

            gvItemSelect.Columns["Id"].Visible = false; // schováme sloupce které nejsou potřeba
            gvItemSelect.Columns["StateId"].Visible = false;
            gvItemSelect.Columns["Description"].Visible = false;
            gvItemSelect.Columns["MainImagePath"].Visible = false;
            gvItemSelect.Columns["ModifyDate"].Visible = false;

            gvItemSelect.Columns["CreateDate"].Caption = "Datum vytvoření";

            // Display-text mode makes the auto filter row and sorting work on category names and
            // "ks" text instead of raw Ids and numbers.
            gvItemSelect.Columns.ForEach(col =>
            {
                col.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
                col.SortMode = DevExpress.XtraGrid.ColumnSortMode.DisplayText;
            });
        }

        private void RepositoryItemTextCount_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            if (e.Value == null || e.Value == DBNull.Value)
            {
                return;
            }
            // A value of 12 shows as "12 ks"; null or DBNull keeps the default text.
            e.DisplayText = $"{e.Value} ks";
        }

        //kategorie
        private void RepositoryItemTextCategory_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            if (e.Value == null || e.Value == DBNull.Value)
            {
                return;
            }
            // Non-int values keep their default text. A cache miss queries the database, and an Id
            // without a category is not cached, so it is looked up again on each display.
            if (e.Value is int)
            {
                int categoryId = Convert.ToInt32(e.Value);
                if (_categoryCache.TryGetValue(categoryId, out CategoryEntity category))
                {
                    e.DisplayText = category.Name;
                    return;
                }
                using AppDBContext context = new();
                var dataCategory = context.Category.FirstOrDefault(cat => cat.Id == categoryId);
                if (dataCategory == null)
                {
                    return;
                }
                _categoryCache.Set(categoryId, dataCategory);
                e.DisplayText = dataCategory.Name;
            }
        }

        public bool ItemsSet
        {
            get { return _itemsSet; }
        }

        public List<ItemEntity> SelectedItems
        {
            get { return _selectedItems; }
        }

        /// <summary>
        /// With nothing selected the list ends empty, yet ItemsSet is still true.
        /// </summary>
        private void btOK_Click(object sender, EventArgs e)
        {
            this._selectedItems.Clear();
            foreach (int selectedRow in gvItemSelect.GetSelectedRows())
            {
                ItemEntity row = (ItemEntity)gvItemSelect.GetRow(selectedRow);
                this._selectedItems.Add(row);
            }
            _itemsSet = true;
            this.Close();
        }

        private void gvItemSelect_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            // Clicks on the auto filter row or other non-data rows clear the remembered item, so a
            // following double-click does nothing.
            if (this.gvItemSelect.IsDataRow(e.RowHandle)) // Check if the row is a data row
            {
                _selectedItem = (ItemEntity)this.gvItemSelect.GetRow(e.RowHandle);
            }
            else
            {
                _selectedItem = null;
            }
        }

        /// <summary>
        /// Discards any multi-selection and returns only the row remembered by the last RowClick.
        /// </summary>
        private void gvItemSelect_DoubleClick(object sender, EventArgs e)
        {
            if (_selectedItem == null)
            {
                return;
            }
            _selectedItems.Clear();
            _selectedItems.Add(_selectedItem);
            _itemsSet = true;
            this.Close();
        }
    }
}
