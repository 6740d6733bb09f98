/*
 * Stores one persisted flag recording whether the process has crashed.
 */
using System;

using Enterprise.Common.ConfigurationManagement;

namespace Enterprise.Configuration.Subsets.Diagnostics
{
  public interface IProcessCrashSubset
  {
    Boolean IsProcessCrashed { get; set; }
  }
}
