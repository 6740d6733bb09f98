namespace Enterprise.Configuration.Subsets.Subsets
{
    /// <summary>
    /// Holds information regarding Active Directory
    /// </summary>
    public interface IActiveDirectoryDomainControllerSubset
    {
        /// <summary>
        /// Gets or sets the active directory domain controller
        /// </summary>
        string DomainController { get; set; }
    }

}
