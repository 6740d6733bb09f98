/*
 * Wraps a settable list of entities of type T.
 */
using System.Collections.Generic;

namespace Enterprise.Configuration.Subsets
{
  public interface IEntityList<T>
  {
    IList<T> List { get; set; }
  }
}
