/*
 * Tests the login splash screen by driving its real forms. Each test starts the app through
 * TestApp and fills the text boxes. It then registers one OnModal handler per dialog, in the order
 * the dialogs are expected to open, and clicks a button. Finally it checks the recorded messages,
 * the visible controls, the database and the file on disk. LoginFirstTime is the shared setup: it
 * creates the JAN user, and tests that log in again restart with keepData so that user is kept.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VelvaTra.Data;
using VelvaTra.Detail;
using Xunit;

namespace VelvaTra.Tests
{
    public class StartTests
    {
        /// <summary>
        /// The main window writes this file when it closes after the log is ended. Tests check that
        /// it exists, or overwrite it so it no longer matches the log.
        /// </summary>
        private static string DonFile => Path.Combine(TestApp.DataPath, "appdata.db-don");

        /// <summary>
        /// keepData is passed to TestApp.Start. Tests that log in after LoginFirstTime pass true so
        /// the user created there survives the restart.
        /// </summary>
        private static LoginSplashScreen ShowLogin(string login, string password, bool keepData = false)
        {
            LoginSplashScreen splash = TestApp.Start(keepData).LoginSplashScreen;
            splash.Show();
            TestApp.Find<TextBox>(splash, "teLogin").Text = login;
            TestApp.Find<TextBox>(splash, "tePass").Text = password;
            return splash;
        }

        /// <summary>The first login on an empty database: sets JAN / tajne, closes the wizard and the main window.</summary>
        private static bool LoginFirstTime()
        {
            LoginSplashScreen splash = ShowLogin("", "");
            bool mainShown = false;
            // The handlers must match the order the dialogs open: first-login settings, then the
            // wizard, then the main form.
            TestApp.OnModal(form =>
            {
                Assert.IsType<FirstLoginSettingForm>(form);
                TestApp.Find<TextBox>(form, "teLogin").Text = "jan";
                TestApp.Find<TextBox>(form, "tePass").Text = "tajne";
                TestApp.Click(form, "btOK");
            });
            TestApp.OnModal(form => { Assert.IsType<Wizard.MainWizard>(form); form.Close(); });
            TestApp.OnModal(form =>
            {
                mainShown = form is MainForm;
                // Answers the question raised by closing the main window. The closing test shows
                // that "No" keeps it open.
                TestApp.Press("Yes");
                form.Close();
            });
            TestApp.Click(splash, "btLogin");
            // True only if the third modal form was a MainForm.
            return mainShown;
        }

        [Fact]
        public void LoginScreenShowsTheDemoValidityAndTheLastLogin()
        {
            // The saved login should appear in teLogin on the next start.
            LoginStorage.SaveLogin("EVA");
            LoginSplashScreen splash = TestApp.Start().LoginSplashScreen;
            splash.Show();

            // Without an activation the invalid-licence panel shows, and the demo expires 14 days
            // from today.
            Assert.True(TestApp.Find<Panel>(splash, "pInvalidLicence").Visible);
            Assert.False(TestApp.Find<Panel>(splash, "pValidLicence").Visible);
            Assert.Equal("platnost do:  " + DateTime.Now.AddDays(14).ToShortDateString(), TestApp.Find<Label>(splash, "labelControl5").Text);
            Assert.Equal("EVA", TestApp.Find<TextBox>(splash, "teLogin").Text);
        }

        [Fact]
        public void FirstLoginStoresTheUserAndOpensTheMainWindow()
        {
            Assert.True(LoginFirstTime());

            using AppDBContext db = new();
            // Single also proves exactly one user was created. The login "jan" is stored
            // uppercased, and the password is stored only as its hash.
            var user = db.Users.Single();
            Assert.Equal("JAN", user.Login);
            Assert.Equal(Functions.GetPasswordHash("tajne"), user.Password);
            // The first login also creates the five list fields, compared here in sorted order.
            Assert.Equal(new[] { "List1", "List2", "List3", "List4", "List5" }, db.ListFields.Select(l => l.FldName).OrderBy(n => n).ToArray());
        }

        [Fact]
        public void FirstLoginFormStaysWithoutBothFieldsAndClosingItLeavesTheLoginScreen()
        {
            LoginSplashScreen splash = ShowLogin("", "");
            // Only the login is filled in, so OK raises a message instead of closing the form. The
            // inner handler checks the form is still open, then closes it.
            TestApp.OnModal(form =>
            {
                TestApp.Find<TextBox>(form, "teLogin").Text = "jan";
                TestApp.OnModal(message =>
                {
                    message.Close();
                    Assert.True(form.Visible);
                    form.Close();
                });
                TestApp.Click(form, "btOK");
            });
            TestApp.Click(splash, "btLogin");

            Assert.Equal(new[] { "Vyplňte povinné položky." }, TestApp.Messages);
            Assert.True(splash.Visible);
            using AppDBContext db = new();
            Assert.False(db.Users.Any());
        }

        [Fact]
        public void LaterLoginOpensTheMainWindowOnlyWithTheRightPassword()
        {
            LoginFirstTime();

            // A wrong password only shows lBadLoginInfo and leaves the splash open, so the same
            // splash is reused below.
            LoginSplashScreen splash = ShowLogin("JAN", "spatne", keepData: true);
            TestApp.Click(splash, "btLogin");
            Assert.True(TestApp.Find<Label>(splash, "lBadLoginInfo").Visible);

            bool mainShown = false;
            TestApp.OnModal(form =>
            {
                mainShown = form is MainForm;
                TestApp.Press("Yes");
                form.Close();
            });
            TestApp.Find<TextBox>(splash, "tePass").Text = "tajne";
            TestApp.Click(splash, "btLogin");
            Assert.True(mainShown);
        }

        [Fact]
        public void StornoClosesTheLoginScreen()
        {
            LoginSplashScreen splash = ShowLogin("", "");
            TestApp.Click(splash, "btStorno");
            // Either outcome counts: the splash may be disposed or merely hidden.
            Assert.True(splash.IsDisposed || !splash.Visible);
        }

        [Fact]
        public void ActivationShowsTheMachineKeyAndClosesAfterThreeWrongCodes()
        {
            LoginSplashScreen splash = ShowLogin("", "");
            // The expected machine key is the Base64 of the UTF-8 bytes of GMSN.
            string key = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(Functions.GMSN()));
            bool closed = false;
            TestApp.OnModal(form =>
            {
                Assert.Equal(key, TestApp.Find<TextBox>(form, "teActivcationKey").Text);
                TestApp.Find<TextBox>(form, "teAC").Text = "neplatny";
                // Each wrong code shows the remaining count (2, 1, then 0), and the third wrong
                // code closes the form.
                for (int i = 0; i < 3; i++)
                {
                    TestApp.Click(form, "btA");
                }
                closed = !form.Visible;
            });
            TestApp.Click(splash, "btActivate");

            Assert.Equal(new[] { 2, 1, 0 }.Select(n => "Zadaný kod není správně. Opakujte zadání. Zbývající počet zadání: " + n), TestApp.Messages);
            Assert.True(closed);
            using AppDBContext db = new();
            // Wrong codes must not store any activation.
            Assert.False(db.Activations.Any());
        }

        [Fact]
        public void ClosingTheMainWindowAsksThenWritesTheLogEndAndTheDonFile()
        {
            LoginSplashScreen splash = ShowLogin("", "");
            TestApp.OnModal(form =>
            {
                TestApp.Find<TextBox>(form, "teLogin").Text = "jan";
                TestApp.Find<TextBox>(form, "tePass").Text = "tajne";
                TestApp.Click(form, "btOK");
            });
            TestApp.OnModal(form => form.Close());
            // "No" followed by Close leaves the window open with no don file yet. "Yes" then lets
            // it close.
            TestApp.OnModal(form =>
            {
                TestApp.Press("No");
                form.Close();
                Assert.True(form.Visible);
                Assert.False(File.Exists(DonFile));
                TestApp.Press("Yes");
                form.Close();
            });
            TestApp.Click(splash, "btLogin");

            using AppDBContext db = new();
            // Closing leaves one log row marked ended and writes the don file.
            Assert.True(db.MiniLogs.Single().LogEnd);
            Assert.True(File.Exists(DonFile));
        }

        [Fact]
        public void ADonFileThatNoLongerMatchesTheLogRefusesTheNextLogin()
        {
            LoginFirstTime();
            // Replaces the don file's content so it no longer matches the log. The next login must
            // then be refused with this one message.
            File.WriteAllBytes(DonFile, new byte[32]);

            LoginSplashScreen splash = ShowLogin("JAN", "tajne", keepData: true);
            TestApp.Click(splash, "btLogin");

            Assert.Equal(new[] { "Byl zjištěn neautorizovaný zásah do databáze a program nebude spuštěn." }, TestApp.Messages);
        }
    }
}
