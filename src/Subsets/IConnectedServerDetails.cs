using Enterprise.Configuration.Subsets.Subsets;
using Enterprise.Configuration.Subsets.DeploymentInformation;

namespace Enterprise.Configuration.Subsets.Subsets
{
    /// <summary>
    /// Represents the serverName that the MMC snap-in module is connected to and
    /// corresponding subset access information.
    /// </summary>
    public interface IConnectedServerDetails
    {
        /// <summary>
        /// Gets or sets the serverName.
        /// </summary>
        string Server { get; set; }

        /// <summary>
        /// Gets or sets subset acces information.
        /// </summary>
        IDeploymentInformation DeploymentInformation { get; set; }
    }
}
