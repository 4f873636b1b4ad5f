using System;
using System.Linq;
using System.Windows.Forms;
using VelvaTra.Data;
using VelvaTra.Detail;
using Xunit;

namespace VelvaTra.Tests
{
    public class StartTests
    {
        private static LoginSplashScreen ShowLogin(string login, string password)
        {
            LoginSplashScreen splash = TestApp.Start().LoginSplashScreen;
            splash.Show();
            TestApp.Find<TextBox>(splash, "teLogin").Text = login;
            TestApp.Find<TextBox>(splash, "tePass").Text = password;
            return splash;
        }

        [Fact]
        public void FirstLoginStoresTheUserAndOpensTheMainWindow()
        {
            LoginSplashScreen splash = ShowLogin("", "");
            bool mainShown = false;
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
                TestApp.Press("Yes");
                form.Close();
            });
            TestApp.Click(splash, "btLogin");

            Assert.True(mainShown);
            using AppDBContext db = new();
            var user = db.Users.Single();
            Assert.Equal("JAN", user.Login);
            Assert.Equal(Functions.GetPasswordHash("tajne"), user.Password);
            Assert.Equal(new[] { "List1", "List2", "List3", "List4", "List5" }, db.ListFields.Select(l => l.FldName).OrderBy(n => n).ToArray());
        }
    }
}
