using System.Collections.Generic;

namespace Enterprise.Configuration.Subsets
{
  /// <summary>
  /// Classes which have collection iteself as an item and can be uniquely identified by its name.
  /// </summary>
  public interface IItemsSubset<TItem>
  {
    ICollection<TItem> Items { get; set; }
  }
}
