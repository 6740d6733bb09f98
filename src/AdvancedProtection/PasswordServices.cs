/*
 * Hashes passwords with salted PBKDF2-SHA256 into a text record and checks candidate passwords
 * against the record kept in IAdvancedProtectionSubset. CreateHash draws a fresh random 16-byte
 * salt and writes "iterations$salt$hash" with both byte arrays in Base64. PasswordMatches splits
 * the stored record, recomputes with the same iteration count and salt, and compares the two
 * strings. When the record lacks three parts, it falls back to a plain SHA-256 form.
 */
using System;
using System.Globalization;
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
      var parts = (settings.PasswordHash ?? string.Empty).Split('$');
      // Base64 never contains '$', so a record from CreateHash always splits into exactly three
      // parts, such as "600000$<24-char salt>$<44-char hash>". A null or empty PasswordHash gives
      // one part and takes the unstretched branch, whose non-empty result never equals it, so it
      // never matches.
      var hash = parts.Length == 3
                   ? CreateHash(password, int.Parse(parts[0], CultureInfo.InvariantCulture), Convert.FromBase64String(parts[1]))
                   : CreateUnstretchedHash(password);
      return hash.Equals(settings.PasswordHash, StringComparison.InvariantCulture);
    }

    #endregion

    #region Private Members

    public static string CreateHash(string password)
    {
      return CreateHash(password, Iterations, RandomNumberGenerator.GetBytes(SaltSizeInBytes));
    }

    private static string CreateHash(string password, int iterations, byte[] salt)
    {
      var hash = Rfc2898DeriveBytes.Pbkdf2(Encoding.UTF8.GetBytes(Salt(password)), salt, iterations, HashAlgorithmName.SHA256, HashSizeInBytes);
      return iterations.ToString(CultureInfo.InvariantCulture) + "$" + Convert.ToBase64String(salt) + "$" + Convert.ToBase64String(hash);
    }

    // Reads the hashes stored before they were salted per password and stretched.
    private static string CreateUnstretchedHash(string password)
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

    private const int Iterations = 600000;
    private const int SaltSizeInBytes = 16;
    private const int HashSizeInBytes = 32;
  }
}
