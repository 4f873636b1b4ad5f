/*
 * Edits or creates one list value. The constructor fills the text and order editors from the row
 * whose Id matches itemId. On OK, the handler checks the text, then inserts a new row when itemId
 * is 0, or re-reads and updates the existing row. Each step opens its own short-lived
 * AppDBContext, so nothing stays tracked while the dialog is open.
 */
using DevExpress.XtraEditors;
using VelvaTra.Components;
using VelvaTra.Data;
using VelvaTra.Data.Entity;
using System;
using System.Linq;
using System.Windows.Forms;

namespace VelvaTra.Setting.ListSet
{
    public partial class ListItemForm : BaseForm
    {
        /// <summary>
        /// Zero marks a new value; any other number is the Id of the row to edit.
        /// </summary>
        int _itemId;
        int _listId;
        public ListItemForm(int itemId, int listId)
        {
            InitializeComponent();
            _itemId = itemId;
            _listId = listId;
            EnableLayout=true;
            teValue.BackColor = VelvaTraColor.RequieredColor;
            using AppDBContext db = new AppDBContext();
            // When no row matches, item is null and both editors receive null.
            ListFieldValueEntity? item= db.ListFieldValues.FirstOrDefault(val => val.Id == itemId);
            teValue.EditValue = item?.Value;
            spinOrder.EditValue = item?.Order;
        }

        bool CheckForm()
        {
            // Only the value text is required; the order spinner is not checked.
            if (string.IsNullOrEmpty(teValue.Text)) { return false; }
            return true;
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            if (CheckForm())
            {
                using AppDBContext db = new AppDBContext();
                if (_itemId == 0)
                {
                    ListFieldValueEntity item = new ListFieldValueEntity()
                    {
                        Value = teValue.Text,
                        ListId=_listId,
                        CreateDate=DateTime.Now,
                        Order= (int)spinOrder.Value,
                    };
                    db.ListFieldValues.Add(item);
                }
                else
                {
                    ListFieldValueEntity? item = db.ListFieldValues.FirstOrDefault(val => val.Id == _itemId);
                    // A value removed since the dialog opened is not stored again.
                    if (item == null) { XtraMessageBox.Show(this, "Hodnota seznamu již neexistuje.", "VelvaTra", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
                    item.Value = teValue.Text;
                    // As in the insert branch, the cast truncates the decimal spinner value, so
                    // 2.7 becomes 2.
                    item.Order = (int)spinOrder.Value;
                    db.ListFieldValues.Update(item);
                }
                // The dialog closes only after the save succeeds; an invalid form keeps it open
                // with an error message.
                db.SaveChanges();
                this.Close();
            }
            else { DevExpress.XtraEditors.XtraMessageBox.Show(this, "Formulář není správně vyplněn.", "VelvaTra", MessageBoxButtons.OK, MessageBoxIcon.Error);  }
            
        }
    }
}
