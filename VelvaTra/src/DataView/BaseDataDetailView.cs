using DevExpress.XtraEditors;
using Microsoft.Extensions.Caching.Memory;
using VelvaTra.Data.Entity;
using System.IO;
using System.Reflection;

namespace VelvaTra.DataView
{
    /// <summary>
    /// The focused item beside the grid: its main picture above, its filled fields below, each under
    /// its label ("Item|Field" from Core.Instance.LabelCache, else the property name). With no item
    /// it shows nothing.
    /// </summary>
    public class BaseDataDetailView : UserControl
    {
        private readonly PictureEdit pictureMain;
        private readonly TableLayoutPanel tableFields;

        public BaseDataDetailView()
        {
            pictureMain = new PictureEdit { Name = "pictureMain", Dock = DockStyle.Top, Height = 200 };
            tableFields = new TableLayoutPanel { Name = "tableFields", Dock = DockStyle.Fill, AutoScroll = true, ColumnCount = 2 };
            Controls.Add(tableFields);
            Controls.Add(pictureMain);
        }

        internal void LoadData(ItemEntity item)
        {
            // The file is read into memory, so it stays free to be deleted or overwritten.
            string picture = string.IsNullOrEmpty(item?.MainImagePath) ? null : Path.Combine(Core.Instance.PicturePath, item.MainImagePath);
            pictureMain.EditValue = picture != null && File.Exists(picture) ? File.ReadAllBytes(picture) : null;

            tableFields.SuspendLayout();
            foreach (Control control in tableFields.Controls.Cast<Control>().ToList())
            {
                control.Dispose();
            }
            foreach (PropertyInfo property in typeof(ItemEntity).GetProperties())
            {
                string value = item == null ? null : Convert.ToString(property.GetValue(item));
                if (string.IsNullOrWhiteSpace(value))
                {
                    continue;
                }
                string label = Core.Instance.LabelCache.TryGetValue("Item|" + property.Name, out LabelEntity entity) ? entity.Text : property.Name;
                tableFields.Controls.Add(new LabelControl { Name = "label" + property.Name, Text = label + ":", Font = new Font(Font, FontStyle.Bold) });
                tableFields.Controls.Add(new LabelControl { Name = "value" + property.Name, Text = value, MaximumSize = new Size(300, 0) });
            }
            tableFields.ResumeLayout();
        }
    }
}
