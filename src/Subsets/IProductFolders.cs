namespace Enterprise.Configuration.Subsets.Subsets
{
    /// <summary>
    /// Holds information on product folders location.
    /// </summary>
    public interface IProductFolders
    {
        /// <summary>
        /// Path of folder that contains data of the product.
        /// </summary>
        [DefaultPropertyValue(@".\data\")]
        string DataFolderPath { get; set; }
    }
}
