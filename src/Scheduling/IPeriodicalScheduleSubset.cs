using Enterprise.Configuration.Validation;
using Enterprise.Common.Scheduling;

namespace Enterprise.Configuration.Subsets.Scheduling
{
	/// <summary>
	/// The periodical schedule with which some events should be happen.
	/// </summary>
	[PeriodicalScheduleValidator]
	public interface IPeriodicalScheduleSubset
	{
		/// <summary>
		/// Type of the schedule period.
		/// </summary>
		PeriodType PeriodType { get; set; }

		/// <summary>
		/// Event execution occurs specific number of times in period.
		/// </summary>
		[IntRangeValidator(LowerBound = Constants.MinimumNumberOfPeriodsInPeriodicSchedule, UpperBound = Constants.MaximumNumberOfPeriodsInPeriodicSchedule)]
		[DefaultPropertyValue(1)]
		[PropertyUserFriendlyName("Time")]
		int TimesPerPeriod { get; set; }
	}
}
