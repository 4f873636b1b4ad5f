using DevExpress.XtraEditors;

namespace VelvaTra.Card
{
    /// <summary>The window of an item card: the card and its Save button, which closes the window once the item is stored.</summary>
    public class ItemForm : BaseForm
    {
        private readonly Card01 _card;

        public ItemForm(Card01 card) : base("ItemForm", "Karta předmětu")
        {
            _card = card;
            ClientSize = new Size(760, 560);
            SimpleButton btSave = new() { Name = "btSave", Text = "Uložit", AutoSize = true };
            btSave.Click += BtSave_Click;
            FlowLayoutPanel panelButtons = new() { Name = "panelButtons", Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            panelButtons.Controls.Add(btSave);
            Controls.Add(panelButtons);
        }

        internal void Initialize()
        {
            Controls.Add(_card);
            // In front, so that it fills what the button panel leaves.
            _card.BringToFront();
        }

        private void BtSave_Click(object sender, EventArgs e)
        {
            if (_card.Save())
            {
                Close();
            }
        }
    }
}
