/*
 * Holds the collection of component records that make up a deployment.
 */
using System.Collections.Generic;

namespace Enterprise.Configuration.Subsets.DeploymentInformation
{
  public interface IDeploymentInformation
  {
    ICollection<IComponentInformation> Components { get; set; }
  }
}
