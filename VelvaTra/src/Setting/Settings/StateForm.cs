/*
 * Edits or creates one state in a modal dialog. teColor holds the colour in two ways: its text is
 * the saved #RRGGBB value, and its background shows that colour and seeds the colour picker. The
 * read-only text is set only through SetColor.
 */
using DevExpress.XtraEditors;
using VelvaTra.Components;
using VelvaTra.Data;
using VelvaTra.Data.Entity;

namespace VelvaTra.Setting.Settings
{
    /// <summary>A state's name, description and colour; the colour is picked and stored as #RRGGBB.</summary>
    internal class StateForm : BaseForm
    {
        /// <summary>
        /// 0 means no saved state yet, so btOK_Click adds a new record.
        /// </summary>
        private readonly int _stateId;
        private ComponentLabel lbName;
        private ComponentLabel lbDescription;
        private ComponentLabel lbColor;
        private TextEdit teName;
        private MemoEdit meDescription;
        private TextEdit teColor;
        private SimpleButton btColor;
        private SimpleButton btOK;

        /// <summary>A stateId of 0 opens the dialog for a new state. Any other id loads that state for editing.</summary>
        internal StateForm(int stateId)
        {
            InitializeComponent();
            _stateId = stateId;
            EnableLayout = false;
            teName.BackColor = VelvaTraColor.RequieredColor;
            teColor.BackColor = VelvaTraColor.RequieredColor;
            using AppDBContext context = new();
            StateEntity state = context.States.FirstOrDefault(s => s.Id == stateId);
            teName.EditValue = state?.Name;
            meDescription.EditValue = state?.Description;
            // A new state, or one with no stored colour, keeps the required-field background and
            // empty text until a colour is picked.
            if (!string.IsNullOrEmpty(state?.Color))
            {
                SetColor(DataView.BaseDataGridView.HexToColor(state.Color));
            }
        }

        internal void SetColor(Color color)
        {
            // Alpha is dropped, and each channel becomes two upper-case hex digits: R 255, G 128,
            // B 0 gives #FF8000.
            teColor.Text = $"#{color.R:X2}{color.G:X2}{color.B:X2}";
            teColor.BackColor = color;
        }

        private void btColor_Click(object sender, EventArgs e)
        {
            using ColorDialog dialog = new() { Color = teColor.BackColor };
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                SetColor(dialog.Color);
            }
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // An empty colour text means no colour was ever picked.
            if (string.IsNullOrEmpty(teName.Text) || string.IsNullOrEmpty(teColor.Text))
            {
                XtraMessageBox.Show(this, "Formulář není správně vyplněn.", "VelvaTra", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            using AppDBContext context = new();
            StateEntity state = context.States.FirstOrDefault(s => s.Id == _stateId);
            if (state == null)
            {
                state = new StateEntity { CreateDate = DateTime.Now };
                context.States.Add(state);
            }
            state.Name = teName.Text;
            state.Description = meDescription.Text;
            state.Color = teColor.Text;
            context.SaveChanges();
            Close();
        }

        private void InitializeComponent()
        {
            lbName = new ComponentLabel();
            lbDescription = new ComponentLabel();
            lbColor = new ComponentLabel();
            teName = new TextEdit();
            meDescription = new MemoEdit();
            teColor = new TextEdit();
            btColor = new SimpleButton();
            btOK = new SimpleButton();
            SuspendLayout();
            // 
            // lbName
            // 
            lbName.Field = "Name";
            lbName.Location = new Point(12, 15);
            lbName.Name = "lbName";
            lbName.Table = "State";
            lbName.Text = "Název";
            // 
            // teName
            // 
            teName.Location = new Point(110, 12);
            teName.Name = "teName";
            teName.Properties.MaxLength = 50;
            teName.Size = new Size(280, 20);
            // 
            // lbDescription
            // 
            lbDescription.Field = "Description";
            lbDescription.Location = new Point(12, 41);
            lbDescription.Name = "lbDescription";
            lbDescription.Table = "State";
            lbDescription.Text = "Popis";
            // 
            // meDescription
            // 
            meDescription.Location = new Point(110, 38);
            meDescription.Name = "meDescription";
            meDescription.Properties.MaxLength = 500;
            meDescription.Size = new Size(280, 60);
            // 
            // lbColor
            // 
            lbColor.Field = "Color";
            lbColor.Location = new Point(12, 107);
            lbColor.Name = "lbColor";
            lbColor.Table = "State";
            lbColor.Text = "Barva";
            // 
            // teColor
            // 
            teColor.Location = new Point(110, 104);
            teColor.Name = "teColor";
            teColor.Properties.ReadOnly = true;
            teColor.Size = new Size(100, 20);
            // 
            // btColor
            // 
            btColor.Location = new Point(215, 102);
            btColor.Name = "btColor";
            btColor.Size = new Size(75, 23);
            btColor.Text = "Vybrat...";
            btColor.Click += btColor_Click;
            // 
            // btOK
            // 
            btOK.Location = new Point(315, 138);
            btOK.Name = "btOK";
            btOK.Size = new Size(75, 23);
            btOK.Text = "OK";
            btOK.Click += btOK_Click;
            // 
            // StateForm
            // 
            AcceptButton = btOK;
            ClientSize = new Size(402, 173);
            Controls.Add(lbName);
            Controls.Add(teName);
            Controls.Add(lbDescription);
            Controls.Add(meDescription);
            Controls.Add(lbColor);
            Controls.Add(teColor);
            Controls.Add(btColor);
            Controls.Add(btOK);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "StateForm";
            Text = "Stav";
            ResumeLayout(false);
        }
    }
}
