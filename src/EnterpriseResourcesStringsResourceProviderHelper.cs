/*
 * Gives typed access to the strings of one embedded resource set. A single static ResourceManager
 * is built over a base name inside this assembly, and a run of extension methods on
 * IResourceProvider each fetch one fixed key through the provider passed in. The manager is
 * exposed so a caller can build a provider on it, as the example does before any helper runs. The
 * helpers never touch the manager directly, so the strings they return depend entirely on the
 * provider. Only the validator message takes an argument and formats it; every other method
 * returns the looked-up text as it comes.
 */
using System.Globalization;
using System.Resources;

using Enterprise.Common.Localizing;

namespace Enterprise.Configuration.Subsets
{
  /// <summary>
  /// Typed access to the strings of EnterpriseResourcesStrings.restext, embedded in this library.
  /// </summary>
  public static class EnterpriseResourcesStringsResourceProviderHelper
  {
    /// <summary>
    /// Returns the one shared instance, created once when the class is first used; a
    /// ResourceManager loads nothing until a string is first looked up through it.
    /// </summary>
    public static ResourceManager ResourceManager
    {
      get { return _resourceManager; }
    }

    /// <summary>
    /// Looks up the pattern and fills it with maximum as argument 0 under the current culture. A
    /// pattern with a placeholder index above 0 or unbalanced braces makes string.Format throw
    /// FormatException. Because maximum is already a string, the culture does not change how it is
    /// written, and a null maximum fills its slot with an empty string.
    /// </summary>
    public static string GetString_Configuration_PeriodicalScheduleValidatorMessage(this IResourceProvider resourceProvider, string maximum)
    {
      return string.Format(CultureInfo.CurrentCulture, resourceProvider.GetString("Configuration_PeriodicalScheduleValidatorMessage"), maximum);
    }

    /// <summary>
    /// This and every getter after it takes no argument of its own. It passes the key literal
    /// unchanged and returns the provider's text unformatted, so any braces in it reach the caller
    /// as they are. Called on a null provider it throws NullReferenceException, since an extension
    /// method can be invoked on a null receiver.
    /// </summary>
    public static string GetString_FilterOperation_After(this IResourceProvider resourceProvider)
    {
      return resourceProvider.GetString("FilterOperation_After");
    }

    public static string GetString_FilterOperation_Before(this IResourceProvider resourceProvider)
    {
      return resourceProvider.GetString("FilterOperation_Before");
    }

    public static string GetString_FilterOperation_Contains(this IResourceProvider resourceProvider)
    {
      return resourceProvider.GetString("FilterOperation_Contains");
    }

    /// <summary>
    /// Keys are plain string literals that the compiler does not check, so a key that differs from
    /// its resource entry shows up only when the lookup runs.
    /// </summary>
    public static string GetString_FilterOperation_DateEquals(this IResourceProvider resourceProvider)
    {
      return resourceProvider.GetString("FilterOperation_DateEquals");
    }

    public static string GetString_FilterOperation_Equals(this IResourceProvider resourceProvider)
    {
      return resourceProvider.GetString("FilterOperation_Equals");
    }

    public static string GetString_FilterOperation_Range(this IResourceProvider resourceProvider)
    {
      return resourceProvider.GetString("FilterOperation_Range");
    }

    /// <summary>
    /// A ResourceManager compares names case-sensitively unless its IgnoreCase is set, and this
    /// file never sets it, so each literal must match its entry exactly, case included.
    /// </summary>
    public static string GetString_Reports_Monthly(this IResourceProvider resourceProvider)
    {
      return resourceProvider.GetString("Reports_Monthly");
    }

    public static string GetString_Reports_PeriodOfDays(this IResourceProvider resourceProvider)
    {
      return resourceProvider.GetString("Reports_PeriodOfDays");
    }

    public static string GetString_Reports_Weekly(this IResourceProvider resourceProvider)
    {
      return resourceProvider.GetString("Reports_Weekly");
    }

    /// <summary>
    /// Nothing is cached here, so every call performs a fresh lookup through the provider; a
    /// ResourceManager keeps the resource sets it has loaded, so repeated lookups do not reload the
    /// embedded resource.
    /// </summary>
    public static string GetString_Updater_BasesCheckFailed(this IResourceProvider resourceProvider)
    {
      return resourceProvider.GetString("Updater_BasesCheckFailed");
    }

    public static string GetString_Updater_BasesNotConsistentAfterUpdate(this IResourceProvider resourceProvider)
    {
      return resourceProvider.GetString("Updater_BasesNotConsistentAfterUpdate");
    }

    public static string GetString_Updater_BasesUpdateFailed(this IResourceProvider resourceProvider)
    {
      return resourceProvider.GetString("Updater_BasesUpdateFailed");
    }

    public static string GetString_Updater_Cancelled(this IResourceProvider resourceProvider)
    {
      return resourceProvider.GetString("Updater_Cancelled");
    }

    public static string GetString_Updater_CantConnectAdminServer(this IResourceProvider resourceProvider)
    {
      return resourceProvider.GetString("Updater_CantConnectAdminServer");
    }

    public static string GetString_Updater_CantConnectInetServer(this IResourceProvider resourceProvider)
    {
      return resourceProvider.GetString("Updater_CantConnectInetServer");
    }

    public static string GetString_Updater_CantConnectToProxy(this IResourceProvider resourceProvider)
    {
      return resourceProvider.GetString("Updater_CantConnectToProxy");
    }

    public static string GetString_Updater_ComponentRejectedByProduct(this IResourceProvider resourceProvider)
    {
      return resourceProvider.GetString("Updater_ComponentRejectedByProduct");
    }

    public static string GetString_Updater_CurrentVersionIsNewer(this IResourceProvider resourceProvider)
    {
      return resourceProvider.GetString("Updater_CurrentVersionIsNewer");
    }

    public static string GetString_Updater_DnsCantResolveName(this IResourceProvider resourceProvider)
    {
      return resourceProvider.GetString("Updater_DnsCantResolveName");
    }

    public static string GetString_Updater_DnsCantResolveProxy(this IResourceProvider resourceProvider)
    {
      return resourceProvider.GetString("Updater_DnsCantResolveProxy");
    }

    public static string GetString_Updater_DownloadError(this IResourceProvider resourceProvider)
    {
      return resourceProvider.GetString("Updater_DownloadError");
    }

    public static string GetString_Updater_DownloadTimeout(this IResourceProvider resourceProvider)
    {
      return resourceProvider.GetString("Updater_DownloadTimeout");
    }

    public static string GetString_Updater_FailedToCreateFolder(this IResourceProvider resourceProvider)
    {
      return resourceProvider.GetString("Updater_FailedToCreateFolder");
    }

    public static string GetString_Updater_FtpAuthorizationError(this IResourceProvider resourceProvider)
    {
      return resourceProvider.GetString("Updater_FtpAuthorizationError");
    }

    public static string GetString_Updater_GenericFileOperationFailure(this IResourceProvider resourceProvider)
    {
      return resourceProvider.GetString("Updater_GenericFileOperationFailure");
    }

    public static string GetString_Updater_InternalError(this IResourceProvider resourceProvider)
    {
      return resourceProvider.GetString("Updater_InternalError");
    }

    public static string GetString_Updater_InvalidSignature(this IResourceProvider resourceProvider)
    {
      return resourceProvider.GetString("Updater_InvalidSignature");
    }

    public static string GetString_Updater_LicenseExpired(this IResourceProvider resourceProvider)
    {
      return resourceProvider.GetString("Updater_LicenseExpired");
    }

    /// <summary>
    /// A ResourceManager lookup that names no culture uses the current UI culture and falls back
    /// through parent cultures to the neutral resources, so a string missing from a translation
    /// still resolves if the neutral set has it.
    /// </summary>
    public static string GetString_Updater_NoError(this IResourceProvider resourceProvider)
    {
      return resourceProvider.GetString("Updater_NoError");
    }

    public static string GetString_Updater_NoOperationRequested(this IResourceProvider resourceProvider)
    {
      return resourceProvider.GetString("Updater_NoOperationRequested");
    }

    public static string GetString_Updater_NoReservedUpdateDescription(this IResourceProvider resourceProvider)
    {
      return resourceProvider.GetString("Updater_NoReservedUpdateDescription");
    }

    public static string GetString_Updater_NoSourceFile(this IResourceProvider resourceProvider)
    {
      return resourceProvider.GetString("Updater_NoSourceFile");
    }

    public static string GetString_Updater_NoSuchFileOrDirectory(this IResourceProvider resourceProvider)
    {
      return resourceProvider.GetString("Updater_NoSuchFileOrDirectory");
    }

    public static string GetString_Updater_NotAllComponentsAreUpdated(this IResourceProvider resourceProvider)
    {
      return resourceProvider.GetString("Updater_NotAllComponentsAreUpdated");
    }

    public static string GetString_Updater_NotEnoughPermissions(this IResourceProvider resourceProvider)
    {
      return resourceProvider.GetString("Updater_NotEnoughPermissions");
    }

    public static string GetString_Updater_NothingToUpdate(this IResourceProvider resourceProvider)
    {
      return resourceProvider.GetString("Updater_NothingToUpdate");
    }

    public static string GetString_Updater_OutOfDiskSpace(this IResourceProvider resourceProvider)
    {
      return resourceProvider.GetString("Updater_OutOfDiskSpace");
    }

    public static string GetString_Updater_ProxyAuthorizationError(this IResourceProvider resourceProvider)
    {
      return resourceProvider.GetString("Updater_ProxyAuthorizationError");
    }

    public static string GetString_Updater_RemoteHostHasClosedConnection(this IResourceProvider resourceProvider)
    {
      return resourceProvider.GetString("Updater_RemoteHostHasClosedConnection");
    }

    public static string GetString_Updater_RetranslationSuccessful(this IResourceProvider resourceProvider)
    {
      return resourceProvider.GetString("Updater_RetranslationSuccessful");
    }

    public static string GetString_Updater_ServerAuthentificationError(this IResourceProvider resourceProvider)
    {
      return resourceProvider.GetString("Updater_ServerAuthentificationError");
    }

    public static string GetString_Updater_UnexpectedStatus(this IResourceProvider resourceProvider)
    {
      return resourceProvider.GetString("Updater_UnexpectedStatus");
    }

    public static string GetString_Updater_UpdateDescriptionDamaged(this IResourceProvider resourceProvider)
    {
      return resourceProvider.GetString("Updater_UpdateDescriptionDamaged");
    }

    public static string GetString_Updater_UpdateSuccessfulRetranslationFailed(this IResourceProvider resourceProvider)
    {
      return resourceProvider.GetString("Updater_UpdateSuccessfulRetranslationFailed");
    }

    public static string GetString_Updater_UrlsExhausted(this IResourceProvider resourceProvider)
    {
      return resourceProvider.GetString("Updater_UrlsExhausted");
    }

    public static string GetString_Updater_WrongKey(this IResourceProvider resourceProvider)
    {
      return resourceProvider.GetString("Updater_WrongKey");
    }

    /// <summary>
    /// The base name must equal the embedded resource's manifest name without its .resources
    /// extension. Otherwise the first lookup throws MissingManifestResourceException, not this
    /// constructor. As the only static field, it is initialized before any member above can read
    /// it.
    /// </summary>
    private static readonly ResourceManager _resourceManager =
      new ResourceManager("Enterprise.Configuration.Subsets.EnterpriseResourcesStrings", typeof(EnterpriseResourcesStringsResourceProviderHelper).Assembly);
  }
}
