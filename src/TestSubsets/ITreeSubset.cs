/*
 * Test subset whose list holds further ITreeSubset instances, so its values form a tree.
 */
using System.Collections.Generic;

namespace Enterprise.Configuration.Subsets.TestSubsets
{
    public interface ITreeSubset
    {
        IList<ITreeSubset> List { get; set; }
    }
}
