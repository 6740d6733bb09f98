/*
 * License notification settings that add an expiration warning period, validated to between 1 and
 * 30 days.
 */
using Enterprise.Configuration.Validation;

namespace Enterprise.Configuration.Subsets.Notifications
{
  public interface ICommonLicenseNotificationsSettings : ICommonSystemEventsNotificationsSettings, INotificationToAdditionalAddressesSettings
  {
    [IntRangeValidator(LowerBound = 1, UpperBound = 30)]
    int ExpirationDays { get; set; }
  }
}
