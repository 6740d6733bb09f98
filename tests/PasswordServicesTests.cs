/*
 * Checks PasswordServices against an advanced protection subset loaded from the in-memory store. A
 * hash from CreateHash matches only the exact password, and letter case counts. Two hashes of the
 * same password differ from each other yet both match. A base64 SHA-256 of a fixed prefix followed
 * by the password is still accepted by PasswordMatches.
 */
using System;
using System.Security.Cryptography;
using System.Text;

using Enterprise.Configuration.Subsets.AdvancedProtection;

using Xunit;

namespace Enterprise.Configuration.Subsets.Tests
{
  public class PasswordServicesTests
  {
    [Fact]
    public void HashMatchesItsPasswordAndNotAnother()
    {
      var settings = new ConfigurationManager().Load<IAdvancedProtectionSubset>();
      settings.PasswordHash = PasswordServices.CreateHash("s3cret");

      Assert.True(PasswordServices.PasswordMatches("s3cret", settings));
      Assert.False(PasswordServices.PasswordMatches("S3cret", settings));

      var first = settings.PasswordHash;
      settings.PasswordHash = PasswordServices.CreateHash("s3cret");
      // The stored text differs between two calls for one password, so hashes can't be compared as
      // strings; only PasswordMatches tells whether a password fits.
      Assert.NotEqual(first, settings.PasswordHash);
      Assert.True(PasswordServices.PasswordMatches("s3cret", settings));
    }

    [Fact]
    public void HashStoredBeforeStretchingStillMatches()
    {
      var settings = new ConfigurationManager().Load<IAdvancedProtectionSubset>();
      // Builds that hash by hand: the UTF-8 bytes of the prefix joined with the password, one
      // SHA-256 pass, then base64.
      settings.PasswordHash = Convert.ToBase64String(SHA256.HashData(Encoding.UTF8.GetBytes("SALT_PLACEHOLDER" + "s3cret")));

      Assert.True(PasswordServices.PasswordMatches("s3cret", settings));
      Assert.False(PasswordServices.PasswordMatches("S3cret", settings));
    }
  }
}
