/*
 * Adds an on/off switch to an entity list of type T.
 */
namespace Enterprise.Configuration.Subsets
{
  public interface IEntityListSettings<T> : IEntityList<T>
  {
    bool Enabled { get; set; }
  }
}
