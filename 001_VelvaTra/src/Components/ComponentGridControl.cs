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
    /// captions from the labels of TableName.
    /// </summary>
    public class ComponentGridControl : GridControl
    {
        public ComponentGridControl() { }

        public ComponentGridControl(IContainer container)
        {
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
    }
}
