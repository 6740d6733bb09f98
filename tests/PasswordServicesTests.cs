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
    }
  }
}
