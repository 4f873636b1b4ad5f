// Stand-in for the DevExpress report designer and renderer, which is not rebuilt: a report keeps a
// layout (a title, a list or one card per record, the data fields it shows), writes and reads it as
// XML, lets the user pick them in a designer dialog, and ShowPreview renders DataSource by it.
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

namespace DevExpress.XtraReports.UI
{
    /// <summary>
    /// A report's layout lives in Title, Kind and Fields, which LoadLayout and the designer dialog
    /// overwrite and SaveLayoutToXml writes out. RenderPreview resolves each field name against the
    /// type of the first record in DataSource and drops names that are not properties of it. It
    /// then builds either one grid with a column per field or one group box per record. An empty or
    /// non-enumerable DataSource yields only the title.
    /// </summary>
    public enum ReportKind { List, Card }

    public class XtraReport : Component
    {
        public string Title { get; set; } = "";
        public ReportKind Kind { get; set; }
        public List<string> Fields { get; } = new List<string>();
        public object DataSource { get; set; }

        /// <summary>
        /// Writes only this stub's Report element, with its attributes and Field children, unlike
        /// DevExpress, whose saved layout describes the whole report; LoadLayout reads back only
        /// this form.
        /// </summary>
        public void SaveLayoutToXml(Stream stream)
        {
            new XElement("Report",
                new XAttribute("Title", Title ?? ""),
                new XAttribute("Kind", Kind),
                Fields.Select(f => new XElement("Field", f))).Save(stream);
        }

        public void LoadLayout(Stream stream)
        {
            XElement layout = XElement.Load(stream);
            Title = (string)layout.Attribute("Title") ?? "";
            Kind = (ReportKind)Enum.Parse(typeof(ReportKind), (string)layout.Attribute("Kind") ?? nameof(ReportKind.List));
            Fields.Clear();
            Fields.AddRange(layout.Elements("Field").Select(f => f.Value));
        }

        private IEnumerable<object> Records => DataSource is IEnumerable list ? list.Cast<object>() : Enumerable.Empty<object>();

        /// <summary>The fields a record of the data source offers: its public readable properties.</summary>
        public IEnumerable<PropertyInfo> AvailableFields(Type recordType)
            => recordType.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanRead && p.GetIndexParameters().Length == 0);

        private static string TextOf(object value) => value switch
        {
            null => "",
            DateTime d => d.ToString("d"),
            _ => Convert.ToString(value),
        };

        /// <summary>A row a record for a list; one block a record, with its images, for a card.</summary>
        public Control RenderPreview()
        {
            List<object> records = Records.ToList();
            Type type = records.FirstOrDefault()?.GetType();
            List<PropertyInfo> fields = type == null ? new List<PropertyInfo>() : Fields.Select(f => type.GetProperty(f)).Where(p => p != null).ToList();
            FlowLayoutPanel page = new FlowLayoutPanel { Name = "reportPage", Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false, BackColor = Color.White };
            page.Controls.Add(new Label { Name = "reportTitle", Text = Title, AutoSize = true, Font = new Font(FontFamily.GenericSansSerif, 14, FontStyle.Bold) });
            if (Kind == ReportKind.List)
            {
                DataGridView table = new DataGridView { Name = "reportList", ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false, BackgroundColor = Color.White, Width = 900, Height = 600, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells };
                fields.ForEach(f => table.Columns.Add(f.Name, f.Name));
                foreach (object record in records)
                {
                    table.Rows.Add(fields.Select(f => (object)TextOf(f.GetValue(record))).ToArray());
                }
                page.Controls.Add(table);
                return page;
            }
            foreach (object record in records)
            {
                GroupBox card = new GroupBox { Name = "reportCard", AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, MinimumSize = new Size(880, 0) };
                FlowLayoutPanel body = new FlowLayoutPanel { Location = new Point(6, 18), AutoSize = true, FlowDirection = FlowDirection.TopDown, WrapContents = false };
                foreach (PropertyInfo field in fields)
                {
                    object value = field.GetValue(record);
                    if (value is IEnumerable<Image> images)
                    {
                        // The pictures of a record stand in one row under its fields.
                        FlowLayoutPanel row = new FlowLayoutPanel { AutoSize = true, WrapContents = false };
                        foreach (Image image in images)
                        {
                            row.Controls.Add(new PictureBox { Image = image, SizeMode = PictureBoxSizeMode.Zoom, Size = new Size(160, 120) });
                        }
                        body.Controls.Add(row);
                        continue;
                    }
                    if (typeof(Image).IsAssignableFrom(field.PropertyType))
                    {
                        // A record without the picture prints nothing in its place.
                        if (value is Image picture)
                        {
                            body.Controls.Add(new PictureBox { Image = picture, SizeMode = PictureBoxSizeMode.Zoom, Size = new Size(160, 120) });
                        }
                        continue;
                    }
                    body.Controls.Add(new Label { AutoSize = true, Text = field.Name + ": " + TextOf(value) });
                }
                card.Controls.Add(body);
                page.Controls.Add(card);
            }
            return page;
        }

        /// <summary>Shows the preview in front of the active form, modal to it.</summary>
        public void ShowPreview()
        {
            using Form preview = new Form { Name = "ReportPreview", Text = Title, Size = new Size(960, 700), StartPosition = FormStartPosition.CenterScreen };
            preview.Controls.Add(RenderPreview());
            preview.ShowDialog(Form.ActiveForm);
        }

        /// <summary>The designer dialog: the title, list or card, and the fields of recordType.</summary>
        public DialogResult ShowDesignerDialog(Type recordType)
        {
            using Form form = new Form { Name = "ReportDesigner", Text = "Návrh sestavy", Size = new Size(420, 520), StartPosition = FormStartPosition.CenterScreen, FormBorderStyle = FormBorderStyle.FixedDialog };
            TextBox title = new TextBox { Name = "title", Text = Title, Dock = DockStyle.Top };
            ComboBox kind = new ComboBox { Name = "kind", Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
            kind.Items.AddRange(new object[] { ReportKind.List, ReportKind.Card });
            kind.SelectedItem = Kind;
            CheckedListBox fields = new CheckedListBox { Name = "fields", Dock = DockStyle.Fill, CheckOnClick = true };
            foreach (PropertyInfo field in AvailableFields(recordType))
            {
                fields.Items.Add(field.Name, Fields.Contains(field.Name));
            }
            Button ok = new Button { Name = "OK", Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            form.Controls.Add(fields);
            form.Controls.Add(new Label { Text = "Pole:", Dock = DockStyle.Top, Height = 18 });
            form.Controls.Add(kind);
            form.Controls.Add(new Label { Text = "Druh (seznam, karta):", Dock = DockStyle.Top, Height = 18 });
            form.Controls.Add(title);
            form.Controls.Add(new Label { Text = "Nadpis:", Dock = DockStyle.Top, Height = 18 });
            form.Controls.Add(ok);
            form.AcceptButton = ok;
            DialogResult result = form.ShowDialog();
            if (result == DialogResult.OK)
            {
                Title = title.Text;
                Kind = (ReportKind)kind.SelectedItem;
                Fields.Clear();
                Fields.AddRange(fields.CheckedItems.Cast<string>());
            }
            return result;
        }
    }
}
