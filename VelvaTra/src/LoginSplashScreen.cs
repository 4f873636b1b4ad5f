/*
 * Decides whether the user may get past the splash screen into the main form. The constructor
 * reads one Information instance and shows either the valid or the invalid licence panel. It also
 * sets a 14-day trial end and disables login when ForceStop is set or an expired demo is found. A
 * login click saves the typed login to the registry. In demo mode it then checks the user against
 * AppDBContext by password hash, or runs first-login setup when the Users table is empty;
 * otherwise it only requires IsLicenceOK. OpenMainForm shows MainForm modally while this screen is
 * hidden, then closes it.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraSplashScreen;

using VelvaTra.Data;

using VelvaTra.Data.Entity;
using VelvaTra.Detail;

using System;
using System.Linq;
using System.Windows.Forms;

namespace VelvaTra {
  public partial class LoginSplashScreen : SplashScreen {
    public LoginSplashScreen() {
      InitializeComponent();

      labelCopyright.Text = "Copyright © 2020-" + DateTime.Now.Year;
      lBadLoginInfo.Visible = false;

      _inf = new Information();
      pValidLicence.Visible = _inf.IsLicenceOK;
      pInvalidLicence.Visible = !_inf.IsLicenceOK;
      // Example: a First record created on day D gives _dateTo = D + 14. With no First record the
      // end is 14 days from now, so startup never counts as expired in that case.
      _dateTo = _inf.First == null ? DateTime.Now.AddDays(14) : _inf.First.CreateDate.AddDays(14);
      labelControl5.Text = "platnost do:  " + _dateTo.ToShortDateString();

      // ForceStop is tested second, so whenever it is set its error message appears. An expired
      // demo without ForceStop is disabled silently here and reported in OnShown.
      if (!_inf.ForceStop && _dateTo < DateTime.Now && _inf.IsDemo) {
        btLogin.Enabled = false;
      } else if (_inf.ForceStop) {
        // Pumps pending window messages before the modal box opens.
        Application.DoEvents();
        XtraMessageBox.Show(this,
          "Kontaktujte podporu VelvaTra, nalezen problém s aktivačním klíčem.", "VelvaTra", MessageBoxButtons.OK, MessageBoxIcon.Error);
        btLogin.Enabled = false;
      }

      string login = LoginStorage.LoadLogin();
      teLogin.Text = string.IsNullOrWhiteSpace(login) ? "" : login;
    }

    public override void ProcessCommand(Enum cmd, object arg) {
      base.ProcessCommand(cmd, arg);
    }
    protected override void OnShown(EventArgs e) {
      base.OnShown(e);
      tePass.Focus();

      // The expiry message is shown here, once the screen is visible. It appears even when
      // ForceStop already disabled the button.
      if (_dateTo < DateTime.Now && _inf.IsDemo) {
        btLogin.Enabled = false;
        XtraMessageBox.Show(this, "Vypršela platnost licence.", "VelvaTra", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }
    private void OpenMainForm() {
      _inf.CreateLog();

      // The cast needs comboLanguage to have a selected item; the control is disabled and starts
      // at "CZ".
      Core.Instance.Language = ((ImageComboBoxItem)comboLanguage.SelectedItem).Value.ToString();
      Functions.LoadAllLabels();
      Functions.Update();

      Cursor = Cursors.WaitCursor;
      MainForm mainForm = new();
      Core.Instance.MainForm = mainForm;
      mainForm.Initialize();

      Hide(); //only hide, not close
      Cursor = Cursors.Default;
      // ShowDialog blocks until MainForm closes, so the Close below runs only afterwards.
      mainForm.ShowDialog();
      Close(); //close after main form is closed
    }

    private void SimpleButton1_Click(object sender, EventArgs e) {
      LoginStorage.SaveLogin(teLogin.Text);

      if (_inf.IsDemo) {
        if (_inf.IsLicenceAndDonOK) {
          using AppDBContext db = new();
          string passHash = Functions.GetPasswordHash(tePass.Text);
          // The user is looked up before the empty-table check; with no users it is null and the
          // first-login branch handles the click.
          UserEntity user = db.Users.FirstOrDefault(usr => usr.Login == teLogin.Text && usr.Password == passHash);
          if (!db.Users.Any()) {
            using (FirstLoginSettingForm frm = new()) {
              frm.ShowDialog(this);
              // If the setup form closes without setting a login, this screen stays open for
              // another attempt.
              if (!frm.IsLoginSet) {
                return;
              }

              OpenMainForm();
              return;
            }
          }

          if (user == null) {
            // A failed match keeps the screen open with the red notice for a retry.
            lBadLoginInfo.Visible = true;
            return;
          }

          if (user.Login.Equals(teLogin.Text) && user.Password.Equals(passHash)) {
            OpenMainForm();
            return;
          }

          lBadLoginInfo.Visible = true;
        } else {
          XtraMessageBox.Show("Byl zjištěn neautorizovaný zásah do databáze a program nebude spuštěn.", "VelvaTra", MessageBoxButtons.OK,
            MessageBoxIcon.Error);
          return;
        }
      } else {
        if (_inf.IsLicenceOK) {
          OpenMainForm();
        } else {
          XtraMessageBox.Show(this, "Licence není aktivována pro tento stroj, proveďte aktivaci i pro tento stroj.", "VelvaTra",
            MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }
    }

    private void BtActivate_Click(object sender, EventArgs e) {
      using (DetailForm frm = new DetailForm()) {
        frm.ShowDialog(this);
        if (frm.IsActivated) {
          // Only the button is re-enabled here; the valid and invalid licence panels keep their
          // visibility.
          btLogin.Enabled = true;
        }
      }
    }

    private void BtStorno_Click(object sender, EventArgs e) {
      Close();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }

      base.Dispose(disposing);
    }

    private readonly Information _inf;
    private readonly DateTime _dateTo;
  }
}
