/*
 * A licensing debug-mode switch paired with a settable date.
 */
using System;

namespace Enterprise.Configuration.Subsets.Licensing
{
  public interface ILicensingDebuggingSettingsSubset
  {
    Boolean IsDebugModeEnabled { get; set; }
    DateTime Date { get; set; }
  }
}
