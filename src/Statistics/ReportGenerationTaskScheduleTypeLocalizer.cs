/*
 * Builds a new dictionary on every call, mapping the schedule types PeriodOfDays, Weekly and
 * Monthly to display text fetched from the resource provider. A value not listed here has no entry
 * in the returned dictionary.
 */
using System.Collections.Generic;
using Enterprise.Common.Localizing;

namespace Enterprise.Configuration.Subsets.Statistics
{
    public sealed class ReportGenerationTaskScheduleTypeLocalizer : EnumLocalizer<ReportGenerationTaskScheduleType>
    {
        public override IDictionary<ReportGenerationTaskScheduleType, string> GetLocalizedValuesDictionary(IResourceProvider resourceProvider)
        {
            return new Dictionary<ReportGenerationTaskScheduleType, string>
            {
                {ReportGenerationTaskScheduleType.PeriodOfDays, resourceProvider.GetString_Reports_PeriodOfDays()},
                {ReportGenerationTaskScheduleType.Weekly, resourceProvider.GetString_Reports_Weekly()},
                {ReportGenerationTaskScheduleType.Monthly, resourceProvider.GetString_Reports_Monthly()}
            };
        }
    }
}
