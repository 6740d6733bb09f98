using System.Collections.Generic;

namespace Enterprise.Configuration.Subsets.Subsets
{
    /// <summary>
    /// Contains list of connected to MMC snap-in module servers.
    /// </summary>
    public interface IConnectedServerDetailsList
    {
        /// <summary>
        /// Gets or sets the collection of connected servers.
        /// </summary>
        ICollection<IConnectedServerDetails> ConnectedServers { get; set; }
    }
}
