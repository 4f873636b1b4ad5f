using Microsoft.Extensions.Caching.Memory;
using VelvaTra.Data.Entity;

namespace VelvaTra.Setting.ListSet
{
    /// <summary>A list in a combo box: shown by its label, or by its field name where it has none.</summary>
    internal class ComboListItem
    {
        public ListEntity ListEntity { get; set; }

        public override string ToString()
        {
            Core.Instance.LabelCache.TryGetValue(ListEntity.TblName + "|" + ListEntity.FldName, out LabelEntity label);
            return label?.Text ?? ListEntity.FldName;
        }
    }
}
