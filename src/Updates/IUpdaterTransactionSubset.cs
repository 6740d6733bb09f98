namespace Enterprise.Configuration.Subsets.Updates
{
    /// <summary>
    /// Represents transaction status for DaemonUpdateSettings, UpdaterStatus and UpdateReports
    /// </summary>
    public interface IUpdaterTransactionSubset
    {
        /// <summary>
        /// Transaction status for DaemonUpdateSettings, UpdaterStatus and UpdateReports subsets during commit operation
        /// </summary>
        bool UpdateTransactionIsInProgress { get; set; }
    }
}
