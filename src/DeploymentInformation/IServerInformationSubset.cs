/*
 * Records the server's version string and its installation path.
 */
namespace Enterprise.Configuration.Subsets.DeploymentInformation
{
  public interface IServerInformationSubset
  {
    string Version { get; set; }
    string InstallationPath { get; set; }
  }
}
