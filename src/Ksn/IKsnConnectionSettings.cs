/*
 * Holds one switch choosing whether connections go through a proxy.
 */
namespace Enterprise.Configuration.Subsets.Ksn
{
  public interface IKsnConnectionSettings
  {
    bool UseProxy { get; set; }
  }
}
