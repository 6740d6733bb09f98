/*
 * Reports external-service usage flags from IIntegrationWithExternalServicesHistorySubset and
 * clears them as it reads, so each recorded use is reported once. CheckAndResetIntegrationHistory
 * loads the subset and returns false without saving when the flag is unset. Otherwise it clears
 * the flag, saves, and returns true. GetAndResetKscUsageHistory folds three flags into a
 * KscUsageHistory bitmask, and the license flag is read without being cleared.
 */
using System;

using Enterprise.Common;
using Enterprise.Common.Ksn;

namespace Enterprise.Configuration.Subsets.Integration
{
  public sealed class IntegrationWithExternalServicesHistoryProvider : IIntegrationWithExternalServicesHistoryProvider
  {
    public IntegrationWithExternalServicesHistoryProvider(IConfigurationManager configurationManager)
    {
      _configurationManager = configurationManager;
    }

    #region IIntegrationWithExternalServicesHistoryProvider Members

    public bool GetAndResetIsScomUsedFlag()
    {
      return CheckAndResetIntegrationHistory(subset => subset.IsScomUsed, subset => subset.IsScomUsed = false);
    }

    public KscUsageHistory GetAndResetKscUsageHistory()
    {
      // Starts from no bits set. For example, with the status and license flags stored as true,
      // the first call returns IsProductStatusRequestedOnce | IsLicenseInstalledOnce. The next
      // call returns only IsLicenseInstalledOnce, because the status flag was cleared and saved.
      var result = default(KscUsageHistory);

      if (CheckIsProductStatusRequestedByKscAndResetTheFlag())
        result |= KscUsageHistory.IsProductStatusRequestedOnce;

      if (CheckIsProductStatisticsRequestedByKscAndResetTheFlag())
        result |= KscUsageHistory.IsProductStatisticsRequestedOnce;

      if (IsLicenseInstalledViaKsc)
        result |= KscUsageHistory.IsLicenseInstalledOnce;

      return result;
    }

    #endregion

    #region Private Members

    private bool CheckIsProductStatusRequestedByKscAndResetTheFlag()
    {
      return CheckAndResetIntegrationHistory(subset => subset.IsProductStatusRequestedByKsc, subset => subset.IsProductStatusRequestedByKsc = false);
    }

    private bool CheckIsProductStatisticsRequestedByKscAndResetTheFlag()
    {
      return CheckAndResetIntegrationHistory(subset => subset.IsProductStatisticsRequestedByKsc, subset => subset.IsProductStatisticsRequestedByKsc = false);
    }

    private bool IsLicenseInstalledViaKsc
    {
      get
      {
        // We are not going to reset this flag in any case.
        return _configurationManager.Load<IIntegrationWithExternalServicesHistorySubset>().IsLicenseInstalledViaKsc;
      }
    }

    /// <summary>
    /// Each call loads its own copy of the subset. A save happens only when the flag was set, so
    /// reading an unset flag writes nothing.
    /// </summary>
    private bool CheckAndResetIntegrationHistory(
      Func<IIntegrationWithExternalServicesHistorySubset, bool> check,
      Action<IIntegrationWithExternalServicesHistorySubset> reset)
    {
      var subset = _configurationManager.Load<IIntegrationWithExternalServicesHistorySubset>();

      if (!check(subset))
        return false;

      reset(subset);

      _configurationManager.Save(subset);

      return true;
    }

    private readonly IConfigurationManager _configurationManager;

    #endregion
  }
}
