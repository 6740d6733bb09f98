using Enterprise.Common.Localizing;
using Enterprise.Configuration.Subsets.Scheduling;
using Enterprise.Configuration.Subsets.Notifications;

namespace Enterprise.Configuration.Subsets.Statistics
{
    /// <summary>
    ///  Represents report generation task schedule settings.
    /// </summary>
    public interface IReportGenerationTaskScheduleSettings
    {
        /// <summary>
        /// Type of schedule that is used during task execution.
        /// </summary>
        ReportGenerationTaskScheduleType ScheduleType { get; set; }
        
        /// <summary>
        /// Settings of schedule that is performed on time interval in period of days.
        /// </summary>
        IPeriodOfDaysSchedule PeriodOfDaysSchedule { get; set; }

        /// <summary>
        /// Settings of schedule that is performed weekly.
        /// </summary>
        IDaysOfWeekSchedule WeeklySchedule { get; set; }

        /// <summary>
        /// Settings of schedule that is performed monthly.
        /// </summary>
        IMonthlySchedule MonthlySchedule { get; set; }

        /// <summary>
        /// Modification time
        /// </summary>
        System.DateTime ModificationTime { get; set; }
    }

    /// <summary>
    /// Represents base report generation task settings.
    /// </summary>
    public interface IReportGenerationTaskSettingsBase
    {
        /// <summary>
        /// Schedule settings of the report generation task.
        /// </summary>
        IReportGenerationTaskScheduleSettings ReportGenerationTaskScheduleSettings { get; set; }

        /// <summary>
        /// Settings of email sending of generated report.
        /// </summary>
        IEmailSendingSettings EmailSendingSettings { get; set; }

        /// <summary>
        /// Determines is report generation task is enabled to run or not.
        /// </summary>
        bool IsEnabled { get; set; }
    }

    /// <summary>
    /// Defines type of schedule that is used during report generation task execution.
    /// </summary>
    [EnumLocalizerType(typeof(ReportGenerationTaskScheduleTypeLocalizer))]
    public enum ReportGenerationTaskScheduleType
    {
        /// <summary>
        /// Schedule that used with time interval in period of days.
        /// </summary>
        PeriodOfDays,

        /// <summary>
        /// Schedule that used weekly.
        /// </summary>
        Weekly,

        /// <summary>
        /// Schedule that used monthly.
        /// </summary>
        Monthly
    }
}
