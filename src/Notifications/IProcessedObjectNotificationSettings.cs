/*
 * Pairs the administrator's email message settings with those used for additional recipient
 * addresses.
 */
namespace Enterprise.Configuration.Subsets.Notifications
{
  public interface IProcessedObjectNotificationSettings
  {
    IEmailMessageSettings AdministratorEmailMessageSettings { get; set; }
    IEmailMessageWithAddressesSettings AdditionalAddressesEmailMessageSettings { get; set; }
  }
}
