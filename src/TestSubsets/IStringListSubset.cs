/*
 * Declares a test subset whose only setting is a list of strings.
 */
using System.Collections.Generic;
using Enterprise.Configuration.Subsets.Ui.Mmc;

namespace Enterprise.Configuration.Subsets.TestSubsets
{
    public interface IStringListSubset
    {
        IList<string> MyList { get; set; }
    }
}
