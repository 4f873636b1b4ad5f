/*
 * A grid control whose DataSource setter sets the grid up on every binding. It copies Editable and
 * ShowAutoFilterRow to a GridView main view, restores the saved view layout the first time columns
 * exist, and renames columns from cached labels. The layout file is read at most once per control.
 * It is written back on Dispose only if that first restore step ran, so a grid that never got
 * columns leaves its file alone.
 */
using System.ComponentModel;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.Extensions.Caching.Memory;
using VelvaTra.Data.Entity;

namespace VelvaTra.Components
{
    /// <summary>
    /// The program's grid: its view takes Editable and ShowAutoFilterRow, and the columns take their
    /// captions from the labels of TableName. With AutomaticLayoutManagement and a LayoutName, the
    /// view's layout is read from LayoutName.xml once its columns exist and written there on Dispose.
    /// </summary>
    public class ComponentGridControl : GridControl
    {
        private bool _layoutLoaded;

        public ComponentGridControl() { }

        public ComponentGridControl(IContainer container)
        {
            // Adding the grid to the container lets the container dispose it, and disposal is when
            // the layout gets saved.
            container?.Add(this);
        }

        public bool AutomaticLayoutManagement { get; set; }
        public bool Editable { get; set; } = true;
        public string LayoutName { get; set; }
        public bool ShowAutoFilterRow { get; set; }
        public string TableName { get; set; }

        public override object DataSource
        {
            get => base.DataSource;
            set
            {
                if (MainView is GridView view)
                {
                    view.OptionsBehavior.Editable = Editable;
                    view.OptionsView.ShowAutoFilterRow = ShowAutoFilterRow;
                }
                base.DataSource = value;
                // The flag is set even when no file exists yet, so that Dispose writes the first
                // layout file.
                if (!_layoutLoaded && LayoutFile != null && MainView is GridView restored && restored.Columns.Count > 0)
                {
                    _layoutLoaded = true;
                    if (File.Exists(LayoutFile))
                    {
                        restored.RestoreLayoutFromXml(LayoutFile);
                    }
                }
                // Runs after the restore, so these captions are the ones left in place; with
                // TableName "Item", column Name is looked up as "Item|Name", and columns without a
                // label keep their caption.
                if (MainView is GridView shown && TableName != null)
                {
                    foreach (GridColumn column in shown.Columns)
                    {
                        if (Core.Instance.LabelCache.TryGetValue(TableName + "|" + column.FieldName, out LabelEntity label))
                        {
                            column.Caption = label.Text;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// LayoutName "gridItems" gives gridItems.xml in Core's LayoutPath; null turns off both
        /// reading and writing.
        /// </summary>
        private string LayoutFile => AutomaticLayoutManagement && !string.IsNullOrEmpty(LayoutName) ? Path.Combine(Core.Instance.LayoutPath, LayoutName + ".xml") : null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && _layoutLoaded && MainView is GridView view)
            {
                view.SaveLayoutToXml(LayoutFile);
            }
            base.Dispose(disposing);
        }
    }
}
