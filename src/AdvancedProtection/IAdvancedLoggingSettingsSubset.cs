/*
 * Stores a single flag that switches advanced logging on or off.
 */
namespace Enterprise.Configuration.Subsets.AdvancedProtection
{
  public interface IAdvancedLoggingSettingsSubset
  {
    bool IsAdvancedLoggingEnabled { get; set; }
  }
}
