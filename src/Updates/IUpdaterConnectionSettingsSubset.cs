using Enterprise.Configuration.Validation;

namespace Enterprise.Configuration.Subsets.Updates
{
    /// <summary>
    /// Contains configuration parameters for update connection type that starts immediately.
    /// </summary>
    public interface IUpdaterConnectionSettingsSubset3
    {
        /// <summary>
        /// Gets or sets timeout value.
        /// </summary>
        [IntRangeValidator(LowerBound = 1, UpperBound = 86400)]
        [DefaultPropertyValue(60)]
        int ConnectionTimeout { get; set; }
    }

    /// <summary>
    /// Contains configuration parameters for update connection type that starts according to schedule or manually.
    /// </summary>
    public interface IUpdaterConnectionSettingsSubset2
    {
        /// <summary>
        /// Indicates whether use proxy server or not.
        /// </summary>
        bool UseProxy { get; set; }

        /// <summary>
        /// Gets or sets timeout value.
        /// </summary>
        [IntRangeValidator(LowerBound = 1, UpperBound = 86400)]
        [DefaultPropertyValue(60)]
        int ConnectionTimeout { get; set; }
    }
}
