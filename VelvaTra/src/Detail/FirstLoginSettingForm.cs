/*
 * Creates the first user account and seeds default list fields. Both boxes are marked as required,
 * and OK rejects an empty login or password. A valid entry saves the upper-cased login, the
 * SHA-256 hash of the password in Base64, and the fixed name "DEMO". It then adds five list-field
 * rows through a separate context and closes. Callers read IsLoginSet to learn whether an account
 * was created; closing the form any other way leaves it false.
 */
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Microsoft.EntityFrameworkCore;
using VelvaTra.Data;
using VelvaTra.Data.Entity;

namespace VelvaTra.Detail
{
    public partial class FirstLoginSettingForm : BaseForm
    {
        private bool _isLoginSet;
        private bool _passwordVisible = false;

        public FirstLoginSettingForm()
        {
            InitializeComponent();
            base.EnableLayout = false;
            teLogin.BackColor = VelvaTraColor.RequieredColor;
            tePass.BackColor = VelvaTraColor.RequieredColor;
        }

        internal bool IsLoginSet => _isLoginSet;

        private void btShowPassword_Click(object sender, EventArgs e)
        {
            // Each click flips the state; a PasswordChar of '\0' shows plain text, and '*' masks
            // it again.
            _passwordVisible = !_passwordVisible;

            if (_passwordVisible)
            {
                tePass.Properties.PasswordChar = '\0';
                return;
            }
            tePass.Properties.PasswordChar = '*';

        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // Only empty strings are rejected, so a whitespace-only login or password passes the
            // check.
            if (!string.IsNullOrEmpty(tePass.Text) && !string.IsNullOrEmpty(teLogin.Text))
            {
                using(SHA256 sha256 = SHA256.Create())
                {
                    byte[] bytes = Encoding.UTF8.GetBytes(tePass.Text);
                    // A SHA-256 digest is always 32 bytes, so the stored Base64 text is always 44
                    // characters, whatever the password length.
                    string passwordHash = Convert.ToBase64String(sha256.ComputeHash(bytes));

                    using AppDBContext appDBContext = new AppDBContext();
                    appDBContext.Users.Add(new UserEntity
                    {
                        CreateDate = DateTime.Now,
                        Login = teLogin.Text.ToUpper(),
                        Password = passwordHash,
                        Name = "DEMO"
                    });
                    appDBContext.SaveChanges();
                    // The flag is set before the seeding step; if SetDefaultValues throws, the
                    // user row is already saved and IsLoginSet is true, but the form does not
                    // close.
                    _isLoginSet = true;
                    this.SetDefaultValues();
                    this.Close();
                }
            }
            else
            {
                XtraMessageBox.Show(this, "Vyplňte povinné položky.", "VelvaTra", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private ListEntity CreateList(string fldName, string code)
        {
            // FldName and ListCode receive the same text in every call here; DataType and TblName
            // are fixed.
            return new ListEntity { CreateDate = DateTime.Now, DataType = "String", FldName = fldName, ListCode = code, TblName = "Item" };
        }

        private void SetDefaultValues()
        {
            using AppDBContext appDBContext = new AppDBContext();
            
            
            appDBContext.ListFields.Add(CreateList("List1", "List1"));
            appDBContext.ListFields.Add(CreateList("List2", "List2"));
            appDBContext.ListFields.Add(CreateList("List3", "List3"));
            appDBContext.ListFields.Add(CreateList("List4", "List4"));
            appDBContext.ListFields.Add(CreateList("List5", "List5"));

            // A single SaveChanges inserts all five rows together, independently of the earlier
            // save of the user row.
            appDBContext.SaveChanges();
        }
    }
}
