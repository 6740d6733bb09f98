/*
 * Persisted flags recording whether SCOM was used and which status, statistics and license actions
 * came through KSC.
 */
namespace Enterprise.Configuration.Subsets.Integration
{
  public interface IIntegrationWithExternalServicesHistorySubset
  {
    bool IsScomUsed { get; set; }
    bool IsProductStatusRequestedByKsc { get; set; }
    bool IsProductStatisticsRequestedByKsc { get; set; }
    bool IsLicenseInstalledViaKsc { get; set; }
  }
}
