/*
 * Adds an administrator recipient switch, on by default, to additional-address settings.
 */
using Enterprise.Common;

namespace Enterprise.Configuration.Subsets.Notifications
{
  public interface IEmailSendingSettings : IAdditionalEmailAddressesSettings
  {
    [DefaultPropertyValue(true)]
    bool SendToAdministrator { get; set; }
  }
}
