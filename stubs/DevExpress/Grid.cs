// Stand-in for the DevExpress grid: GridControl is a DataGridView, GridView shows the data source's
// rows through it (columns from the data's properties, shown texts from the columns' repository
// items, an auto filter row and sorting on the shown text, selection, focus, row colours, layouts
// and an xlsx export through MiniExcel). Written from this program's calls; styling members are
// plain properties.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using MiniExcelLibs;

namespace DevExpress.Export
{
    public enum ExportType { Default, DataAware, WYSIWYG }
}

namespace DevExpress.XtraPrinting
{
    public enum TextExportMode { Value, Text }

    public class XlsxExportOptionsEx
    {
        public DevExpress.Export.ExportType ExportType { get; set; }
        public TextExportMode TextExportMode { get; set; }
    }
}

namespace DevExpress.XtraGrid
{
    public enum ColumnFilterMode { Value, DisplayText }
    public enum ColumnSortMode { Default, Value, DisplayText, Custom }

    public class GridControl : DataGridView, ISupportInitialize
    {
        private object _dataSource;
        private BaseView _mainView;

        public GridControl()
        {
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            AllowUserToOrderColumns = true;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            RowHeadersVisible = false;
            AutoGenerateColumns = false;
            BackgroundColor = SystemColors.Window;
        }

        public BaseView MainView
        {
            get => _mainView;
            set
            {
                _mainView = value;
                if (value != null && value.GridControl != this)
                {
                    value.GridControl = this;
                }
            }
        }

        public List<BaseView> ViewCollection { get; } = new List<BaseView>();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public object MenuManager { get; set; }
        public bool UseEmbeddedNavigator { get; set; }

        public new virtual object DataSource
        {
            get => _dataSource;
            set
            {
                _dataSource = value;
                (_mainView as GridView)?.OnDataSourceChanged();
            }
        }

        public void RefreshDataSource() => (_mainView as GridView)?.RefreshData();

        /// <summary>
        /// A right press focuses the data row under it and selects it alone where it is not selected
        /// yet, so a popup menu acts on the selected rows.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
            {
                base.OnMouseDown(e);
                return;
            }
            (_mainView as GridView)?.FocusRowAt(HitTest(e.X, e.Y).RowIndex);
        }

        /// <summary>
        /// Mono's DataGridView drops its current cell when its binding context changes (as when it is
        /// first shown), though nothing is bound to it here: the focused row stays focused.
        /// </summary>
        protected override void OnBindingContextChanged(EventArgs e)
        {
            if (_mainView is GridView view)
            {
                view.KeepFocus(() => base.OnBindingContextChanged(e));
                return;
            }
            base.OnBindingContextChanged(e);
        }

        /// <summary>
        /// BeginInit and EndInit do nothing in this stub, whereas the DevExpress GridControl holds
        /// back its updates between them until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        /// <summary>
        /// ReadOnly and AllowFocus are stored but never read here, so such a column can still be
        /// edited and focused, unlike DevExpress, where a ReadOnly column blocks editing. Only
        /// AllowEdit reaches the shown column.
        /// </summary>
        public bool ReadOnly { get; set; }
        public bool AllowFocus { get; set; } = true;
    }

    public class GridColumn
    {
        private string _caption;
        private bool _visible = true;
        private int _width = 100;
        private RepositoryItem _columnEdit;
        internal GridView View { get; set; }
        internal DataGridViewColumn Column { get; set; }

        public string Name { get; set; }
        public string FieldName { get; set; }
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        /// <summary>
        /// FilterMode and SortMode are stored but never read: the auto filter row and header
        /// sorting always match on the shown text, whereas in DevExpress the Value modes filter and
        /// sort by the cells' values.
        /// </summary>
        public ColumnFilterMode FilterMode { get; set; }
        public ColumnSortMode SortMode { get; set; }
        public Type UnboundDataType { get; set; }
        public int VisibleIndex { get; set; }

        public string Caption
        {
            get => string.IsNullOrEmpty(_caption) ? FieldName : _caption;
            set { _caption = value; if (Column != null) { Column.HeaderText = Caption; } }
        }

        public bool Visible
        {
            get => _visible;
            set { _visible = value; if (Column != null) { Column.Visible = value; } }
        }

        public int Width
        {
            get => Column?.Width ?? _width;
            set { _width = value; if (Column != null) { Column.Width = value; } }
        }

        public RepositoryItem ColumnEdit
        {
            get => _columnEdit;
            set { _columnEdit = value; View?.RefreshData(); }
        }

        /// <summary>The text a cell shows for a value: the repository item's display text.</summary>
        public string GetDisplayText(object value)
            => _columnEdit != null ? _columnEdit.GetDisplayText(value) : value is null ? "" : Convert.ToString(value);
    }

    public class GridColumnCollection : List<GridColumn>
    {
        public GridColumn this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName);

        public GridColumn ColumnByFieldName(string fieldName) => this[fieldName];
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
        {
            PrevFocusedRowHandle = prevFocusedRowHandle;
            FocusedRowHandle = focusedRowHandle;
        }

        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class ColumnEventArgs : EventArgs
    {
        public ColumnEventArgs(GridColumn column) { Column = column; }
        public GridColumn Column { get; }
    }

    public delegate void ColumnEventHandler(object sender, ColumnEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public abstract class BaseView : Component, ISupportInitialize
    {
        private GridControl _gridControl;

        public string Name { get; set; }

        public GridControl GridControl
        {
            get => _gridControl;
            set
            {
                // A designer sets both MainView and GridControl: the grid's events are joined once.
                if (_gridControl == value)
                {
                    return;
                }
                _gridControl = value;
                if (value != null && value.MainView != this)
                {
                    value.MainView = this;
                }
                OnGridControlChanged();
            }
        }

        protected virtual void OnGridControlChanged() { }

        /// <summary>
        /// BeginInit and EndInit are empty here, whereas in DevExpress they hold back the view's
        /// updates until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }

    public abstract class ColumnView : BaseView
    {
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class RowClickEventArgs : MouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs e, int rowHandle) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { RowHandle = rowHandle; }
        public int RowHandle { get; }
    }

    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);

    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    public class GridViewAppearances
    {
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject VertLine { get; } = new AppearanceObject();
        public AppearanceObject HorzLine { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
    }

    public class GridOptionsView
    {
        internal Action Changed;
        private bool _showAutoFilterRow;
        /// <summary>
        /// ShowGroupPanel, ColumnAutoWidth and ShowIndicator are never read in this stub, so
        /// setting them changes nothing shown, unlike DevExpress, where they show the group panel
        /// and the row indicator and fit the columns to the view's width.
        /// </summary>
        public bool ShowGroupPanel { get; set; } = true;
        public bool ColumnAutoWidth { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowAutoFilterRow
        {
            get => _showAutoFilterRow;
            set { _showAutoFilterRow = value; Changed?.Invoke(); }
        }
    }

    public class GridOptionsBehavior
    {
        internal Action Changed;
        private bool _editable = true;
        /// <summary>
        /// ReadOnly is never read here, so it does not stop edits; only Editable does. In
        /// DevExpress, ReadOnly blocks edits to cell values.
        /// </summary>
        public bool ReadOnly { get; set; }
        public bool Editable
        {
            get => _editable;
            set { _editable = value; Changed?.Invoke(); }
        }
    }

    public class GridOptionsSelection
    {
        internal Action Changed;
        private bool _multiSelect;
        /// <summary>
        /// EnableAppearanceFocusedCell is never read in this stub, so the focused cell never draws
        /// differently.
        /// </summary>
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool MultiSelect
        {
            get => _multiSelect;
            set { _multiSelect = value; Changed?.Invoke(); }
        }
    }

    public class OptionsLayoutGrid
    {
        public string LayoutVersion { get; set; }
    }

    /// <summary>
    /// Rows of the data source shown in the GridControl. A data row's handle is its position among
    /// the shown rows; the auto filter row, when shown, is the grid's first row and has a negative
    /// handle.
    /// </summary>
    public class GridView : ColumnView
    {
        public const int AutoFilterRowHandle = -2147483646;
        public const int InvalidRowHandle = -2147483648;

        private readonly Dictionary<string, string> _filters = new Dictionary<string, string>();
        private int _focusedRowHandle = InvalidRowHandle;
        private bool _building;
        private GridColumn _sortColumn;
        private bool _sortDescending;

        public GridView()
        {
            OptionsView.Changed = RefreshData;
            OptionsBehavior.Changed = ApplyOptions;
            OptionsSelection.Changed = ApplyOptions;
        }

        public GridView(IContainer container) : this() { container?.Add(this); }

        public GridColumnCollection Columns { get; } = new GridColumnCollection();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public OptionsLayoutGrid OptionsLayout { get; } = new OptionsLayoutGrid();

        public event RowClickEventHandler RowClick;
        public event RowStyleEventHandler RowStyle;
        public event ColumnEventHandler ColumnWidthChanged;
        public event EventHandler ColumnPositionChanged;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event CellValueChangedEventHandler CellValueChanged;
        public event KeyEventHandler KeyDown;
        public event EventHandler DoubleClick;

        private int FirstDataRow => OptionsView.ShowAutoFilterRow ? 1 : 0;

        private IEnumerable<DataGridViewRow> DataRows => GridControl.Rows.Cast<DataGridViewRow>().Skip(FirstDataRow);

        /// <summary>
        /// Rows hidden by the auto filter row are still counted and keep their handles here, unlike
        /// DevExpress, where RowCount and DataRowCount count only the rows that pass the filter and
        /// filtered-out rows have no handle.
        /// </summary>
        public int RowCount => GridControl == null ? 0 : GridControl.Rows.Count - FirstDataRow;

        public int DataRowCount => RowCount;

        protected override void OnGridControlChanged()
        {
            GridControl grid = GridControl;
            if (grid == null)
            {
                return;
            }
            ApplyOptions();
            grid.CellMouseClick += (s, e) =>
            {
                Rectangle cell = grid.GetCellDisplayRectangle(Math.Max(0, e.ColumnIndex), e.RowIndex, false);
                MouseEventArgs mouse = new MouseEventArgs(e.Button, e.Clicks, cell.X + e.X, cell.Y + e.Y, e.Delta);
                RowClick?.Invoke(this, new RowClickEventArgs(mouse, HandleOf(e.RowIndex)));
            };
            grid.CellDoubleClick += (s, e) =>
            {
                if (e.RowIndex >= FirstDataRow)
                {
                    DoubleClick?.Invoke(this, EventArgs.Empty);
                }
            };
            grid.CurrentCellChanged += (s, e) =>
            {
                if (!_building)
                {
                    RaiseFocusedRowChanged(grid.CurrentCell == null ? InvalidRowHandle : HandleOf(grid.CurrentCell.RowIndex));
                }
            };
            grid.KeyDown += (s, e) => KeyDown?.Invoke(this, e);
            grid.ColumnWidthChanged += (s, e) =>
            {
                if (!_building && e.Column.Tag is GridColumn column)
                {
                    ColumnWidthChanged?.Invoke(this, new ColumnEventArgs(column));
                }
            };
            grid.ColumnDisplayIndexChanged += (s, e) =>
            {
                if (!_building && e.Column.Tag is GridColumn column)
                {
                    column.VisibleIndex = e.Column.DisplayIndex;
                    ColumnPositionChanged?.Invoke(column, EventArgs.Empty);
                }
            };
            // Mono's DataGridView does not move a column whose header is dragged: a header dropped on
            // another header takes that header's place, one released where it was pressed sorts by
            // its column. A press on a header's edge resizes instead.
            DataGridViewColumn dragged = null;
            grid.MouseDown += (s, e) =>
            {
                DataGridView.HitTestInfo hit = grid.HitTest(e.X, e.Y);
                Rectangle header = hit.Type == DataGridViewHitTestType.ColumnHeader ? grid.GetColumnDisplayRectangle(hit.ColumnIndex, false) : Rectangle.Empty;
                dragged = e.Button == MouseButtons.Left && e.X > header.Left + 5 && e.X < header.Right - 5 ? grid.Columns[hit.ColumnIndex] : null;
            };
            grid.MouseUp += (s, e) =>
            {
                DataGridView.HitTestInfo hit = grid.HitTest(e.X, e.Y);
                if (dragged != null && hit.Type == DataGridViewHitTestType.ColumnHeader && grid.Columns[hit.ColumnIndex] != dragged)
                {
                    MoveColumn((GridColumn)dragged.Tag, (GridColumn)grid.Columns[hit.ColumnIndex].Tag);
                }
                else if (dragged != null && hit.Type == DataGridViewHitTestType.ColumnHeader)
                {
                    SortBy((GridColumn)dragged.Tag);
                }
                dragged = null;
            };
            grid.CellValueChanged += (s, e) =>
            {
                if (_building || e.RowIndex < 0)
                {
                    return;
                }
                if (OptionsView.ShowAutoFilterRow && e.RowIndex == 0)
                {
                    GridColumn column = (GridColumn)grid.Columns[e.ColumnIndex].Tag;
                    _filters[column.FieldName] = Convert.ToString(grid.Rows[0].Cells[e.ColumnIndex].Value);
                    ApplyFilter();
                    return;
                }
                StoreEditedValue(grid.Rows[e.RowIndex], e.ColumnIndex);
            };
            // The filter follows the text as it is typed into a cell of the auto filter row.
            grid.EditingControlShowing += (s, e) =>
            {
                e.Control.TextChanged -= FilterTextChanged;
                e.Control.TextChanged += FilterTextChanged;
            };
        }

        /// <summary>Puts a column at another column's place in the order and shows the columns so, keeping the focused row.</summary>
        private void MoveColumn(GridColumn column, GridColumn target)
        {
            List<GridColumn> order = Columns.OrderBy(c => c.VisibleIndex).ToList();
            int index = order.IndexOf(target);
            order.Remove(column);
            order.Insert(index, column);
            for (int i = 0; i < order.Count; i++)
            {
                order[i].VisibleIndex = i;
            }
            int focused = _focusedRowHandle;
            RefreshData();
            _focusedRowHandle = focused;
            KeepFocus(() => { });
            ColumnPositionChanged?.Invoke(column, EventArgs.Empty);
        }

        /// <summary>Sorts the data rows by a column's shown text, the other way on the next click, keeping the focused and selected records.</summary>
        private void SortBy(GridColumn column)
        {
            _sortDescending = column == _sortColumn && !_sortDescending;
            _sortColumn = column;
            object focused = GetRow(_focusedRowHandle);
            List<object> selected = DataRows.Where(r => r.Selected).Select(r => r.Tag).ToList();
            RefreshData();
            DataGridViewRow row = DataRows.FirstOrDefault(r => r.Tag == focused);
            if (row != null)
            {
                FocusedRowHandle = HandleOf(row.Index);
            }
            GridControl.ClearSelection();
            DataRows.Where(r => selected.Contains(r.Tag)).ToList().ForEach(r => r.Selected = true);
        }

        private void FilterTextChanged(object sender, EventArgs e)
        {
            DataGridViewCell cell = GridControl.CurrentCell;
            if (_building || !OptionsView.ShowAutoFilterRow || cell == null || cell.RowIndex != 0)
            {
                return;
            }
            _filters[((GridColumn)cell.OwningColumn.Tag).FieldName] = ((Control)sender).Text;
            ApplyFilter();
        }

        private void ApplyOptions()
        {
            if (GridControl == null)
            {
                return;
            }
            GridControl.MultiSelect = OptionsSelection.MultiSelect;
            GridControl.ReadOnly = !OptionsBehavior.Editable && !OptionsView.ShowAutoFilterRow;
        }

        private int HandleOf(int rowIndex)
        {
            if (rowIndex < 0)
            {
                return InvalidRowHandle;
            }
            return OptionsView.ShowAutoFilterRow && rowIndex == 0 ? AutoFilterRowHandle : rowIndex - FirstDataRow;
        }

        private DataGridViewRow RowOf(int rowHandle)
        {
            int index = rowHandle + FirstDataRow;
            return GridControl != null && rowHandle >= 0 && index < GridControl.Rows.Count ? GridControl.Rows[index] : null;
        }

        private void RaiseFocusedRowChanged(int handle)
        {
            if (handle == _focusedRowHandle)
            {
                return;
            }
            int previous = _focusedRowHandle;
            _focusedRowHandle = handle;
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(previous, handle));
        }

        internal void OnDataSourceChanged()
        {
            if (Columns.Count == 0)
            {
                PopulateColumns();
            }
            RefreshData();
        }

        private IEnumerable<object> Records
            => GridControl?.DataSource is IEnumerable list && !(GridControl.DataSource is string) ? list.Cast<object>() : Enumerable.Empty<object>();

        private static Type ElementType(object source)
        {
            Type type = source?.GetType();
            Type listType = type?.GetInterfaces().Concat(new[] { type }).FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>));
            return listType?.GetGenericArguments()[0];
        }

        public void PopulateColumns()
        {
            Type type = ElementType(GridControl?.DataSource);
            if (type == null)
            {
                return;
            }
            int index = 0;
            foreach (PropertyInfo property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.GetIndexParameters().Length == 0))
            {
                Columns.Add(new GridColumn { FieldName = property.Name, Name = "col" + property.Name, VisibleIndex = index++ });
            }
        }

        /// <summary>The value of a record's field by its name, or null where the record has no such field.</summary>
        private static object ValueOf(object record, string fieldName)
            => record?.GetType().GetProperty(fieldName)?.GetValue(record);

        /// <summary>Rebuilds the shown rows from the data source, keeping the filter texts and the sort.</summary>
        public void RefreshData()
        {
            GridControl grid = GridControl;
            if (grid == null)
            {
                return;
            }
            _building = true;
            try
            {
                grid.Rows.Clear();
                grid.Columns.Clear();
                // A designer may show the filter row before it names the columns' fields: those
                // columns come with the next refresh.
                foreach (GridColumn column in Columns.Where(c => c.FieldName != null).OrderBy(c => c.VisibleIndex))
                {
                    column.View = this;
                    DataGridViewTextBoxColumn gridColumn = new DataGridViewTextBoxColumn
                    {
                        Name = column.FieldName,
                        HeaderText = column.Caption,
                        Visible = column.Visible,
                        ReadOnly = !column.OptionsColumn.AllowEdit,
                        Width = column.Width,
                        Tag = column,
                        SortMode = DataGridViewColumnSortMode.Programmatic,
                    };
                    column.Column = gridColumn;
                    grid.Columns.Add(gridColumn);
                }
                if (OptionsView.ShowAutoFilterRow && grid.Columns.Count > 0)
                {
                    int filterRow = grid.Rows.Add();
                    foreach (DataGridViewColumn gridColumn in grid.Columns)
                    {
                        _filters.TryGetValue(((GridColumn)gridColumn.Tag).FieldName, out string text);
                        grid.Rows[filterRow].Cells[gridColumn.Index].Value = text;
                    }
                    grid.Rows[filterRow].DefaultCellStyle.BackColor = Color.LightYellow;
                    grid.Rows[filterRow].Frozen = true;
                }
                IEnumerable<object> records = Records;
                if (_sortColumn != null)
                {
                    Func<object, string> text = r => _sortColumn.GetDisplayText(ValueOf(r, _sortColumn.FieldName));
                    records = _sortDescending ? records.OrderByDescending(text, StringComparer.CurrentCulture) : records.OrderBy(text, StringComparer.CurrentCulture);
                    _sortColumn.Column.HeaderCell.SortGlyphDirection = _sortDescending ? SortOrder.Descending : SortOrder.Ascending;
                }
                foreach (object record in records)
                {
                    DataGridViewRow row = new DataGridViewRow();
                    row.CreateCells(grid);
                    row.Tag = record;
                    foreach (DataGridViewColumn gridColumn in grid.Columns)
                    {
                        GridColumn column = (GridColumn)gridColumn.Tag;
                        row.Cells[gridColumn.Index].Value = column.GetDisplayText(ValueOf(record, column.FieldName));
                    }
                    row.ReadOnly = !OptionsBehavior.Editable;
                    grid.Rows.Add(row);
                }
                ApplyFilter();
                ApplyRowStyles();
                grid.ClearSelection();
                grid.CurrentCell = null;
                _focusedRowHandle = InvalidRowHandle;
            }
            finally
            {
                _building = false;
            }
        }

        /// <summary>Hides the data rows whose shown text does not contain a column's filter text.</summary>
        private void ApplyFilter()
        {
            GridControl grid = GridControl;
            foreach (DataGridViewRow row in DataRows)
            {
                bool visible = true;
                foreach (DataGridViewColumn gridColumn in grid.Columns)
                {
                    GridColumn column = (GridColumn)gridColumn.Tag;
                    if (_filters.TryGetValue(column.FieldName, out string filter) && !string.IsNullOrEmpty(filter))
                    {
                        string text = Convert.ToString(row.Cells[gridColumn.Index].Value) ?? "";
                        visible &= text.IndexOf(filter, StringComparison.CurrentCultureIgnoreCase) >= 0;
                    }
                }
                if (row.Visible != visible)
                {
                    if (!visible && row.Selected)
                    {
                        row.Selected = false;
                    }
                    if (!visible && grid.CurrentCell != null && grid.CurrentCell.RowIndex == row.Index)
                    {
                        grid.CurrentCell = null;
                    }
                    row.Visible = visible;
                }
            }
        }

        private void ApplyRowStyles()
        {
            foreach (DataGridViewRow row in DataRows)
            {
                RowStyleEventArgs e = new RowStyleEventArgs(HandleOf(row.Index));
                RowStyle?.Invoke(this, e);
                // Only the back colour of the RowStyle appearance is applied in this stub.
                // DevExpress also applies the appearance's other settings, such as its fore colour
                // and font.
                if (!e.Appearance.BackColor.IsEmpty)
                {
                    row.DefaultCellStyle.BackColor = e.Appearance.BackColor;
                }
            }
        }

        private void StoreEditedValue(DataGridViewRow row, int columnIndex)
        {
            GridColumn column = (GridColumn)GridControl.Columns[columnIndex].Tag;
            PropertyInfo property = row.Tag?.GetType().GetProperty(column.FieldName);
            if (property == null || !property.CanWrite)
            {
                return;
            }
            object text = row.Cells[columnIndex].Value;
            Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
            object value;
            try
            {
                value = text is null || text as string == "" ? null : Convert.ChangeType(text, type);
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException)
            {
                value = property.GetValue(row.Tag);
            }
            property.SetValue(row.Tag, value ?? (type.IsValueType && property.PropertyType == type ? Activator.CreateInstance(type) : null));
            _building = true;
            row.Cells[columnIndex].Value = column.GetDisplayText(property.GetValue(row.Tag));
            _building = false;
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(HandleOf(row.Index), column, property.GetValue(row.Tag)));
        }

        /// <summary>Runs what moves the grid's current cell by itself, then focuses the focused row again.</summary>
        internal void KeepFocus(Action action)
        {
            bool building = _building;
            _building = true;
            try
            {
                action();
                DataGridViewRow row = RowOf(_focusedRowHandle);
                DataGridViewColumn column = GridControl.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Visible);
                if (row != null && row.Visible && column != null && GridControl.CurrentCell?.OwningRow != row)
                {
                    GridControl.CurrentCell = row.Cells[column.Index];
                }
            }
            finally
            {
                _building = building;
            }
        }

        public bool IsDataRow(int rowHandle) => rowHandle >= 0 && RowOf(rowHandle) != null;

        public object GetRow(int rowHandle) => RowOf(rowHandle)?.Tag;

        public object GetFocusedRow() => GetRow(FocusedRowHandle);

        public object GetRowCellValue(int rowHandle, GridColumn column) => column == null ? null : ValueOf(GetRow(rowHandle), column.FieldName);

        public object GetRowCellValue(int rowHandle, string fieldName) => ValueOf(GetRow(rowHandle), fieldName);

        public int[] GetSelectedRows()
            => GridControl == null ? new int[0] : DataRows.Where(r => r.Selected && r.Visible).Select(r => HandleOf(r.Index)).OrderBy(h => h).ToArray();

        public void SelectRow(int rowHandle)
        {
            DataGridViewRow row = RowOf(rowHandle);
            if (row != null)
            {
                row.Selected = true;
            }
        }

        /// <summary>
        /// Clears one row's selection. A click with Ctrl or Shift adds to the selection, so it keeps
        /// the rows already selected.
        /// </summary>
        public void UnselectRow(int rowHandle)
        {
            DataGridViewRow row = RowOf(rowHandle);
            // Unlike DevExpress, which always clears the given row's selection, this stub leaves
            // the row selected while Ctrl or Shift is held down.
            if (row != null && (Control.ModifierKeys & (Keys.Control | Keys.Shift)) == 0)
            {
                row.Selected = false;
            }
        }

        public void ClearSelection() => GridControl?.ClearSelection();

        internal void FocusRowAt(int rowIndex)
        {
            int handle = HandleOf(rowIndex);
            DataGridViewRow row = RowOf(handle);
            if (row == null)
            {
                return;
            }
            List<DataGridViewRow> selected = row.Selected ? DataRows.Where(r => r.Selected).ToList() : new List<DataGridViewRow> { row };
            FocusedRowHandle = handle;
            GridControl.ClearSelection();
            selected.ForEach(r => r.Selected = true);
        }

        public int FocusedRowHandle
        {
            get => _focusedRowHandle;
            set
            {
                DataGridViewRow row = RowOf(value);
                DataGridViewColumn column = GridControl?.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Visible);
                if (row == null || column == null || !row.Visible)
                {
                    return;
                }
                GridControl.CurrentCell = row.Cells[column.Index];
                RaiseFocusedRowChanged(value);
            }
        }

        private XElement Layout()
            => new XElement("GridLayout", new XAttribute("Version", OptionsLayout.LayoutVersion ?? ""),
                Columns.Select(c => new XElement("Column",
                    new XAttribute("FieldName", c.FieldName),
                    new XAttribute("Caption", c.Caption ?? ""),
                    new XAttribute("Visible", c.Visible),
                    new XAttribute("VisibleIndex", c.Column?.DisplayIndex ?? c.VisibleIndex),
                    new XAttribute("Width", c.Width))));

        public void SaveLayoutToXml(string path) => Layout().Save(path);

        public void SaveLayoutToXml(Stream stream) => Layout().Save(stream);

        public void RestoreLayoutFromXml(string path) => RestoreLayout(XElement.Load(path));

        public void RestoreLayoutFromXml(Stream stream) => RestoreLayout(XElement.Load(stream));

        /// <summary>Sets the stored columns' widths, order and visibility; missing columns are made.</summary>
        private void RestoreLayout(XElement layout)
        {
            foreach (XElement element in layout.Elements("Column"))
            {
                string fieldName = (string)element.Attribute("FieldName");
                GridColumn column = Columns[fieldName];
                if (column == null)
                {
                    column = new GridColumn { FieldName = fieldName, Name = "col" + fieldName };
                    Columns.Add(column);
                }
                column.Caption = (string)element.Attribute("Caption");
                column.VisibleIndex = (int)element.Attribute("VisibleIndex");
                column.Width = (int)element.Attribute("Width");
                column.Visible = (bool)element.Attribute("Visible");
            }
            RefreshData();
        }

        /// <summary>
        /// Writes the shown texts of the visible columns, in their order, under their captions; the
        /// captions are the first row, so two columns may share one.
        /// </summary>
        public void ExportToXlsx(string path, DevExpress.XtraPrinting.XlsxExportOptionsEx options = null)
        {
            // The options argument is never read, so ExportType and TextExportMode change nothing,
            // unlike DevExpress. Cells are always written as their shown text, as strings.
            List<DataGridViewColumn> columns = GridControl.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            List<Dictionary<string, object>> rows = new[] { columns.ToDictionary(c => c.Name, c => (object)c.HeaderText) }
                .Concat(DataRows.Where(r => r.Visible).Select(r => columns.ToDictionary(c => c.Name, c => (object)Convert.ToString(r.Cells[c.Index].Value))))
                .ToList();
            MiniExcel.SaveAs(path, rows, printHeader: false, overwriteFile: true);
        }
    }
}



