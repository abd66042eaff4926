using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using IXVANOR.External.Logger;

namespace IXVANOR.Cam.GenericCamUI.Helpers
{
    /// <summary>
    /// Keeps the GlobalLine user's password in one file under the user's application data,
    /// encrypted so that only the same user can read it.
    /// </summary>
    public class PasswordEncryptionHelper
    {
        private static string PasswordFilePath => Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "IXVANOR", "ToolManager", "GlobalLineUser.dat");

        public bool SaveGlobalLineUserPasswordToImage(string password)
        {
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(PasswordFilePath));
                var encryptedPassword = ProtectedData.Protect(Encoding.UTF8.GetBytes(password), null, DataProtectionScope.CurrentUser);
                File.WriteAllBytes(PasswordFilePath, encryptedPassword);
                return true;
            }
            catch (Exception exception)
            {
                Logger.Error(exception);
                return false;
            }
        }

        /// <summary>
        /// Returns null when no password has been saved.
        /// </summary>
        public string ReadGlobalLineUserPasswordFromImage()
        {
            if (!File.Exists(PasswordFilePath))
            {
                return null;
            }

            var encryptedPassword = File.ReadAllBytes(PasswordFilePath);
            return Encoding.UTF8.GetString(ProtectedData.Unprotect(encryptedPassword, null, DataProtectionScope.CurrentUser));
        }
    }
}
