using System.Collections.Generic;
using Enterprise.Configuration.Subsets.Ui.Mmc;

namespace Enterprise.Configuration.Subsets.TestSubsets
{
    /// <summary>
    /// Base test subset whose members are inherited by the derived test subset.
    /// </summary>
    public interface ITestSubsetBase
    {
        /// <summary>
        /// Default of 100 applies when no value is stored.
        /// </summary>
        [DefaultPropertyValue(100)]
        int BaseIntValue { get; set; }

        /// <summary> Сабсет </summary>
        ISubsetPart1 Subset { get; set; }
    }

    /// <summary>
    /// Test subset combining scalar defaults, a nested part and several collection kinds.
    /// </summary>
    public interface ITestSubset: ITestSubsetBase
    {
        /// <summary>
        /// Default of 100 applies when no value is stored.
        /// </summary>
        [DefaultPropertyValue(100)]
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
        /// List of scalar values with no default.
        /// </summary>
        IList<double> DoubleList { get; set; }

        /// <summary>
        /// Same part type as a list, a collection and a sequence, so each interface kind is
        /// exercised.
        /// </summary>
        IList<ISubsetPart1> SubsetPartsList { get; set; }

        /// <summary>
        /// Collection form of the same part type.
        /// </summary>
        ICollection<ISubsetPart1> PartCollection { get; set; }

        /// <summary>
        /// Read-only sequence form of the same part type.
        /// </summary>
        IEnumerable<ISubsetPart1> PartEnumerable { get; set; }
    }

    /// <summary> Тестовая часть сабсета </summary>
    public interface ISubsetPart1
    {
        /// <summary> Тестовое значение int </summary>
        [DefaultPropertyValue(100)]
        int IntValue { get; set; }

        /// <summary> Тестовое значение double </summary>
        [DefaultPropertyValue(1000d)]
        double DoubleValue { get; set; }

        /// <summary> Тестовое значение string </summary>
        [DefaultPropertyValue("Test")]
        string StringValue { get; set; }

        /// <summary> Сабсет </summary>
        ISubsetPart2 Subset { get; set; }
    }

    /// <summary> Тестовая часть сабсета </summary>
    public interface ISubsetPart2
    {
        /// <summary> Тестовое значение int </summary>
        [DefaultPropertyValue(100)]
        int IntValue { get; set; }

        /// <summary> Тестовое значение double </summary>
        [DefaultPropertyValue(1000d)]
        double DoubleValue { get; set; }

        /// <summary> Тестовое значение string </summary>
        [DefaultPropertyValue("Test")]
        string StringValue { get; set; }
    }
    
    /// <summary>
    /// Test enumeration used as the default value of the test task.
    /// </summary>
    public enum TestEnum
    { 
        /// <summary>
        /// Only member, named by the default on the test task.
        /// </summary>
        Third
    }
}
