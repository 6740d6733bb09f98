/*
 * Supplies test doubles: a module initializer for ResourceProvider.Default, a logger that records
 * messages under a lock, and a job executer that runs its job at once. It also supplies a database
 * factory and executer that count creations and return a fixed partner from scalar queries.
 * Database members the tests do not reach throw NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Transactions;

using Enterprise.Common.DatabaseAccess;
using Enterprise.Common.Localizing;
using Enterprise.Common.Logging;
using Enterprise.Common.Threading;

namespace Enterprise.Configuration.Subsets.Tests
{
  internal static class LibraryStrings
  {
    /// <summary>
    /// Sets ResourceProvider.Default from the library's strings, as a program does at start.
    /// </summary>
    [ModuleInitializer]
    internal static void SetDefaultResourceProvider()
    {
      // As a module initializer this runs once when the test assembly loads, before any test code,
      // so no test sets the provider itself.
      ResourceProvider.Default = new ResourceProvider(EnterpriseResourcesStringsResourceProviderHelper.ResourceManager);
    }
  }

  internal sealed class RecordingLogger : ISupportInformationLogger, IVerboseLogger
  {
    public List<string> Messages { get; } = new List<string>();

    public void Log(string message)
    {
      // Locking on the list itself keeps appends from concurrent threads from interfering; reads
      // of Messages take no lock.
      lock (Messages)
      {
        Messages.Add(message);
      }
    }
  }

  /// <summary>
  /// Runs the job once, at once, on the calling thread.
  /// </summary>
  internal sealed class ImmediateJobExecuter : IDelayedJobExecuter, ICancelableDelayedJob
  {
    public bool IsCanceled { get; private set; }

    /// <summary>
    /// The period is ignored and the job runs exactly once before returning. Returning this makes a
    /// later Cancel from the caller show up in IsCanceled.
    /// </summary>
    public ICancelableDelayedJob StartPeriodicJobNow(TimeSpan period, Action job)
    {
      job();
      return this;
    }

    public void Cancel()
    {
      IsCanceled = true;
    }
  }

  /// <summary>
  /// Hands out executers made by the given function; nothing else of the factory is used by the resolver.
  /// </summary>
  internal sealed class FakeConnectionFactory : IDatabaseConnectionFactory
  {
    public FakeConnectionFactory(Func<IDatabaseExecuter> createExecuter)
    {
      _createExecuter = createExecuter;
    }

    public int ExecutersCreated { get; private set; }

    public string ConnectionString
    {
      get { throw new NotSupportedException(); }
    }

    public IDatabaseExecuter CreateDatabaseExecuter()
    {
      // Counting before calling the function lets a test see how many executers were requested,
      // even if the function throws.
      ExecutersCreated++;
      return _createExecuter();
    }

    public SqlConnection CreateOpenedConnection() { throw new NotSupportedException(); }
    public Task<SqlConnection> CreateOpenedConnectionAsync() { throw new NotSupportedException(); }
    public IAsyncDatabaseExecuter CreateAsyncDatabaseExecuter() { throw new NotSupportedException(); }
    public ITransactionalDatabaseExecuter CreateTransactionScopedDatabaseExecuter(IsolationLevel isolationLevel) { throw new NotSupportedException(); }

    private readonly Func<IDatabaseExecuter> _createExecuter;
  }

  /// <summary>
  /// Reports an instance name and answers every scalar query with the given partner.
  /// </summary>
  internal sealed class FakeExecuter : IDatabaseExecuter
  {
    public FakeExecuter(string connectedInstanceName, string partner)
    {
      ConnectedInstanceName = connectedInstanceName;
      _partner = partner;
    }

    public string ConnectedInstanceName { get; }
    public string Database { get { return "SecurityDb"; } }
    public IDictionary<string, object> LastParameters { get; private set; }

    public T DefaultableExecuteScalar<T>(string sql, IDictionary<string, object> parameters, Func<T> getDefault)
    {
      // Keeps the parameters of the latest query so a test can inspect them.
      LastParameters = parameters;
      // The partner is cast through object, so this works only when T is string or object.
      // getDefault is never called, even when the partner is null.
      return (T)(object)_partner;
    }

    public void Dispose()
    {
    }

    private readonly string _partner;
  }
}
