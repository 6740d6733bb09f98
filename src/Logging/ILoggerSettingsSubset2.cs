/*
 * How many days logs are kept, validated to 1 through 365 with a default of 14, plus a string
 * collection of components with maximum logging enabled.
 */
using System.Collections.Generic;

using Enterprise.Common;
using Enterprise.Configuration.Validation;

namespace Enterprise.Configuration.Subsets.Logging
{
  /// <summary>
  /// A successor for <see cref="ILoggerSettingsSubset"/>.
  /// </summary>
  public interface ILoggerSettingsSubset2
  {
    [DefaultPropertyValue(14)]
    [IntRangeValidator(LowerBound = 1, UpperBound = 365)]
    int DaysToKeepLog { get; set; }

    ICollection<string> MaximumLoggingEnabledComponents { get; set; }
  }
}
