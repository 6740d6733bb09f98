/*
 * Stores raw licensing bytes alongside the inherited audit data.
 */
using System.Collections.Generic;

namespace Enterprise.Configuration.Subsets.Licensing
{
  public interface ILicensingDataSubset : IAuditDataHolder
  {
    IList<byte> RawData { get; set; }
  }
}
