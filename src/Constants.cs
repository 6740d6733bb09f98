using System;

using Enterprise.Common;
using Enterprise.Common.Scheduling;

namespace Enterprise.Configuration.Subsets
{
  public static class Constants
  {
    /// <summary>
    /// Min number of periods in periodic schedule.
    /// </summary>
    public const Int32 MinimumNumberOfPeriodsInPeriodicSchedule = 1;

    /// <summary>
    /// Max number of periods in periodic schedule.
    /// </summary>
    public const Int32 MaximumNumberOfPeriodsInPeriodicSchedule = 360;

    /// <summary>
    /// Max number of days with type <see cref="PeriodType.PeriodConstantDays"/> in periodic schedule.
    /// </summary>
    public const Int32 MaximumNumberOfDaysForEveryNthDayPeriodicSchedule = 49;

    /// <summary>
    /// 24 * 60 * 60 * 1000 = 86,400,000, well within UInt32's maximum of about 4.29 billion.
    /// </summary>
    private const UInt32 MillisecondsInDay = 24 * 60 * 60 * 1000;
  }
}
