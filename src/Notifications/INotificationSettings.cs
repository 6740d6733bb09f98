/*
 * An on/off switch with the template used for notification bodies.
 */
namespace Enterprise.Configuration.Subsets.Notifications
{
  public interface INotificationSettings
  {
    bool IsEnabled { get; set; }
    string BodyTemplate { get; set; }
  }
}
