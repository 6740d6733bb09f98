/*
 * An email message template that also carries additional recipient addresses.
 */
namespace Enterprise.Configuration.Subsets.Notifications
{
  public interface IEmailMessageWithAddressesSettings : IEmailMessageSettings
  {
    string AdditionalAddresses { get; set; }
  }
}
