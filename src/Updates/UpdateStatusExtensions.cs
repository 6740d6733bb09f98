/*
 * Reads the issue date from an IUpdateStatus in two ways: hidden when the status is inconsistent,
 * or with a floor value for comparison. ProgressInfo is a small mutable holder of a percentage.
 */
using System;

namespace Enterprise.Configuration.Subsets.Updates
{
    public static class UpdateStatusExtensions
    {
        public static DateTime? GetIssueDateForUi(this IUpdateStatus updateStatus)
        {
            // An inconsistent status shows no date, even when IssueDate has a value.
            if (!updateStatus.IsConsistent)
            {
                return null;
            }

            return updateStatus.IssueDate;
        }

        public static DateTime GetIssueDateOrMinValue(this IUpdateStatus updateStatus)
        {
            if (!updateStatus.IssueDate.HasValue)
            {
                // A missing date becomes MinValue, so it sorts before any real date.
                return DateTime.MinValue;
            }

            return updateStatus.IssueDate.Value;
        }
    }

	public sealed class ProgressInfo
	{
		public ProgressInfo(int percentage)
		{
			Percentage = percentage;
		}

        /// <summary>
        /// Leaves Percentage at 0.
        /// </summary>
        public ProgressInfo()
        {
        }

		public int Percentage { get; set; }

		public override string ToString()
		{
			return string.Format("percentage={0}", Percentage);
		}
	}
}
