/*
 * Identifies one deployed component by its string ComponentId value.
 */
namespace Enterprise.Configuration.Subsets.DeploymentInformation
{
  public interface IComponentInformation
  {
    string ComponentId { get; set; }
  }
}
