using System.Collections.Generic;

namespace Enterprise.Configuration.Subsets.Subsets
{
    /// <summary>
    /// Description of connections to various Policy Managers servers during one session of MMC 
    /// </summary>
    public interface IRootPaneSubset
    {
        /// <summary>
        /// List of servers to which connection was established during session of current MMC
        /// </summary>
        IList<string> Servers { get; set; }
    }
}
