/*
 * Lists the actions for a detected object, each with a user-facing label.
 */
using Enterprise.Common;

namespace Enterprise.Configuration.Subsets.Antivirus
{
  public enum AntivirusAction
  {
    [EnumUserFriendlyValue("Allow")]
    Skip,

    [EnumUserFriendlyValue("Delete object")]
    Clean,

    [EnumUserFriendlyValue("Delete message")]
    Delete
  }
}
