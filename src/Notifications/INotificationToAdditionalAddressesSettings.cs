/*
 * A switch and an address string for sending notifications to additional addresses.
 */
namespace Enterprise.Configuration.Subsets.Notifications
{
  public interface INotificationToAdditionalAddressesSettings
  {
    bool DoSendToAdditionalAddresses { get; set; }
    string AdditionalAddresses { get; set; }
  }
}
