using Enterprise.Configuration.Validation;

namespace Enterprise.Configuration.Subsets.Scheduling
{
    /// <summary>
    /// Subset that defines schedule for task execution that is performed with time interval in period of days.
    /// </summary>
    public interface IPeriodOfDaysSchedule : IDayTimeDefinedSchedule
    {
        /// <summary>
        /// Length of time interval.
        /// </summary>
        [IntRangeValidator(LowerBound = 1, UpperBound = 366)]
        [DefaultPropertyValue(1)]
        int PeriodOfDaysScheduleLength { get; set; }
    }
}
