using Enterprise.Configuration.Subsets.Scheduling;

namespace Enterprise.Configuration.Subsets.Updates
{
    /// <summary>
    /// Type of schedule for frequent task.
    /// </summary>
    public enum FrequentScheduleType
    {
        /// <summary>
        /// Task must be executed only manually.
        /// </summary>
        Manual,

        /// <summary>
        /// Task must be executed periodically.
        /// </summary>
        Periodical,

        /// <summary>
        /// Task must be executed everyday.
        /// </summary>
        EveryDay,

        /// <summary>
        /// Task must be executed weekly.
        /// </summary>
        SpecifiedDaysOfWeek
    }

    /// <summary>
    /// Contains configurations of frequent tasks scheduling.
    /// </summary>
    public interface IFrequentScheduleConfiguration
    {
        /// <summary>
        /// Type of schedule for frequent task.
        /// </summary>
        FrequentScheduleType ScheduleType { get; set; }
        
        /// <summary>
        /// Configuration for the schedule that defines periods of days on which update task must run.
        /// </summary>
        IDaysOfWeekSchedule DaysOfWeekSchedule { get; set; }

        /// <summary>
        /// Configuration for the schedule that defines day times in which update task must run.
        /// </summary>
        IEveryDaySchedule EveryDaySchedule { get; set; }

        /// <summary>
        /// Configuration for the schedule that defines day times and periods of days.
        /// </summary>
        IPeriodicalScheduleSubset PeriodicalSchedule { get; set; }
    }
}
