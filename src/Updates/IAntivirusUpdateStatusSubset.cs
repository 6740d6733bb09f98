namespace Enterprise.Configuration.Subsets.Updates
{
    /// <summary>
    /// Status of the last antivirus bases update.
    /// </summary>
    public interface IAntivirusUpdateStatusSubset : IUpdateStatus
    {
    }
}
