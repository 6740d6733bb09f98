using System;

using Enterprise.Common;
using Enterprise.Configuration.Validation;

namespace Enterprise.Configuration.Subsets.Miscellaneous
{
  /// <summary>
  /// The defaults marked true turn on safe scan mode, crash dumps, passing file extensions to Isys
  /// and the VSAPI interceptor unless they are switched off.
  /// </summary>
  public interface IDebuggingSettings
  {
    Boolean IsDebugModeEnabled { get; set; }

    [DefaultPropertyValue(true)]
    Boolean IsSafeScanModeEnabled { get; set; }

    [DefaultPropertyValue(true)]
    Boolean CreateCrashDumpOnUnhandledExceptions { get; set; }

    Boolean IsDlpActiveCategoryListAppliedSynchronously { get; set; }

    [DefaultPropertyValue(true)]
    Boolean DoProvideFileExtensionToIsys { get; set; }

    [DefaultPropertyValue(false)]
    Boolean IsAllComplianceCategoriesShouldBeUsed { get; set; }

    [DefaultPropertyValue(true)]
    Boolean IsVsapiInterceptorEnabled { get; set; }

    Guid LogFilesRotationHandlerGuid { get; set; }

    /// <returns>True if Anti Phishing with silent detect is enabled.</returns>
    Boolean IsAntiPhishingSilentDetectEnabled { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether to use the last successfully saved installation parameters as defaults in Installers wizard.
    /// </summary>
    /// <value>
    /// If <c>true</c>, settings used for the previous installation may only be used as defaults (launch using launcher or update existing).
    /// </value>
    Boolean UseLastInstallationData { get; set; }
  }
}
