using System.Collections.Generic;
using Enterprise.Configuration.Validation;

namespace Enterprise.Configuration.Subsets.TestSubsets
{
    /// <summary>
    /// Test subset for <see cref="ValidationAttributeTest"/>
    /// </summary>
    public interface IValidationSubsetPart
    {
        /// <summary> Тестовое значение int </summary>
        [IntRangeValidator(LowerBound = 0, UpperBound = 10)]
        [DefaultPropertyValue(10)]
        int IntValue { set; }
    }
    /// <summary>
    /// Test subset for <see cref="ValidationAttributeTest"/>
    /// </summary>
    public interface IValidationTestSubset
    {
        /// <summary> Тестовое значение int </summary>
        [IntRangeValidator(LowerBound = 0, UpperBound = 10)]
        [DefaultPropertyValue(10)]
        int IntValue { get; set; }

        /// <summary>
        /// Default is written as a double literal so it matches the property type.
        /// </summary>
        [DefaultPropertyValue(1000d)]
        double DoubleValue { get; set; }

        /// <summary>
        /// Default string value used when nothing is stored.
        /// </summary>
        [DefaultPropertyValue("Test")]
        string StringValue { get; set; }

        /// <summary>
        /// List of scalar values with no validator.
        /// </summary>
        IList<double> DoubleList { get; set; }

        /// <summary>
        /// Parts whose values have a 0 to 10 range check.
        /// </summary>
        IList<IValidationSubsetPart> SubsetPartsList { get; set; }
        
        /// <summary>
        /// Single part with the same range check.
        /// </summary>
        IValidationSubsetPart SubsetPart { get; set; }

        /// <summary>
        /// Nested subsets of the same type, so validation can reach each level.
        /// </summary>
        IList<IValidationTestSubset> TreeSubsets { get; set; }
    }
}
