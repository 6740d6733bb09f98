/*
 * Converts a schedule's Hour and Minute to and from a TimeSpan time of day. Each method first
 * checks the schedule with Guard.CheckNotNull. Seconds are always zero on the way out and dropped
 * on the way in.
 */
using System;

using Enterprise.Common;
using Enterprise.Common.Scheduling;

namespace Enterprise.Configuration.Subsets.Scheduling
{
  public static class DayTimeDefinedScheduleExtensions
  {
    #region Public Static Members

    public static TimeSpan GetTimeOfDay(this IDayTimeDefinedSchedule schedule)
    {
      Guard.CheckNotNull(schedule, nameof(schedule));
      return new TimeSpan(schedule.Hour, schedule.Minute, 0);
     }

    public static void SetTimeOfDay(this IDayTimeDefinedSchedule schedule, TimeSpan timeOfDay)
    {
      Guard.CheckNotNull(schedule, nameof(schedule));
      // Hours and Minutes are components, not totals, so a span of one day, 2 hours and 30 minutes
      // stores Hour 2 and Minute 30, and the day is lost.
      schedule.Hour = timeOfDay.Hours;
      schedule.Minute = timeOfDay.Minutes;
    }

    #endregion
  }
}
