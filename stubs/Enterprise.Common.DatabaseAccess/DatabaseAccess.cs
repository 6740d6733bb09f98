// Stand-in for the SQL Server access of the maker's common library (Enterprise.Common.DatabaseAccess), over System.Data.SqlClient.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Transactions;

using Enterprise.Common.Localizing;
using Enterprise.Common.Logging;

namespace Enterprise.Common.DatabaseAccess
{
  public sealed class ConnectionParameters
  {
    public ConnectionParameters(string server, string database, string additionalParameters)
    {
      Server = server;
      Database = database;
      AdditionalParameters = additionalParameters;
    }

    public string Server { get; }
    public string Database { get; }
    public string AdditionalParameters { get; }
  }

  public interface IDatabaseExecuter : IDisposable
  {
    string ConnectedInstanceName { get; }
    string Database { get; }

    T DefaultableExecuteScalar<T>(string sql, IDictionary<string, object> parameters, Func<T> getDefault);
  }

  public interface IAsyncDatabaseExecuter : IDatabaseExecuter
  {
  }

  public interface ITransactionalDatabaseExecuter : IDatabaseExecuter
  {
  }

  public interface IDatabaseConnectionFactory
  {
    string ConnectionString { get; }

    SqlConnection CreateOpenedConnection();
    Task<SqlConnection> CreateOpenedConnectionAsync();
    IDatabaseExecuter CreateDatabaseExecuter();
    IAsyncDatabaseExecuter CreateAsyncDatabaseExecuter();
    ITransactionalDatabaseExecuter CreateTransactionScopedDatabaseExecuter(IsolationLevel isolationLevel);
  }

  /// <summary>
  /// Opens real SQL Server connections with the connection string built from the given parameters.
  /// </summary>
  public sealed class SqlServerDbConnectionFactory : IDatabaseConnectionFactory
  {
    public SqlServerDbConnectionFactory(ConnectionParameters connectionParameters, string failoverPartner, int connectionTimeoutInSeconds,
      IResourceProvider resourceProvider, IVerboseLogger logger)
    {
      var builder = new SqlConnectionStringBuilder(connectionParameters.AdditionalParameters)
      {
        DataSource = connectionParameters.Server,
        InitialCatalog = connectionParameters.Database
      };
      if (!string.IsNullOrEmpty(failoverPartner))
      {
        builder.FailoverPartner = failoverPartner;
      }

      builder.ConnectTimeout = connectionTimeoutInSeconds;
      ConnectionString = builder.ConnectionString;
      _connectionParameters = connectionParameters;
      _logger = logger;
    }

    public string ConnectionString { get; }

    public SqlConnection CreateOpenedConnection()
    {
      var connection = CreateConnection();
      try
      {
        connection.Open();
      }
      catch
      {
        connection.Dispose();
        throw;
      }

      return connection;
    }

    public async Task<SqlConnection> CreateOpenedConnectionAsync()
    {
      var connection = CreateConnection();
      try
      {
        await connection.OpenAsync().ConfigureAwait(false);
      }
      catch
      {
        connection.Dispose();
        throw;
      }

      return connection;
    }

    public IDatabaseExecuter CreateDatabaseExecuter()
    {
      return new DatabaseExecuter(CreateOpenedConnection(), null);
    }

    public IAsyncDatabaseExecuter CreateAsyncDatabaseExecuter()
    {
      return new DatabaseExecuter(CreateOpenedConnection(), null);
    }

    public ITransactionalDatabaseExecuter CreateTransactionScopedDatabaseExecuter(IsolationLevel isolationLevel)
    {
      var connection = CreateOpenedConnection();
      var dataIsolationLevel = (System.Data.IsolationLevel)Enum.Parse(typeof(System.Data.IsolationLevel), isolationLevel.ToString());
      return new DatabaseExecuter(connection, connection.BeginTransaction(dataIsolationLevel));
    }

    private SqlConnection CreateConnection()
    {
      _logger.Log("Opening connection to database " + _connectionParameters.Database + " on " + _connectionParameters.Server + ".");
      return new SqlConnection(ConnectionString);
    }

    private readonly ConnectionParameters _connectionParameters;
    private readonly IVerboseLogger _logger;
  }

  /// <summary>
  /// Runs commands on an opened connection, in its transaction where it has one; an uncommitted transaction rolls back on dispose.
  /// </summary>
  internal sealed class DatabaseExecuter : IAsyncDatabaseExecuter, ITransactionalDatabaseExecuter
  {
    public DatabaseExecuter(SqlConnection connection, SqlTransaction transaction)
    {
      _connection = connection;
      _transaction = transaction;
    }

    public string ConnectedInstanceName { get { return _connection.DataSource; } }

    public string Database { get { return _connection.Database; } }

    public T DefaultableExecuteScalar<T>(string sql, IDictionary<string, object> parameters, Func<T> getDefault)
    {
      using (var command = new SqlCommand(sql, _connection, _transaction))
      {
        foreach (var parameter in parameters)
        {
          command.Parameters.AddWithValue(parameter.Key, parameter.Value ?? DBNull.Value);
        }

        var result = command.ExecuteScalar();
        return result == null || result is DBNull ? getDefault() : (T)result;
      }
    }

    public void Dispose()
    {
      _transaction?.Dispose();
      _connection.Dispose();
    }

    private readonly SqlConnection _connection;
    private readonly SqlTransaction _transaction;
  }
}
