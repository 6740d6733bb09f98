/*
 * A switch for sending to extra addresses, plus the addresses. Once the switch is true, validation
 * requires AdditionalEmailAddresses to hold at least one character.
 */
using Enterprise.Configuration.Subsets.Validation;

namespace Enterprise.Configuration.Subsets.Notifications
{
  public interface IAdditionalEmailAddressesSettings
  {
    bool SendToAdditionalEmailAddresses { get; set; }

    [MustMatchRegexIfOtherPropertyMatches(RegularExpression = "^.+$", OtherPropertyName = "SendToAdditionalEmailAddresses",
      OtherPropertyValue = true, MessageTemplateResourceId = "Reports_EmptyAdditionalEmailAddresses")]
    string AdditionalEmailAddresses { get; set; }
  }
}
