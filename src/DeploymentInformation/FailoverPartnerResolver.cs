/*
 * Every 30 seconds, starting when constructed, it loads the backend database subset of type T and
 * asks the connected SQL Server for the synchronized mirroring partner of the current database. It
 * saves that partner as FailoverPartner when the connection reached the configured server and the
 * partner differs from the stored one. Configurations whose extra parameters turn on
 * MultiSubnetFailover are left alone. Exceptions from a run go to the support logger, and Dispose
 * cancels the periodic job.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Linq;

using Enterprise.Common;
using Enterprise.Common.DatabaseAccess;
using Enterprise.Common.Logging;
using Enterprise.Common.Threading;

namespace Enterprise.Configuration.Subsets.DeploymentInformation
{
  public class FailoverPartnerResolver<TBackendDatabaseConfigurationSubset> : IDisposable where TBackendDatabaseConfigurationSubset : IBackendDatabaseConfiguration2
  {
    public FailoverPartnerResolver(IDatabaseConnectionFactory databaseConnectionFactory, IConfigurationManager configurationManager, 
                                  IDelayedJobExecuter delayedJobExecuter, ISupportInformationLogger logger)
    {
      _databaseConnectionFactory = databaseConnectionFactory;
      _configurationManager = configurationManager;
      _logger = logger;
      // The fields FillFailoverPartner reads are assigned above, so they are set before the job's
      // first run.
      _periodicFillFailoverPartnerJob = delayedJobExecuter.StartPeriodicJobNow(TimeSpan.FromSeconds(30), FillFailoverPartner);
    }

    public void Dispose()
    {
      _periodicFillFailoverPartnerJob.Cancel();
    }

    private void FillFailoverPartner()
    {
      // Runs UpdateFailoverPartner through ExceptionHandling.CriticalExceptionSafeHandle, which
      // hands exceptions to a handler that logs them with an "error resolving failover partner"
      // prefix.
      ExceptionHandling.CriticalExceptionSafeHandle(UpdateFailoverPartner, exception => _logger.Log("error resolving failover partner: " + exception));
    }

    /// <summary>
    /// Splits on ';' and looks for any one segment containing both "MultiSubnetFailover" and
    /// "True", ignoring case. For example, "MultiSubnetFailover=true;Encrypt=False" matches through
    /// its first segment. "Encrypt=True" alone does not match. Null or whitespace parameters give
    /// false.
    /// </summary>
    private Boolean IsConfigurationContainMultiSubnetFailover(TBackendDatabaseConfigurationSubset subset)
    {
      if (subset.AdditionalConnectionParametes.IsNullOrWhiteSpace())
        return false;

      return subset.AdditionalConnectionParametes.Split(';').Any(parameter =>
                                                                 parameter.Contains("MultiSubnetFailover",
                                                                                    StringComparison.InvariantCultureIgnoreCase) &&
                                                                 parameter.Contains("True",
                                                                                    StringComparison.InvariantCultureIgnoreCase));
    }

    private void UpdateFailoverPartner()
    {
      var subset = _configurationManager.Load<TBackendDatabaseConfigurationSubset>();
      if(IsConfigurationContainMultiSubnetFailover(subset))
        return;

      string connectedInstanceName;
      string failoverPartnerName;
      GetFailoverState(out connectedInstanceName, out failoverPartnerName);

      // The check requires a connection to the configured server, so when the connection has
      // landed on the partner, the stored configuration is not rewritten. An empty-string result,
      // which is the scalar's supplied fallback, is also saved when it differs and so clears a
      // stored partner.
      if (connectedInstanceName == subset.SqlServerName && failoverPartnerName != subset.FailoverPartner)
      {
        subset.FailoverPartner = failoverPartnerName;
        _configurationManager.Save(subset);
      }
    }

    private void GetFailoverState(out string connectedInstanceName, out string failoverPartnerName)
    {
      using (var databaseExecuter = _databaseConnectionFactory.CreateDatabaseExecuter())
      {
        connectedInstanceName = databaseExecuter.ConnectedInstanceName;
        // Joins sys.database_mirroring with sys.databases for the current database, passed as the
        // @db_name parameter. Only rows in SYNCHRONIZED state count.
        failoverPartnerName = databaseExecuter.DefaultableExecuteScalar(
          "select mirroring_partner_instance from sys.database_mirroring, sys.databases where database_mirroring.mirroring_state_desc = 'SYNCHRONIZED' and databases.name = @db_name and database_mirroring.database_id = databases.database_id",
          new Dictionary<string, Object>
          {
            {"@db_name", databaseExecuter.Database}
          }, () => string.Empty);
      }
    }

    private readonly IDatabaseConnectionFactory _databaseConnectionFactory;
    private readonly IConfigurationManager _configurationManager;
    private readonly ISupportInformationLogger _logger;
    private readonly ICancelableDelayedJob _periodicFillFailoverPartnerJob;
  }
}
