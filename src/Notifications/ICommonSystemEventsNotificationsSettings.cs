/*
 * Adds an administrator recipient switch to additional-address notification settings.
 */
namespace Enterprise.Configuration.Subsets.Notifications
{
  public interface ICommonSystemEventsNotificationsSettings : INotificationToAdditionalAddressesSettings
  {
    bool DoSendToAdministrator { get; set; }
  }
}
