using System;

namespace Enterprise.Configuration.Subsets.Updates
{
    /// <summary>
    /// Defines the identification of installation of the product.
    /// </summary>
    public interface IInstallationIdentitySubset
    {
        /// <summary>
        /// Unique identifier for the installation of the product.
        /// </summary>
        [DefaultPropertyValue("C92D17A6-DFAC-49FE-A395-3922E73892CB")]
        Guid InstallationIdentifier { get; set; }
    }
}
