/*
 * Stores the proxy login as a single value marked as sensitive information.
 */
using Enterprise.Common;
using Enterprise.Common.ConfigurationManagement;

namespace Enterprise.Configuration.Subsets.Miscellaneous
{
  public interface IProxyAuthenticationLoginSubset
  {
    [SensitiveInformation]
    string Value { get; set; }
  }
}
