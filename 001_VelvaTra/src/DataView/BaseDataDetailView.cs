using VelvaTra.Data.Entity;

namespace VelvaTra.DataView
{
    public class BaseDataDetailView : UserControl
    {
        internal void LoadData(ItemEntity item)
        {
        }
    }
}
