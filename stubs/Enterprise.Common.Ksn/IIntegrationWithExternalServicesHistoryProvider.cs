// Stand-in for the integration history contract of the maker's common library (Enterprise.Common.Ksn).
using System;

namespace Enterprise.Common.Ksn
{
  [Flags]
  public enum KscUsageHistory
  {
    IsProductStatusRequestedOnce = 1,
    IsProductStatisticsRequestedOnce = 2,
    IsLicenseInstalledOnce = 4
  }

  public interface IIntegrationWithExternalServicesHistoryProvider
  {
    bool GetAndResetIsScomUsedFlag();

    KscUsageHistory GetAndResetKscUsageHistory();
  }
}
