/*
 * Serves every connection and executer request by building a new SqlServerDbConnectionFactory from
 * the configuration the delegate returns at that moment. Nothing is cached, so an edited server,
 * database, failover partner or parameter set takes effect on the next call. Each build also
 * compares the resulting connection string with the last one seen. It logs the first string and
 * every later change to the startup logger, with any password masked.
 */
using System;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Transactions;

using Enterprise.Common;
using Enterprise.Common.DatabaseAccess;
using Enterprise.Common.Localizing;
using Enterprise.Common.Logging;
using Enterprise.Common.Threading;
using Enterprise.Configuration.Subsets.DeploymentInformation;

namespace Enterprise.Configuration.Subsets.DeploymentInformation
{
  [Concurrent]
  public sealed class ConfigurationDrivenSqlConnectionFactory : IDatabaseConnectionFactory
  {
    public string ConnectionString { get { return GetFactoryForCurrentSettings().ConnectionString; } }

    public SqlConnection CreateOpenedConnection()
    {
      return GetFactoryForCurrentSettings().CreateOpenedConnection();
    }

    public Task<SqlConnection> CreateOpenedConnectionAsync()
    {
      return GetFactoryForCurrentSettings().CreateOpenedConnectionAsync();
    }

    public IDatabaseExecuter CreateDatabaseExecuter()
    {
      return GetFactoryForCurrentSettings().CreateDatabaseExecuter();
    }

    public IAsyncDatabaseExecuter CreateAsyncDatabaseExecuter()
    {
      return GetFactoryForCurrentSettings().CreateAsyncDatabaseExecuter();
    }

    public ITransactionalDatabaseExecuter CreateTransactionScopedDatabaseExecuter(IsolationLevel isolationLevel)
    {
      return GetFactoryForCurrentSettings().CreateTransactionScopedDatabaseExecuter(isolationLevel);
    }

    public ConfigurationDrivenSqlConnectionFactory(
      Func<IBackendDatabaseConfiguration2> getSqlConfiguration,
      int connectionTimeoutInSeconds,
      ISupportInformationLogger startupLogger,
      IResourceProvider resourceProvider,
      IVerboseLogger logger)
    {
      _getSqlConfiguration = getSqlConfiguration.ToNotNullResultGuarded();
      _connectionTimeoutInSeconds = connectionTimeoutInSeconds;
      _startupLogger = startupLogger;
      _resourceProvider = resourceProvider;
      _logger = logger;
    }

    /// <summary>
    /// Runs once per public call. The ConnectionString getter alone builds a whole factory just to
    /// read its string.
    /// </summary>
    private SqlServerDbConnectionFactory GetFactoryForCurrentSettings()
    {
      var subset = _getSqlConfiguration();
      var instance = new SqlServerDbConnectionFactory(new ConnectionParameters(subset.SqlServerName, subset.DatabaseName, subset.AdditionalConnectionParametes),
        subset.FailoverPartner,
        _connectionTimeoutInSeconds,
        _resourceProvider,
        _logger);

      LogConnectionStringChangedIfItWas(instance.ConnectionString);

      return instance;
    }

    private void LogConnectionStringChangedIfItWas(string connectionString)
    {
      string previousConnectionString;
      // The compare and the assignment happen under one lock, so when concurrent callers race on
      // the same new string, only the first one to enter logs the change.
      lock (_locker)
      {
        if (connectionString == _lastFactoryConnectionString)
        {
          return;
        }

        previousConnectionString = _lastFactoryConnectionString;
        _lastFactoryConnectionString = connectionString;
      }

      // The logger is called after the lock is released, so other callers are not held up by
      // logging. A null previous value means this is the first string seen, which gives the "Using
      // connection string" message. A later difference gives "was ... now ...".
      _startupLogger.Log(previousConnectionString == null
                           ? "Using connection string " + HidePassword(connectionString) + " for all interactions with SQL."
                           : "Connection string changed: was " + HidePassword(previousConnectionString) + ", now " + HidePassword(connectionString) + ".");
    }

    /// <summary>
    /// Parses the string with SqlConnectionStringBuilder and replaces a non-empty password with
    /// five asterisks. The result is the builder's re-serialized form, which may order or spell
    /// keys differently from the input. Null or empty input is returned unchanged.
    /// </summary>
    private static string HidePassword(string connectionString)
    {
      if (string.IsNullOrEmpty(connectionString))
      {
        return connectionString;
      }

      var builder = new SqlConnectionStringBuilder(connectionString);
      if (!string.IsNullOrEmpty(builder.Password))
      {
        builder.Password = "*****";
      }

      return builder.ConnectionString;
    }

    private readonly Func<IBackendDatabaseConfiguration2> _getSqlConfiguration;
    private readonly int _connectionTimeoutInSeconds;
    private readonly ISupportInformationLogger _startupLogger;
    private readonly IResourceProvider _resourceProvider;
    private readonly IVerboseLogger _logger;
    /// <summary>
    /// Null until the first factory is built; read and written only under _locker.
    /// </summary>
    private string _lastFactoryConnectionString;
    private readonly object _locker = new object();
  }
}
