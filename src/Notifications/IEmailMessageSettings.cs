/*
 * Extends notification body settings with an email subject template string.
 */
namespace Enterprise.Configuration.Subsets.Notifications
{
  public interface IEmailMessageSettings : INotificationSettings
  {
    string SubjectTemplate { get; set; }
  }
}
