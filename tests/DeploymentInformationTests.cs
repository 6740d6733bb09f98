/*
 * Tests the connection factory and the failover partner resolver against the in-memory
 * ConfigurationManager. Each test first seeds the backend database subset through Modify, because
 * both objects under test read their settings from that store rather than from arguments. The
 * connection test reads ConnectionString before and after a change and checks the startup log for
 * masked passwords. The resolver tests assert right after the constructor returns, so with
 * ImmediateJobExecuter the query and any save have already run by then.
 */
using System;
using System.Data.SqlClient;
using System.Linq;

using Enterprise.Common.Localizing;
using Enterprise.Configuration.Subsets.DeploymentInformation;

using Xunit;

namespace Enterprise.Configuration.Subsets.Tests
{
  public class ConfigurationDrivenSqlConnectionFactoryTests
  {
    [Fact]
    public void ConnectionStringFollowsSettingsAndStartupLogTellsChangesWithoutPassword()
    {
      var store = new ConfigurationManager();
      store.Modify<IBackendDatabaseConfiguration2>(settings =>
      {
        settings.SqlServerName = "sql-a";
        settings.DatabaseName = "SecurityDb";
        settings.FailoverPartner = "sql-mirror";
        settings.AdditionalConnectionParametes = "User ID=security;Password=Secret1";
      });
      var startupLogger = new RecordingLogger();
      // The factory is given a delegate that loads the subset again on each call, not a loaded
      // copy, which lets a later Modify show up in ConnectionString. The 15 comes back as
      // ConnectTimeout. Only the first RecordingLogger is checked; the second is passed and never
      // read.
      var factory = new ConfigurationDrivenSqlConnectionFactory(() => store.Load<IBackendDatabaseConfiguration2>(), 15, startupLogger,
        ResourceProvider.Default, new RecordingLogger());

      // The builder splits the string into keys, so the test can check that the User ID and
      // Password inside AdditionalConnectionParametes ended up as their own keys.
      var first = new SqlConnectionStringBuilder(factory.ConnectionString);
      // Only the server name changes, so the log message about the change should name sql-a as the
      // old value and sql-b as the new one.
      store.Modify<IBackendDatabaseConfiguration2>(settings => settings.SqlServerName = "sql-b");
      var changed = new SqlConnectionStringBuilder(factory.ConnectionString);
      // This read follows no change. It must equal the previous string, and the count of two
      // messages below shows that a repeated read logs nothing.
      var unchanged = factory.ConnectionString;

      Assert.Equal(new[] { "sql-a", "SecurityDb", "sql-mirror", "security", "Secret1" },
        new[] { first.DataSource, first.InitialCatalog, first.FailoverPartner, first.UserID, first.Password });
      Assert.Equal(15, first.ConnectTimeout);
      Assert.Equal("sql-b", changed.DataSource);
      Assert.Equal(changed.ConnectionString, unchanged);
      Assert.Equal(2, startupLogger.Messages.Count);
      Assert.StartsWith("Using connection string Data Source=sql-a;", startupLogger.Messages[0]);
      Assert.StartsWith("Connection string changed: was Data Source=sql-a;", startupLogger.Messages[1]);
      Assert.Contains("now Data Source=sql-b;", startupLogger.Messages[1]);
      // Secret1 is in the stored parameters and appears in neither message, and both messages
      // carry the five-asterisk form in its place.
      Assert.All(startupLogger.Messages, message => Assert.DoesNotContain("Secret1", message));
      Assert.All(startupLogger.Messages, message => Assert.Contains("Password=*****", message));
    }
  }

  public class FailoverPartnerResolverTests
  {
    /// <summary>
    /// In the first case the connected instance equals the configured server sql-a, and the queried
    /// partner sql-mirror is saved. In the second case it is another server, and the seeded
    /// old-partner stays.
    /// </summary>
    [Theory]
    [InlineData("sql-a", "sql-mirror", "sql-mirror")]
    [InlineData("sql-other", "sql-mirror", "old-partner")]
    public void SavesPartnerOnlyWhenConnectedToTheConfiguredServer(string connectedInstance, string partner, string expectedPartner)
    {
      var store = CreateStore("Integrated Security=True");
      var executer = new FakeExecuter(connectedInstance, partner);

      new FailoverPartnerResolver<IBackendDatabaseConfiguration2>(new FakeConnectionFactory(() => executer), store,
        new ImmediateJobExecuter(), new RecordingLogger());

      Assert.Equal(expectedPartner, store.Load<IBackendDatabaseConfiguration2>().FailoverPartner);
      // Whatever the outcome, the query gets the configured database name as its @db_name
      // parameter.
      Assert.Equal("SecurityDb", executer.LastParameters["@db_name"]);
    }

    /// <summary>
    /// MultiSubnetFailover=True leads to no query at all (0 executers created). False, or no
    /// additional parameters at all, leads to exactly one.
    /// </summary>
    [Theory]
    [InlineData("Integrated Security=True;MultiSubnetFailover=True", 0)]
    [InlineData("Integrated Security=True;MultiSubnetFailover=False", 1)]
    [InlineData(null, 1)]
    public void QueriesNothingWhenMultiSubnetFailoverIsOn(string additionalParameters, int expectedQueries)
    {
      // The delegate makes a new executer on each call, so ExecutersCreated counts the queries
      // that were started.
      var factory = new FakeConnectionFactory(() => new FakeExecuter("sql-a", "sql-mirror"));

      new FailoverPartnerResolver<IBackendDatabaseConfiguration2>(factory, CreateStore(additionalParameters), new ImmediateJobExecuter(),
        new RecordingLogger());

      Assert.Equal(expectedQueries, factory.ExecutersCreated);
    }

    [Fact]
    public void FailureIsLoggedNotThrownAndDisposeCancelsTheJob()
    {
      var store = CreateStore(null);
      var logger = new RecordingLogger();
      var jobExecuter = new ImmediateJobExecuter();
      // The connection factory throws on first use. The constructor must still return, which is
      // why no Assert.Throws wraps it.
      var resolver = new FailoverPartnerResolver<IBackendDatabaseConfiguration2>(
        new FakeConnectionFactory(() => throw new InvalidOperationException("no server")), store, jobExecuter, logger);

      // Single() also proves that exactly one message was logged. The text starts with the prefix
      // and then the exception's own ToString.
      Assert.StartsWith("error resolving failover partner: System.InvalidOperationException: no server", logger.Messages.Single());
      Assert.Equal("old-partner", store.Load<IBackendDatabaseConfiguration2>().FailoverPartner);
      // The job survives the failure and is canceled only when the resolver is disposed.
      Assert.False(jobExecuter.IsCanceled);

      resolver.Dispose();

      Assert.True(jobExecuter.IsCanceled);
    }

    /// <summary>
    /// Seeds server sql-a, database SecurityDb and partner old-partner. A test can then tell a
    /// saved partner from an untouched one by comparing against old-partner.
    /// </summary>
    private static ConfigurationManager CreateStore(string additionalParameters)
    {
      var store = new ConfigurationManager();
      store.Modify<IBackendDatabaseConfiguration2>(settings =>
      {
        settings.SqlServerName = "sql-a";
        settings.DatabaseName = "SecurityDb";
        settings.FailoverPartner = "old-partner";
        settings.AdditionalConnectionParametes = additionalParameters;
      });
      return store;
    }
  }
}
