/*
 * A time of day on a day of the month, validated to 1–31 with a default of 1.
 */
using Enterprise.Common;
using Enterprise.Configuration.Validation;

namespace Enterprise.Configuration.Subsets.Scheduling
{
  public interface IMonthlySchedule : IDayTimeDefinedSchedule
  {
    [IntRangeValidator(LowerBound = 1, UpperBound = 31)]
    [DefaultPropertyValue(1)]
    int DayOfMonth { get; set; }
  }
}
