/*
 * Base window for the program's forms: it opens centred on its parent. Unless EnableLayout is off,
 * it reads the form's last bounds from the layout table on load and writes them back on close,
 * keyed by the form's Name. The Name must therefore be set before the form is shown, and forms
 * that share a Name share one stored size. Each load and each save opens its own short-lived
 * database context.
 */
using System.Globalization;
using System.Text;
using DevExpress.XtraEditors;
using VelvaTra.Data;
using VelvaTra.Data.Entity;

namespace VelvaTra
{
    /// <summary>
    /// A window of the program. With EnableLayout its bounds are restored from and saved to the
    /// layout row whose ControlId is the form's Name.
    /// </summary>
    public class BaseForm : XtraForm
    {
        public BaseForm()
        {
            StartPosition = FormStartPosition.CenterParent;
        }

        public BaseForm(string name, string text) : this()
        {
            Name = name;
            Text = text;
        }

        public bool EnableLayout { get; set; } = true;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!EnableLayout)
            {
                return;
            }
            using AppDBContext context = new();
            ComponentLayoutEntity layout = context.Layouts.FirstOrDefault(l => l.ControlId == Name);
            if (layout?.Layout == null)
            {
                return;
            }
            // The stored text is four invariant-culture integers X;Y;Width;Height, as OnFormClosed
            // writes them; "100;50;800;600" gives a window at 100,50 that is 800 by 600.
            int[] bounds = Encoding.UTF8.GetString(layout.Layout).Split(';').Select(v => int.Parse(v, CultureInfo.InvariantCulture)).ToArray();
            StartPosition = FormStartPosition.Manual;
            Bounds = new Rectangle(bounds[0], bounds[1], bounds[2], bounds[3]);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            // Maximized or minimized bounds are never stored, so the last normal size is kept for
            // the next opening.
            if (!EnableLayout || WindowState != FormWindowState.Normal)
            {
                return;
            }
            using AppDBContext context = new();
            ComponentLayoutEntity layout = context.Layouts.FirstOrDefault(l => l.ControlId == Name);
            if (layout == null)
            {
                layout = new ComponentLayoutEntity { ControlId = Name, CreateDate = DateTime.Now };
                context.Layouts.Add(layout);
            }
            layout.Layout = Encoding.UTF8.GetBytes(string.Join(";", Bounds.X, Bounds.Y, Bounds.Width, Bounds.Height));
            context.SaveChanges();
        }
    }
}
