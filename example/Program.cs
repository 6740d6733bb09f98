// The library's example: creates its classes as the product's code does, with the stand-ins of stubs/, and prints what each job gives back.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;

using Enterprise.Common.Localizing;
using Enterprise.Common.Logging;
using Enterprise.Common.Scheduling;
using Enterprise.Common.Threading;
using Enterprise.Configuration;
using Enterprise.Configuration.Persistence;
using Enterprise.Configuration.Subsets;
using Enterprise.Configuration.Subsets.AdvancedProtection;
using Enterprise.Configuration.Subsets.Antivirus;
using Enterprise.Configuration.Subsets.DeploymentInformation;
using Enterprise.Configuration.Subsets.Integration;
using Enterprise.Configuration.Subsets.Ksn;
using Enterprise.Configuration.Subsets.Logging;
using Enterprise.Configuration.Subsets.Notifications;
using Enterprise.Configuration.Subsets.Scheduling;
using Enterprise.Configuration.Subsets.Statistics;
using Enterprise.Configuration.Subsets.Ui.Mmc.Filters;
using Enterprise.Configuration.Subsets.Updates;

using Microsoft.Practices.EnterpriseLibrary.Validation;

// This must run first, because the SQL factory, the difference provider factory and Text below all
// read ResourceProvider.Default, which holds nothing until this assignment.
ResourceProvider.Default = new ResourceProvider(EnterpriseResourcesStringsResourceProviderHelper.ResourceManager);
// One store serves every section below and also fills all three store parameters of the folder
// updater.
var store = new ConfigurationManager();
// The same console logger goes into both logger arguments of the SQL factory and into the failover
// resolver, so their messages interleave with the section lines on standard output.
var logger = new ConsoleLogger();
// A job started on this executer runs at once and then every period on a timer thread until it is
// canceled; the failover resolver gets it.
var executer = new DelayedJobExecuter();
var validatorFactory = new ValidatorFactory();

Console.WriteLine("1. Password protection");
// The change is made inside the Modify delegate and then read back through a separate Load, so the
// printed hash is what the store returns, not the edited object.
store.Modify<IAdvancedProtectionSubset>(protection =>
{
  protection.IsPasswordProtectionEnabled = true;
  protection.PasswordHash = PasswordServices.CreateHash("Str0ng!pass");
});
var savedProtection = store.Load<IAdvancedProtectionSubset>();
Console.WriteLine("   stored hash " + savedProtection.PasswordHash);
// Both a matching and a non-matching password are checked against the loaded subset, so both
// outcomes of PasswordMatches are printed.
Console.WriteLine("   'Str0ng!pass' matches: " + PasswordServices.PasswordMatches("Str0ng!pass", savedProtection)
                  + "; 'guess' matches: " + PasswordServices.PasswordMatches("guess", savedProtection));

Console.WriteLine("2. SQL settings");
store.Modify<IBackendDatabaseConfiguration2>(database =>
{
  database.SqlServerName = "sql-main";
  database.DatabaseName = "SecurityDb";
  database.AdditionalConnectionParametes = "User ID=security;Password=Pa55word";
});
// The factory gets a delegate rather than a loaded configuration. The three reads that follow
// print ConnectionString before the server change, right after it, and once more, which shows when
// a change becomes visible.
var sqlFactory = new ConfigurationDrivenSqlConnectionFactory(() => store.Load<IBackendDatabaseConfiguration2>(), 2, logger, ResourceProvider.Default, logger);
Console.WriteLine("   ConnectionString: " + sqlFactory.ConnectionString);
store.Modify<IBackendDatabaseConfiguration2>(database => database.SqlServerName = "localhost");
Console.WriteLine("   after the server changed: " + sqlFactory.ConnectionString);
Console.WriteLine("   read again: " + sqlFactory.ConnectionString);
try
{
  // Opening needs a reachable server; the connection is disposed at once because only whether
  // opening succeeds matters here.
  sqlFactory.CreateOpenedConnection().Dispose();
}
catch (Exception exception)
{
  // A failure is printed by type and message instead of ending the program, so the later sections
  // still run.
  Console.WriteLine("   CreateOpenedConnection: " + exception.GetType().Name + ": " + exception.Message);
}

Console.WriteLine("3. Failover partner");
var resolver = new FailoverPartnerResolver<IBackendDatabaseConfiguration2>(sqlFactory, store, executer, logger);
// The wait gives any periodic work the resolver started on the executer time to run on its timer
// thread before Dispose; FailoverPartner is read only afterwards.
Thread.Sleep(TimeSpan.FromSeconds(3));
resolver.Dispose();
Console.WriteLine("   FailoverPartner after the run: '" + store.Load<IBackendDatabaseConfiguration2>().FailoverPartner + "'");

Console.WriteLine("4. Integration flags");
store.Modify<IIntegrationWithExternalServicesHistorySubset>(history =>
{
  history.IsScomUsed = true;
  history.IsProductStatusRequestedByKsc = true;
  history.IsLicenseInstalledViaKsc = true;
});
var historyProvider = new IntegrationWithExternalServicesHistoryProvider(store);
// Each getter is called twice, so the second line shows what is left after the first call.
// KscUsageHistory is a [Flags] enum and prints as member names joined by commas: 5 prints as
// IsProductStatusRequestedOnce, IsLicenseInstalledOnce, and 0 prints as 0.
for (var call = 1; call <= 2; call++)
{
  Console.WriteLine("   call " + call + ": SCOM used " + historyProvider.GetAndResetIsScomUsedFlag()
                    + ", KSC usage " + historyProvider.GetAndResetKscUsageHistory());
}

Console.WriteLine("5. Log folder copy");
// The copy is read before any Modify, after one, and after Dispose. The output therefore shows
// whether the updater copies at start, follows changes, and stops once disposed.
var folderUpdater = new LoggerFolderRegistrySettingsUpdater(store, store, store);
Console.WriteLine("   copy at start: " + store.Load<IExternalComponentsLoggerFolderSettingsSubset>().LogsFolderPath);
store.Modify<ILoggerFolderSettingsSubset>(folder => folder.LogsFolderPath = @"D:\Logs\");
Console.WriteLine("   copy after Modify: " + store.Load<IExternalComponentsLoggerFolderSettingsSubset>().LogsFolderPath);
folderUpdater.Dispose();
store.Modify<ILoggerFolderSettingsSubset>(folder => folder.LogsFolderPath = @"E:\Other\");
Console.WriteLine("   after Dispose, folder " + store.Load<ILoggerFolderSettingsSubset>().LogsFolderPath
                  + ", copy " + store.Load<IExternalComponentsLoggerFolderSettingsSubset>().LogsFolderPath);

Console.WriteLine("6. Identifiable items");
var tasks = new List<TaskItem> { new TaskItem("1", "Scan"), new TaskItem("2", "Update"), new TaskItem("3", "Report") };
// This is a separate instance with Id 2, not an object from tasks, so ExceptByIds can drop the
// Update task only by matching Id, not by reference.
var finishedTasks = new List<TaskItem> { new TaskItem("2", "Update") };
// string.Join uses TaskItem.ToString, so each item prints as Id:Name, for example 3:Report.
Console.WriteLine("   ExceptByIds: " + string.Join(", ", tasks.ExceptByIds(finishedTasks)));
tasks.ReplaceById(new TaskItem("1", "Full scan"));
Console.WriteLine("   ReplaceById 1: " + string.Join(", ", tasks));
// No item has Id 42, so this line shows what RemoveById does with an Id it cannot find.
tasks.RemoveById("42");
Console.WriteLine("   RemoveById 42: " + string.Join(", ", tasks));

Console.WriteLine("7. Time of day");
var weekly = store.Load<IWeeklySchedule>();
// The loaded subset is changed directly, without Modify, and read back from the same object, so
// Hour, Minute and GetTimeOfDay show how 14:30 was stored.
weekly.SetTimeOfDay(new TimeSpan(14, 30, 0));
Console.WriteLine("   Hour " + weekly.Hour + ", Minute " + weekly.Minute + ", GetTimeOfDay " + weekly.GetTimeOfDay());

Console.WriteLine("8. Periodical schedule");
// Two adjacent counts are each set on a subset loaded again for that pass and checked by a new
// validator, so the output shows which side of the validator's maximum each falls on.
foreach (var timesPerPeriod in new[] { 49, 50 })
{
  var schedule = store.Load<IPeriodicalScheduleSubset>();
  schedule.PeriodType = PeriodType.PeriodConstantDays;
  schedule.TimesPerPeriod = timesPerPeriod;
  PrintValidation("PeriodConstantDays, " + timesPerPeriod + " times", validatorFactory.CreateValidator<IPeriodicalScheduleSubset>().Validate(schedule));
}

Console.WriteLine("9. Conditional regex");
// Three cases are checked: a URL and a plain word under UserSpecified, then the same word under
// Vendor. The last shows whether UserSpecifiedSource is still checked when the policy differs.
foreach (var (policy, source) in new[]
         {
           (UpdateSourceUsagePolicy.UserSpecified, "https://updates.example.com/"),
           (UpdateSourceUsagePolicy.UserSpecified, "somewhere"),
           (UpdateSourceUsagePolicy.Vendor, "somewhere")
         })
{
  var sourceSettings = store.Load<IUpdateSourceSettings>();
  sourceSettings.UpdateSource = policy;
  sourceSettings.UserSpecifiedSource = source;
  PrintValidation(policy + " '" + source + "'", validatorFactory.CreateValidator<IUpdateSourceSettings>().Validate(sourceSettings));
}

var emailSettings = store.Load<IAdditionalEmailAddressesSettings>();
// Sending to additional addresses is switched on while no address is set, so the output shows how
// the validator treats that pairing.
emailSettings.SendToAdditionalEmailAddresses = true;
PrintValidation("additional addresses on, none given", validatorFactory.CreateValidator<IAdditionalEmailAddressesSettings>().Validate(emailSettings));

Console.WriteLine("10. Declared defaults and validators");
// Both subsets are printed straight after Load with nothing set, so the output shows the values
// they start with.
var ksn = store.Load<IKsnSettings>();
Console.WriteLine("   IKsnSettings: UseCloud " + ksn.UseCloud + ", CloudTimeout " + ksn.CloudTimeout);
Console.WriteLine("   IInstallationIdentitySubset: InstallationIdentifier " + store.Load<IInstallationIdentitySubset>().InstallationIdentifier);
// The second item has a space in its zone and a weight of 0, against a plain zone and weight 10 in
// the first.
foreach (var (zone, weight) in new[] { ("bl.example.org", 10), ("bad zone", 0) })
{
  var dnsItem = store.Load<IDnsListItem>();
  dnsItem.Zone = zone;
  dnsItem.Weight = weight;
  PrintValidation("IDnsListItem '" + zone + "', weight " + weight, validatorFactory.CreateValidator<IDnsListItem>().Validate(dnsItem));
}

Console.WriteLine("11. Enum texts");
foreach (var code in new[] { UpdateResultCode.NoError, UpdateResultCode.LicenseViolation, UpdateResultCode.ConnectingToHost })
{
  Console.WriteLine("   UpdateResultCode." + code + ": " + Text(code));
}

// Enum.GetValues yields every member sorted by value, so a text is printed for each schedule type.
foreach (ReportGenerationTaskScheduleType scheduleType in Enum.GetValues(typeof(ReportGenerationTaskScheduleType)))
{
  Console.WriteLine("   ReportGenerationTaskScheduleType." + scheduleType + ": " + Text(scheduleType));
}

Console.WriteLine("   DateTimeFilterOperations.Equals: " + Text(DateTimeFilterOperations.Equals)
                  + "; TextFilterExpressionOperations.Equals: " + Text(TextFilterExpressionOperations.Equals));
Console.WriteLine("   AntivirusAction.Clean: " + Text(AntivirusAction.Clean));

Console.WriteLine("12. Update status");
var status = store.Load<IAntivirusUpdateStatusSubset>();
status.IssueDate = new DateTime(2026, 12, 1, 6, 0, 0);
PrintIssueDates("issued 2026-12-01", status);
status.IsConsistent = false;
PrintIssueDates("marked inconsistent", status);
PrintIssueDates("no IssueDate", store.Load<IAntivirusUpdateStatusSubset>());
Console.WriteLine("   new ProgressInfo(42): " + new ProgressInfo(42));

Console.WriteLine("13. Subsets difference provider");
// The cast exposes NonManageableSubsetTypes, IdentifiableItemDescribers and
// SpecialCollectionPropertyFormatters; if the factory returned another type, it would throw
// InvalidCastException.
var differenceProvider = (SubsetsDifferenceProvider)new ExampleDifferenceProviderFactory(ResourceProvider.Default).CreateSubsetsDifferenceProvider();
Console.WriteLine("   non-manageable: " + string.Join(", ", differenceProvider.NonManageableSubsetTypes.Select(type => type.Name)));
// The lookup uses typeof(TaskItem), the key under which ExampleDifferenceProviderFactory registers
// its TaskDescriber.
var describer = differenceProvider.IdentifiableItemDescribers[typeof(TaskItem)];
var describedTask = new TaskItem("7", "Nightly scan");
Console.WriteLine("   describer: id " + describer.GetIdentifier(describedTask) + ", name " + describer.GetHumanReadableName(describedTask));
// Single throws InvalidOperationException unless there is exactly one formatter; the factory below
// registers one.
var formatter = differenceProvider.SpecialCollectionPropertyFormatters.Single();
// 5UL is boxed as a ulong, which the formatter's cast can unbox; a boxed int 5 would make that
// cast throw InvalidCastException.
Console.WriteLine("   formatter of " + formatter.Key.Name + " for file type 5: " + formatter.Value(5UL));

// The text comes from the localizer named by the enum's EnumLocalizerType attribute if it has this
// member. Otherwise it comes from the member's EnumUserFriendlyValue attribute, and failing that
// it is the member name.
static string Text<T>(T value)
{
  return AttributeBasedEnumValueLocalizer<T>.GetLocalizedValue(value, ResourceProvider.Default);
}

// Prints IsValid and then each result as its key and message after a semicolon; with no results,
// only the IsValid part appears.
static void PrintValidation(string input, ValidationResults results)
{
  Console.WriteLine("   " + input + ": IsValid " + results.IsValid
                    + string.Concat(results.Select(result => "; " + result.Key + ": " + result.Message)));
}

// A null from GetIssueDateForUi prints as none; the u format writes date and time with a trailing
// Z and does not convert the time zone.
static void PrintIssueDates(string input, IUpdateStatus status)
{
  Console.WriteLine("   " + input + ": GetIssueDateForUi " + (status.GetIssueDateForUi()?.ToString("u") ?? "none")
                    + ", GetIssueDateOrMinValue " + status.GetIssueDateOrMinValue().ToString("u"));
}

/// <summary>
/// A task item as the product's task subsets hold them.
/// </summary>
public sealed class TaskItem : IIdentifiable, ITaskName
{
  /// <summary>
  /// Neither argument is checked, so a null Id or Name is accepted.
  /// </summary>
  public TaskItem(string id, string name)
  {
    Id = id;
    Name = name;
  }

  public string Id { get; set; }
  public string Name { get; set; }

  /// <summary>
  /// For example, new TaskItem("1", "Scan") prints as 1:Scan, the form every list printout above
  /// uses.
  /// </summary>
  public override string ToString()
  {
    return Id + ":" + Name;
  }
}

/// <summary>
/// A subset with file types, for the factory's formatter.
/// </summary>
public interface IScannedFileTypesSubset
{
  IList<ulong> FileTypes { get; set; }
}

/// <summary>
/// The product's kind of difference provider factory: its describers and its one formatter.
/// </summary>
public sealed class ExampleDifferenceProviderFactory : SubsetsDifferenceProviderFactoryBase
{
  /// <summary>
  /// Passes null for the base's first two parameters and hands only the resource provider through.
  /// </summary>
  public ExampleDifferenceProviderFactory(IResourceProvider resourceProvider)
    : base(null, null, resourceProvider)
  {
  }

  protected override Dictionary<PropertyInfo, Func<object, string>> GetSpecialCollectionPropertyFormatters()
  {
    return new Dictionary<PropertyInfo, Func<object, string>>
    {
      { typeof(IScannedFileTypesSubset).GetProperty(nameof(IScannedFileTypesSubset.FileTypes)), fileType => FormatFileRecognizerFileType((ulong)fileType) }
    };
  }

  protected override Dictionary<Type, ICollectionItemDescriber> GetProductIdentifiableItemDescribers()
  {
    // There is only one describer, keyed by typeof(TaskItem), the same key the example uses to
    // look it up.
    return new Dictionary<Type, ICollectionItemDescriber> { { typeof(TaskItem), new TaskDescriber() } };
  }
}
