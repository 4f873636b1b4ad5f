using DevExpress.XtraEditors;
using Microsoft.Extensions.Caching.Memory;
using VelvaTra.Data;
using VelvaTra.Data.Entity;

namespace VelvaTra.Components
{
    /// <summary>
    /// A field's caption: shows the label of Table and Field; a double click asks for a new text and
    /// stores it as the label of the current language.
    /// </summary>
    public class ComponentLabel : LabelControl
    {
        public string Table { get; set; }
        public string Field { get; set; }

        private string Key => Table + "|" + Field;

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (Core.Instance.LabelCache.TryGetValue(Key, out LabelEntity label))
            {
                Text = label.Text;
            }
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            string text = AskText();
            if (string.IsNullOrWhiteSpace(text))
            {
                return;
            }
            SaveLabel(text);
        }

        private string AskText()
        {
            using BaseForm form = new("LabelForm", "Přejmenování položky") { EnableLayout = false, ClientSize = new Size(320, 70), FormBorderStyle = FormBorderStyle.FixedDialog };
            TextEdit edit = new() { Name = "teLabel", Text = Text, Location = new Point(10, 10), Width = 300 };
            SimpleButton ok = new() { Name = "btOK", Text = "OK", DialogResult = DialogResult.OK, Location = new Point(235, 38) };
            form.Controls.Add(edit);
            form.Controls.Add(ok);
            form.AcceptButton = ok;
            return form.ShowDialog(FindForm()) == DialogResult.OK ? edit.Text : null;
        }

        /// <summary>Stores the text as the label of Table and Field in the current language and shows it.</summary>
        internal void SaveLabel(string text)
        {
            using AppDBContext context = new();
            LabelEntity label = context.Labels.FirstOrDefault(l => l.Table == Table && l.Field == Field && l.Language == Core.Instance.Language);
            if (label == null)
            {
                label = new LabelEntity { Table = Table, Field = Field, Language = Core.Instance.Language, CreateDate = DateTime.Now };
                context.Labels.Add(label);
            }
            label.Text = text;
            context.SaveChanges();
            Core.Instance.LabelCache.Set(Key, label);
            Text = text;
        }
    }
}
