namespace Enterprise.Configuration.Subsets.Scheduling
{
    using System;

    /// <summary>
    /// Subset that defines schedule for task execution that is performed every week.
    /// </summary>
    public interface IWeeklySchedule : IDayTimeDefinedSchedule
    {
        /// <summary>
        /// Day of the week on which the weekly task runs, at the time set by the base schedule.
        /// </summary>
        DayOfWeek DayOfWeek { get; set; }
    }
}
