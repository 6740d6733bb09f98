/*
 * SQL Server settings: server, database, failover partner, and extra connection parameters scanned
 * for MultiSubnetFailover.
 */
using System;

namespace Enterprise.Configuration.Subsets.DeploymentInformation
{
  public interface IBackendDatabaseConfiguration2
  {
    string SqlServerName { get; set; }
    String DatabaseName { get; set; }
    String FailoverPartner { get; set; }
    String AdditionalConnectionParametes { get; set; }
  }
}
