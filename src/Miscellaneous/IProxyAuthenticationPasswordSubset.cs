/*
 * Stores the proxy password as one sensitive value; the interface carries a permission-exception
 * read attribute.
 */
using Enterprise.Common;
using Enterprise.Common.ConfigurationManagement;

namespace Enterprise.Configuration.Subsets.Miscellaneous
{
  [ReturnDefaultIfPermissionExceptionOnReadOccured]
  public interface IProxyAuthenticationPasswordSubset
  {
    [SensitiveInformation]
    string Value { get; set; }
  }
}
