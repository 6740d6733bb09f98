using System;
using Enterprise.Common.Localizing;

namespace Enterprise.Configuration.Subsets.Ui.Mmc.Filters
{
    /// <summary>
    /// Represents a type for TextBasedFilter in MMC snap-in
    /// </summary>
    [EnumLocalizerType(typeof(TextFilterExpressionOperationsLocalizer))]
    public enum TextFilterExpressionOperations
    {
        /// <summary>
        /// A text based filter should allow searching for a text string in a string-type field of a adminkit object
        /// </summary>
        Equals,

        /// <summary>
        /// A text based filter should allow searching for a text string that contains given text value in a string-type field of a adminkit object
        /// </summary>
        Contains
    }

    /// <summary>
    /// Represents a type for DateTimeFilter in MMC snap-in
    /// </summary>
    [EnumLocalizerType(typeof(DateTimeFilterOperationsLocalizer))]
    public enum DateTimeFilterOperations
    {
        /// <summary>
        /// Before
        /// </summary>
        Before,

        /// <summary>
        /// After
        /// </summary>
        After,

        /// <summary>
        /// Equals
        /// </summary>
        Equals,

        /// <summary>
        /// Range
        /// </summary>
        Range,
    }

    /// <summary>
    /// Base for all filters settings.
    /// </summary>
    public interface IFilterItemSettings
    {
        /// <summary>
        /// Field name
        /// </summary>
        string FieldName { get; set; }
    }

    /// <summary>
    /// Represents an Active Directory object filter settings.
    /// </summary> 
    public interface IAdObjectFilterSettings
    {
        /// <summary>
        /// Selected object name of DC of AD Objects.
        /// </summary>
        string SelectedObjectName { get; set; }

        /// <summary>
        /// Selected object Guid.
        /// </summary>
        Guid SelectedObjectGuid { get; set; }
    }

    /// <summary>
    /// Defines settings of text filter.
    /// </summary>
    public interface ITextFilterSettings
    {
        /// <summary>
        /// Filter operation
        /// </summary>
        TextFilterExpressionOperations TextFilterOperations { get; set; }

        /// <summary>
        /// Actual value of the Text Based filter.
        /// </summary>
        string TextFilterValue { get; set; }
    }

    /// <summary>
    /// Settings of date and time filter.
    /// </summary>
    public interface IDateTimeFilterSettings
    {
        /// <summary>
        /// Filter operation.
        /// </summary>
        DateTimeFilterOperations DateTimeFilterOperations { get; set; }

        /// <summary>
        /// Filter value.
        /// </summary>
        DateTime DateTimeFilterValue { get; set; }

        /// <summary>
        /// Lower boundary for the DateTime range filter.
        /// </summary>
        DateTime From { get; set; }

        /// <summary>
        /// Upper boundary for the DateTime range filter.
        /// </summary>
        DateTime To { get; set; }
    }

    /// <summary>
    /// Settings of numeric filters.
    /// </summary>
    public interface INumberFilterSettings
    {
        /// <summary>
        /// Text value of the filter
        /// </summary>
        string ValueText { get; set; }
    }

    /// <summary>
    /// Settings of enumeration filters.
    /// </summary>
    public interface IEnumerationFilterSettings
    {
        /// <summary>
        /// Text value of the filter.
        /// </summary>
        string EnumerationFilterValue { get; set; }
    }
}
