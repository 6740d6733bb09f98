/*
 * Holds the password-protection switch and the stored password hash text that PasswordServices
 * checks against.
 */
namespace Enterprise.Configuration.Subsets.AdvancedProtection
{
  public interface IAdvancedProtectionSubset
  {
    bool IsPasswordProtectionEnabled { get; set; }
    string PasswordHash { get; set; }
  }
}
