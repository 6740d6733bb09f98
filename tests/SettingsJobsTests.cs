/*
 * Tests several settings helpers against the in-memory ConfigurationManager. The history
 * provider's getters report each stored flag and reset it in the store, except the licence flag.
 * The logger folder updater copies the logger folder path into the external components subset at
 * construction and on every update until it is disposed. The id-based list extensions compare by
 * Id across item types. The schedule time-of-day extensions round-trip hour and minute and reject
 * a null schedule.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Enterprise.Common.Ksn;
using Enterprise.Configuration.Subsets.Integration;
using Enterprise.Configuration.Subsets.Logging;
using Enterprise.Configuration.Subsets.Scheduling;

using Xunit;

namespace Enterprise.Configuration.Subsets.Tests
{
  public class IntegrationWithExternalServicesHistoryProviderTests
  {
    [Fact]
    public void EachFlagIsReportedOnceThenResetButLicenseInstalledEveryTime()
    {
      var store = new ConfigurationManager();
      store.Modify<IIntegrationWithExternalServicesHistorySubset>(history =>
      {
        history.IsScomUsed = true;
        history.IsProductStatusRequestedByKsc = true;
        history.IsProductStatisticsRequestedByKsc = true;
        history.IsLicenseInstalledViaKsc = true;
      });
      var provider = new IntegrationWithExternalServicesHistoryProvider(store);

      Assert.True(provider.GetAndResetIsScomUsedFlag());
      // The first read returns the three KSC flags that were seeded as true, combined into one
      // value.
      Assert.Equal(KscUsageHistory.IsProductStatusRequestedOnce | KscUsageHistory.IsProductStatisticsRequestedOnce | KscUsageHistory.IsLicenseInstalledOnce,
        provider.GetAndResetKscUsageHistory());
      Assert.False(provider.GetAndResetIsScomUsedFlag());
      // On the second read the SCOM flag and the two KSC request flags are gone.
      // IsLicenseInstalledOnce is still reported because its flag is not reset.
      Assert.Equal(KscUsageHistory.IsLicenseInstalledOnce, provider.GetAndResetKscUsageHistory());

      // Loading again from the store shows that the resets were saved, not only held inside the
      // provider.
      var saved = store.Load<IIntegrationWithExternalServicesHistorySubset>();
      Assert.Equal(new[] { false, false, false, true },
        new[] { saved.IsScomUsed, saved.IsProductStatusRequestedByKsc, saved.IsProductStatisticsRequestedByKsc, saved.IsLicenseInstalledViaKsc });
    }
  }

  public class LoggerFolderRegistrySettingsUpdaterTests
  {
    [Fact]
    public void CopiesDefaultAtStartThenEachUpdateUntilDisposed()
    {
      var store = new ConfigurationManager();

      // The one store fills all three constructor arguments, so whatever the updater loads, saves
      // or subscribes to goes through it.
      var updater = new LoggerFolderRegistrySettingsUpdater(store, store, store);
      // This is read before any Modify. Getting the expected default here shows that the copy
      // happens when the updater is constructed.
      var atStart = store.Load<IExternalComponentsLoggerFolderSettingsSubset>().LogsFolderPath;
      store.Modify<ILoggerFolderSettingsSubset>(folder => folder.LogsFolderPath = @"D:\Logs\");
      var afterUpdate = store.Load<IExternalComponentsLoggerFolderSettingsSubset>().LogsFolderPath;
      updater.Dispose();
      // This change comes after Dispose, and the last assertion expects D:\Logs\ to remain, so no
      // copy happens once the subscription is gone.
      store.Modify<ILoggerFolderSettingsSubset>(folder => folder.LogsFolderPath = @"E:\Other\");

      Assert.Equal(@"%Program Folder%\logs\", atStart);
      Assert.Equal(@"D:\Logs\", afterUpdate);
      Assert.Equal(@"D:\Logs\", store.Load<IExternalComponentsLoggerFolderSettingsSubset>().LogsFolderPath);
    }
  }

  public class IdentifiableItemsExtensionsTests
  {
    [Fact]
    public void ExceptByIdsComparesIdsAcrossItemTypes()
    {
      var tasks = new[] { new TaskItem("1", "Scan"), new TaskItem("2", "Update"), new TaskItem("3", "Report") };
      var others = new[] { new OtherItem { Id = "2" }, new OtherItem { Id = "9" } };

      // Ids 2 and 9 come from another type. Only 2 is in the task list, so 1 and 3 are left, in
      // their original order.
      Assert.Equal(new[] { "1", "3" }, tasks.ExceptByIds(others).Select(task => task.Id));
    }

    [Fact]
    public void ReplaceByIdPutsTheItemLast()
    {
      var tasks = new List<TaskItem> { new TaskItem("1", "Scan"), new TaskItem("2", "Update") };
      var replacement = new TaskItem("1", "Full scan");

      // The item with id 1 is taken out of index 0 and the replacement is appended, giving the
      // order 2, 1.
      tasks.ReplaceById(replacement);

      Assert.Equal(new[] { "2", "1" }, tasks.Select(task => task.Id));
      Assert.Same(replacement, tasks.Last());
    }

    [Fact]
    public void RemoveByIdOfUnknownIdChangesNothingAndOfDoubledIdThrows()
    {
      var tasks = new List<TaskItem> { new TaskItem("1", "Scan"), new TaskItem("1", "Copy"), new TaskItem("2", "Update") };

      // An id that is not in the list is ignored without an error.
      tasks.RemoveById("42");
      Assert.Equal(3, tasks.Count);

      // Id 1 is present twice, so the call throws. The count still being 3 afterwards shows that
      // nothing is removed before the throw.
      Assert.Throws<InvalidOperationException>(() => tasks.RemoveById("1"));
      Assert.Equal(3, tasks.Count);
    }

    /// <summary>
    /// A second IIdentifiable type with only an Id, used to show that ExceptByIds needs no common
    /// item type.
    /// </summary>
    public sealed class OtherItem : IIdentifiable
    {
      public string Id { get; set; }
    }
  }

  public class DayTimeDefinedScheduleExtensionsTests
  {
    [Fact]
    public void SetTimeOfDayThenGetTimeOfDayRoundTrips()
    {
      var schedule = new ConfigurationManager().Load<IEveryDaySchedule>();

      // 14:30:00 is stored as Hour 14 and Minute 30, and GetTimeOfDay builds the same TimeSpan
      // back from them.
      schedule.SetTimeOfDay(new TimeSpan(14, 30, 0));

      Assert.Equal(new[] { 14, 30 }, new[] { schedule.Hour, schedule.Minute });
      Assert.Equal(new TimeSpan(14, 30, 0), schedule.GetTimeOfDay());
    }

    [Fact]
    public void NullScheduleThrowsArgumentNullException()
    {
      // Both extensions check their receiver and name it schedule in the ArgumentNullException.
      Assert.Equal("schedule", Assert.Throws<ArgumentNullException>(() => ((IWeeklySchedule)null).GetTimeOfDay()).ParamName);
      Assert.Equal("schedule", Assert.Throws<ArgumentNullException>(() => ((IWeeklySchedule)null).SetTimeOfDay(TimeSpan.Zero)).ParamName);
    }
  }

  /// <summary>
  /// A task item as the product's task subsets hold them.
  /// </summary>
  public sealed class TaskItem : IIdentifiable, ITaskName
  {
    public TaskItem(string id, string name)
    {
      Id = id;
      Name = name;
    }

    public string Id { get; set; }
    public string Name { get; set; }
  }
}
