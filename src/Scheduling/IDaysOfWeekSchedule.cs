/*
 * A time of day plus the set of weekdays on which it applies.
 */
using System;
using System.Collections.Generic;

namespace Enterprise.Configuration.Subsets.Scheduling
{
  public interface IDaysOfWeekSchedule : IDayTimeDefinedSchedule
  {
    ICollection<DayOfWeek> SpecifiedDaysOfWeek { get; set; }
  }
}
