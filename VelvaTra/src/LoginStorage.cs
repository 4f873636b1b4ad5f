/*
 * Keeps the last-used login in the string value "Login" under HKCU\Software\VelvaTra. LoadLogin
 * returns null when the key or value is missing or isn't a string.
 */
using Microsoft.Win32;

namespace VelvaTra {
  public class LoginStorage {
    private const string RegistryPath = @"Software\VelvaTra";

    public static void SaveLogin(string login) {
      using var key = Registry.CurrentUser.CreateSubKey(RegistryPath);
      if (key == null) {
        return;
      }

      key.SetValue("Login", login, RegistryValueKind.String);
    }

    public static string LoadLogin() {
      using var key = Registry.CurrentUser.OpenSubKey(RegistryPath);
      return key?.GetValue("Login") as string;
    }
  }
}
