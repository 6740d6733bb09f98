/*
 * Gives a task a single settable string name.
 */
namespace Enterprise.Configuration.Subsets
{
  public interface ITaskName
  {
    string Name { get; set; }
  }
}
