/*
 * A GridView whose container constructor hands the container to the base GridView.
 */
using System.ComponentModel;
using DevExpress.XtraGrid.Views.Grid;

namespace VelvaTra.Components
{
    public class ComponentGridView : GridView
    {
        public ComponentGridView() { }

        public ComponentGridView(IContainer container) : base(container) { }
    }
}
