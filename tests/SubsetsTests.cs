/*
 * Checks what the settings subsets in the assembly that holds IDnsListItem declare, reached
 * through ConfigurationManager.Load and the validator factory. It covers default values, DNS list
 * item validation, text for every message resource id and enum member, the update-status date
 * helpers, and what SubsetsDifferenceProviderFactoryBase hands to the provider it builds. The text
 * lookups rely on ResourceProvider.Default being set before any test runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using Enterprise.Common.Localizing;
using Enterprise.Configuration.Persistence;
using Enterprise.Configuration.Subsets.Ksn;
using Enterprise.Configuration.Subsets.Licensing;
using Enterprise.Configuration.Subsets.Logging;
using Enterprise.Configuration.Subsets.Statistics;
using Enterprise.Configuration.Subsets.TestSubsets;
using Enterprise.Configuration.Subsets.Ui.Mmc.Filters;
using Enterprise.Configuration.Subsets.Updates;

using Microsoft.Practices.EnterpriseLibrary.Validation;

using Xunit;

namespace Enterprise.Configuration.Subsets.Tests
{
  public class DeclaredSubsetsTests
  {
    [Fact]
    public void SubsetsLoadWithTheirDeclaredDefaults()
    {
      // Nothing is set between Load and the asserts, so each value checked is the default the
      // subset declares.
      var store = new ConfigurationManager();
      var ksn = store.Load<IKsnSettings>();
      var task = store.Load<ITestTask>();

      Assert.False(ksn.UseCloud);
      Assert.Equal(5, ksn.CloudTimeout);
      Assert.Equal(14, store.Load<ILoggerSettingsSubset2>().DaysToKeepLog);
      Assert.Equal(new Guid("C92D17A6-DFAC-49FE-A395-3922E73892CB"), store.Load<IInstallationIdentitySubset>().InstallationIdentifier);
      Assert.Equal(new DateTime(2009, 1, 14, 12, 13, 14), task.TaskStart);
      Assert.Equal(TestEnum.Third, task.TaskEnum);
      Assert.Equal(UpdateSourceUsagePolicy.Vendor, store.Load<IUpdateSourceSettings>().UpdateSource);
    }

    /// <summary>
    /// Each case lists the keys expected to fail, and an empty list means the item must validate.
    /// Weight 100 passes while 0 and 101 fail, and a zone with a space or a leading hyphen fails.
    /// </summary>
    [Theory]
    [InlineData("bl.example.org", 100)]
    [InlineData("bad zone", 1, "Zone")]
    [InlineData("bl.example.org", 0, "Weight")]
    [InlineData("-bad.example.org", 101, "Zone", "Weight")]
    public void DnsListItemZoneAndWeightAreValidated(string zone, int weight, params string[] expectedFailedKeys)
    {
      var item = new ConfigurationManager().Load<IDnsListItem>();
      item.Zone = zone;
      item.Weight = weight;

      var results = new ValidatorFactory().CreateValidator<IDnsListItem>().Validate(item);

      // Comparing key sequences checks both which properties fail and that Zone is reported before
      // Weight.
      Assert.Equal(expectedFailedKeys, results.Select(result => result.Key));
    }

    [Fact]
    public void EveryMessageResourceIdTheSubsetsNameHasAString()
    {
      // Ids are found by property name rather than by attribute type. Any attribute on a public
      // property of any type in the assembly counts if it has a MessageTemplateResourceId property
      // holding a string; other attributes yield null and drop out.
      var ids = typeof(IDnsListItem).Assembly.GetTypes()
        .SelectMany(type => type.GetProperties())
        .SelectMany(property => property.GetCustomAttributes())
        .Select(attribute => attribute.GetType().GetProperty("MessageTemplateResourceId")?.GetValue(attribute) as string)
        .Where(id => id != null)
        .Distinct()
        .ToList();

      // Pins the number of distinct ids, so adding or removing an id means changing this count.
      Assert.Equal(4, ids.Count);
      Assert.All(ids, id => Assert.False(string.IsNullOrWhiteSpace(ResourceProvider.Default.GetString(id))));
    }
  }

  public class EnumLocalizersTests
  {
    [Theory]
    [InlineData(typeof(UpdateResultCode))]
    [InlineData(typeof(ReportGenerationTaskScheduleType))]
    [InlineData(typeof(TextFilterExpressionOperations))]
    [InlineData(typeof(DateTimeFilterOperations))]
    public void EveryMemberHasAText(Type enumType)
    {
      // An enum without EnumLocalizerTypeAttribute gives null here, and the test fails with a
      // NullReferenceException.
      var localizerType = enumType.GetCustomAttribute<EnumLocalizerTypeAttribute>().LocalizerType;
      // The localizer is built through its parameterless constructor and its table is fetched by
      // method name. The table is read as a non-generic dictionary keyed by boxed enum member.
      var texts = (IDictionary)localizerType.GetMethod("GetLocalizedValuesDictionary")
        .Invoke(Activator.CreateInstance(localizerType), new object[] { ResourceProvider.Default });

      // A member with no entry reads as null and fails just like one with blank text, and the
      // message names it.
      Assert.All(Enum.GetValues(enumType).Cast<object>(), value => Assert.False(string.IsNullOrWhiteSpace((string)texts[value]), value + " has no text"));
    }

    [Fact]
    public void DateEqualsAndTextEqualsDiffer()
    {
      Assert.NotEqual(
        AttributeBasedEnumValueLocalizer<DateTimeFilterOperations>.GetLocalizedValue(DateTimeFilterOperations.Equals, ResourceProvider.Default),
        AttributeBasedEnumValueLocalizer<TextFilterExpressionOperations>.GetLocalizedValue(TextFilterExpressionOperations.Equals, ResourceProvider.Default));
    }
  }

  public class UpdateStatusExtensionsTests
  {
    [Fact]
    public void InconsistentStatusGivesNoDateAndMissingIssueDateGivesMinValue()
    {
      var store = new ConfigurationManager();
      var issueDate = new DateTime(2026, 12, 1, 6, 0, 0);
      var status = store.Load<IAntivirusUpdateStatusSubset>();
      status.IssueDate = issueDate;

      Assert.Equal(issueDate, status.GetIssueDateForUi());
      Assert.Equal(issueDate, status.GetIssueDateOrMinValue());

      // Marking the status inconsistent is enough for GetIssueDateForUi to return null.
      status.IsConsistent = false;
      Assert.Null(status.GetIssueDateForUi());

      // A second load is expected to carry no issue date, so the date set on the first status must
      // not reach this one. Here the two helpers differ: one gives null, the other
      // DateTime.MinValue.
      var missing = store.Load<IAntivirusUpdateStatusSubset>();
      Assert.Null(missing.GetIssueDateForUi());
      Assert.Equal(DateTime.MinValue, missing.GetIssueDateOrMinValue());
    }
  }

  public class SubsetsDifferenceProviderFactoryBaseTests
  {
    [Fact]
    public void ProviderGetsNonManageableSubsetsAndACopyOfTheDescribers()
    {
      var factory = new TaskDifferenceProviderFactory();

      var provider = (SubsetsDifferenceProvider)factory.CreateSubsetsDifferenceProvider();

      Assert.Equal(new[] { typeof(ILicensingDataSubset), typeof(IAntivirusUpdateStatusSubset) }, provider.NonManageableSubsetTypes);
      // NotSame together with Equal means the provider holds a copy with the same entries as the
      // factory's dictionary, not that dictionary itself.
      Assert.NotSame(factory.Describers, provider.IdentifiableItemDescribers);
      Assert.Equal(factory.Describers, provider.IdentifiableItemDescribers);
    }

    [Fact]
    public void TaskDescriberNamesTheTaskAndRefusesAnItemThatIsNoTask()
    {
      var describer = new TaskDifferenceProviderFactory().Describers[typeof(TaskItem)];

      Assert.Equal("7", describer.GetIdentifier(new TaskItem("7", "Nightly scan")));
      Assert.Equal("Task Name \"Nightly scan\"", describer.GetHumanReadableName(new TaskItem("7", "Nightly scan")));
      // An item of another type must be rejected with InvalidCastException, not with a name or
      // another exception.
      Assert.Throws<InvalidCastException>(() => describer.GetHumanReadableName(new IdentifiableItemsExtensionsTests.OtherItem { Id = "8" }));
    }

    private sealed class TaskDifferenceProviderFactory : SubsetsDifferenceProviderFactoryBase
    {
      /// <summary>
      /// These tests use only the describers and the non-manageable types, so the first two base
      /// arguments are left null.
      /// </summary>
      public TaskDifferenceProviderFactory()
        : base(null, null, ResourceProvider.Default)
      {
        // Kept in a property so that GetProductIdentifiableItemDescribers returns this very
        // instance, which lets the copy test tell a copy from a shared reference.
        Describers = new Dictionary<Type, ICollectionItemDescriber> { { typeof(TaskItem), new TaskDescriber() } };
      }

      public Dictionary<Type, ICollectionItemDescriber> Describers { get; }

      protected override Dictionary<PropertyInfo, Func<object, string>> GetSpecialCollectionPropertyFormatters()
      {
        return new Dictionary<PropertyInfo, Func<object, string>>();
      }

      protected override Dictionary<Type, ICollectionItemDescriber> GetProductIdentifiableItemDescribers()
      {
        return Describers;
      }
    }
  }
}
