/*
 * A narrower action set that only allows the object or deletes the whole message.
 */
using Enterprise.Common;

namespace Enterprise.Configuration.Subsets.Antivirus
{
  public enum AntivirusRestrictedAction
  {
    [EnumUserFriendlyValue("Allow")]
    Skip,

    [EnumUserFriendlyValue("Delete message")]
    Delete
  }
}
