/*
 * A dialog that edits one event row. The constructor lays out a label and an editor for each field
 * and fills them from the stored event with the given id. Uložit checks the name, inserts or
 * updates the row and closes the dialog with OK. After a save, EventId holds the stored row's id,
 * which is how a caller finds a newly created event.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using VelvaTra.Data;
using VelvaTra.Data.Entity;

namespace VelvaTra.Event
{
    /// <summary>
    /// Nový pohyb (eventId 0) nebo úprava uloženého pohybu.
    /// </summary>
    internal class EventForm : BaseForm
    {
        private int _eventId;
        private DateEdit deFrom;
        private DateEdit deTo;
        private TextEdit teEvent;
        private TextEdit teName;
        private MemoEdit meDescription;
        private TextEdit teInfo1;
        private TextEdit teInfo2;
        private SimpleButton btOK;

        internal EventForm(int eventId) : base("EventForm", "Pohyb")
        {
            _eventId = eventId;
            ClientSize = new Size(420, 330);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;

            deFrom = AddEditor(new DateEdit(), "deFrom", "Od", 12, 22);
            deTo = AddEditor(new DateEdit(), "deTo", "Do", 42, 22);
            teEvent = AddEditor(new TextEdit(), "teEvent", "Událost", 72, 22);
            teName = AddEditor(new TextEdit(), "teName", "Název", 102, 22);
            meDescription = AddEditor(new MemoEdit(), "meDescription", "Popis", 132, 80);
            teInfo1 = AddEditor(new TextEdit(), "teInfo1", "Info 1", 222, 22);
            teInfo2 = AddEditor(new TextEdit(), "teInfo2", "Info 2", 252, 22);
            teName.BackColor = VelvaTraColor.RequieredColor;

            btOK = new SimpleButton { Name = "btOK", Text = "Uložit", Location = new Point(325, 292), Size = new Size(80, 26) };
            btOK.Click += btOK_Click;
            Controls.Add(btOK);

            using AppDBContext context = new();
            // When no stored event has this id, the editors stay empty.
            EventEntity ev = context.Events.FirstOrDefault(en => en.Id == eventId);
            if (ev != null)
            {
                deFrom.EditValue = ev.From;
                deTo.EditValue = ev.To;
                teEvent.EditValue = ev.Event;
                teName.EditValue = ev.Name;
                meDescription.EditValue = ev.Description;
                teInfo1.EditValue = ev.Info1;
                teInfo2.EditValue = ev.Info2;
            }
        }

        /// <summary>Id uloženého pohybu.</summary>
        internal int EventId => _eventId;

        private T AddEditor<T>(T editor, string name, string caption, int top, int height) where T : Control
        {
            // The label's name drops the two-letter editor prefix, so "deFrom" gives "lbFrom";
            // each label sits at x 12, three pixels lower than its editor at x 100.
            Controls.Add(new LabelControl { Name = "lb" + name.Substring(2), Text = caption, Location = new Point(12, top + 3) });
            editor.Name = name;
            editor.Location = new Point(100, top);
            editor.Size = new Size(305, height);
            Controls.Add(editor);
            return editor;
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // Only an empty name is refused; a name made of spaces passes.
            if (string.IsNullOrEmpty(teName.Text))
            {
                XtraMessageBox.Show(this, "Vyplňte název pohybu.", "VelvaTra", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            using AppDBContext context = new();
            // The row is looked up again in a new context so it is tracked here; if there is no
            // row, a new one is added, with CreateDate set only on creation.
            EventEntity ev = context.Events.FirstOrDefault(en => en.Id == _eventId);
            if (ev == null)
            {
                ev = new EventEntity { CreateDate = DateTime.Now };
                context.Events.Add(ev);
            }
            // Dates are stored without their time part, and an empty date editor stays null.
            ev.From = ((DateTime?)deFrom.EditValue)?.Date;
            ev.To = ((DateTime?)deTo.EditValue)?.Date;
            ev.Event = teEvent.Text;
            ev.Name = teName.Text;
            ev.Description = meDescription.Text;
            ev.Info1 = teInfo1.Text;
            ev.Info2 = teInfo2.Text;
            context.SaveChanges();
            // After SaveChanges a new row has its key, which EventId then returns to the caller.
            _eventId = ev.Id;
            // Setting DialogResult closes the modal dialog with OK, which tells the caller to
            // reload.
            DialogResult = DialogResult.OK;
        }
    }
}
