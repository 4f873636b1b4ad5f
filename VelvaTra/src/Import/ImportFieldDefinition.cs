/*
 * Pairs an item property name with a display caption, and carries a settable IsUsed flag. The
 * caption comes from the shared label cache when one exists, otherwise the property name itself.
 */
using Microsoft.Extensions.Caching.Memory;
using VelvaTra.Data.Entity;
using VelvaTra.Import;

namespace VelvaTra.Import
{
    public class ImportFieldDefinition
    {
        public ImportFieldDefinition(string propertyName)
        {
            PropertyName = propertyName;
            // The key is "Item|" plus the name. A cache miss leaves label null, so "Price" looks
            // up "Item|Price" and, if nothing is found, falls back to the caption "Price".
            Core.Instance.LabelCache.TryGetValue("Item|" + propertyName, out LabelEntity label);
            if (label != null)
            {
                Caption = label.Text;
                return;
            }
            Caption = propertyName;
        }
        public string Caption { get; set; }
        public string PropertyName { get; set; }
        public bool IsUsed { get; set; }
    }
}
