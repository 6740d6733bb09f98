/*
 * A schedule's time of day, with Hour validated to 0–23 and Minute to 0–59.
 */
using Enterprise.Configuration.Validation;

namespace Enterprise.Configuration.Subsets.Scheduling
{
  public interface IDayTimeDefinedSchedule
  {
    [IntRangeValidator(LowerBound = 0, UpperBound = 23)]
    int Hour { get; set; }

    [IntRangeValidator(LowerBound = 0, UpperBound = 59)]
    int Minute { get; set; }
  }
}
