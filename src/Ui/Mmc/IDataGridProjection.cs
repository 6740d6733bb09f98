namespace Enterprise.Configuration.Subsets.Ui.Mmc
{
    /// <summary>
    /// Rule that determines how connection width will be calculated
    /// </summary>
    public enum DataGridLengthUnitType
    {
        /// <summary>
        /// Column width value is being recomputed basing on size of the grid
        /// </summary>
        Auto = 0,

        /// <summary>
        /// Column width value is being used in pixels
        /// </summary>
        Pixel = 1,
    }

    /// <summary>
    /// Allows storing of DataGridLength structure but in user convinient way
    /// </summary>
    public interface IDataGridLength
    {
        /// <summary>
        /// Value of length
        /// </summary>
        double Value { get; set; }

        /// <summary>
        /// Represents unit type applied for value
        /// </summary>
        DataGridLengthUnitType UnitType { get; set; }

        /// <summary>
        /// Value of desired length
        /// </summary>
        double DesiredValue { get; set; }

        /// <summary>
        /// Value displayed by control
        /// </summary>
        double DisplayValue { get; set; }    
    }

    /// <summary>
    /// Represents view settings for the single column
    /// </summary>
    public interface IStoredColumnSettings
    {
        /// <summary>
        /// Name of the column
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Width of the column
        /// </summary>
        IDataGridLength Width { get; set; }

        /// <summary>
        /// Order number of column
        /// </summary>
        int DisplayIndex { get; set; }

        /// <summary>
        /// Indicates is column must be displayed
        /// </summary>
        bool IsVisible { get; set; }
    }
}
