using System;
using System.Security;
using System.Security.Cryptography;
using System.Text;

using Enterprise.Common;
using Enterprise.Common.ConfigurationManagement;

namespace Enterprise.Configuration.Subsets.AdvancedProtection
{
  public static class PasswordServices
  {
    #region Public Static Members

    public static bool PasswordMatches(string password, IAdvancedProtectionSubset settings)
    {
      return CreateHash(password).Equals(settings.PasswordHash, StringComparison.InvariantCulture);
    }

    #endregion

    #region Private Members

    public static string CreateHash(string password)
    {
      using (var sha256 = SHA256.Create())
      {
        return Convert.ToBase64String(sha256.ComputeHash(Encoding.UTF8.GetBytes(Salt(password))));
      }
    }

    private static string Salt(string password)
    {
      return "SALT_PLACEHOLDER" + password;
    }

    #endregion
  }
}
