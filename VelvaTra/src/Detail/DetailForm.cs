/*
 * Shows a per-station activation key and checks a typed activation code against it. The
 * constructor fills the read-only key box with the Base64 of GMSN()'s UTF-8 bytes. The activate
 * button derives the expected code from that same key; on a match it stores a history row and
 * closes with IsActivated true. Three wrong entries close the form with IsActivated false.
 */
using DevExpress.XtraEditors;
using Microsoft.EntityFrameworkCore;
using VelvaTra.Data.Entity;
using VelvaTra.Data;
using System.Text;
using System.Windows.Forms;

namespace VelvaTra.Detail
{
    public partial class DetailForm : BaseForm
    {
        private bool _isActivated;
        /// <summary>
        /// Wrong attempts left; it is decremented before the message, so the user sees 2, 1, then
        /// 0, and the form closes at 0.
        /// </summary>
        private int _badCodeCounter = 3;
        internal bool IsActivated => _isActivated;

        public DetailForm()
        {
            InitializeComponent();
            base.EnableLayout = false;

            string key = Functions.GMSN();
            byte[] bytes = Encoding.UTF8.GetBytes(key);
            teActivcationKey.Text = Convert.ToBase64String(bytes);
        }

        private void btActivate_Click(object sender, EventArgs e)
        {
            // The key is recomputed rather than read from the key box, so it matches what the user
            // was shown only while GMSN() returns the same string.
            string key = Functions.GMSN();
            string actKey = Convert.ToBase64String(Encoding.UTF8.GetBytes(key));

            string str = actKey + "aA*";

            // The expected code is the Base64 of the key text with "aA*" appended; string.Equals
            // compares ordinally, so case or stray spaces in teAC cause a mismatch.
            string generatedKey = Convert.ToBase64String(Encoding.UTF8.GetBytes(str));

            if (string.Equals(generatedKey, teAC.Text))
            {
                using (AppDBContext appDBContext = new AppDBContext())
                {
                    appDBContext.Activations.Add(new ActivationHistoryEntity
                    {
                        CreateDate = DateTime.Now,
                        ActivationCode = teAC.Text,
                        ActivationKey = actKey
                    });
                    appDBContext.SaveChanges();
                    // This is set only after SaveChanges returns, so a failed save leaves the form
                    // open and not activated.
                    _isActivated = true;
                    this.Close();
                }
            }
            else
            {
                _badCodeCounter--;
                XtraMessageBox.Show(this, $"Zadaný kod není správně. Opakujte zadání. Zbývající počet zadání: {_badCodeCounter}", "VelvaTra", MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (_badCodeCounter == 0)
                {
                    this.Close();
                }
            }
        }

        private void btPrepareEmail_Click(object sender, EventArgs e)
        {
            string actKey = teActivcationKey.Text;
            string emailText = "Dobrý den,\n\nprosím o zaslání aktivačního kódu pro VelvaTra.\n\nAktivační klíč: " + actKey + "\n\nDěkuji.\n\n[Vaše jméno]\nPokud již máte, přiložte prosím číslo dokladu.";

            Clipboard.SetText(emailText);

            XtraMessageBox.Show("Text e-mailu byl zkopírován do schránky.", "VelvaTra", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
