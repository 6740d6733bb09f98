using Enterprise.Configuration.Subsets.Validation;

namespace Enterprise.Configuration.Subsets.Updates
{
    /// <summary>
    /// Represents a type of source of update
    /// </summary>
    public enum UpdateSourceUsagePolicy
    {
        /// <summary>
        /// Using updates from vendor update servers
        /// </summary>
        Vendor = 0,

        /// <summary>
        /// Using updates by user defined source URI
        /// </summary>
        UserSpecified = 1,

        /// <summary>
        /// Using updates from distributed storage.
        /// </summary>
        DistributedStorage = 2
    }

    /// <summary>
    /// Describes update source configuration
    /// </summary>
    public interface IUpdateSourceSettings
    {
        /// <summary>
        /// Defines update source usage policy
        /// </summary>
        [DefaultPropertyValue(UpdateSourceUsagePolicy.Vendor)]
        UpdateSourceUsagePolicy UpdateSource { get; set; }

        /// <summary>
        /// Settings for updates from specyfied by user source
        /// </summary>
        [MustMatchRegexIfOtherPropertyMatches(OtherPropertyName = "UpdateSource", OtherPropertyValue = UpdateSourceUsagePolicy.UserSpecified, RegularExpression = @"^(((https?|ftp)://)|\\\\\w*|([a-zA-Z]:(\\|/)))", MessageTemplateResourceId = "Update_SourceIncorrect")]
        string UserSpecifiedSource { get; set; }
        
        /// <summary>
        /// Setting for updates from distributed storage
        /// </summary>
        [MustMatchRegexIfOtherPropertyMatches(OtherPropertyName = "UpdateSource", OtherPropertyValue = UpdateSourceUsagePolicy.DistributedStorage, RegularExpression = @"^.+$", MessageTemplateResourceId = "Update_SourceIncorrect")]
        string DistributedStorageSource { get; set; }
    }
}
