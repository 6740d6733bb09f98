/*
 * Exercises the custom validation attributes through the validator factory on subsets loaded from
 * ConfigurationManager. It covers the limit on constant-day periods and
 * MustMatchRegexIfOtherPropertyMatches in its matching, skipped, inherited and null cases. It also
 * covers the errors raised for misconfigured attributes, which the nested interfaces exist to
 * carry.
 */
using System;
using System.Linq;
using System.Reflection;

using Enterprise.Common.Scheduling;
using Enterprise.Configuration.Subsets.Notifications;
using Enterprise.Configuration.Subsets.Scheduling;
using Enterprise.Configuration.Subsets.Updates;
using Enterprise.Configuration.Subsets.Validation;

using Microsoft.Practices.EnterpriseLibrary.Validation;

using Xunit;

namespace Enterprise.Configuration.Subsets.Tests
{
  public class PeriodicalScheduleValidatorTests
  {
    /// <summary>
    /// Forty-nine constant days is the largest valid value, and 50 fails only when the period type
    /// is PeriodConstantDays.
    /// </summary>
    [Theory]
    [InlineData(PeriodType.PeriodConstantDays, 49, true)]
    [InlineData(PeriodType.PeriodConstantDays, 50, false)]
    [InlineData((PeriodType)1, 50, true)] // any period type but PeriodConstantDays
    public void AtMost49ConstantDays(PeriodType periodType, int timesPerPeriod, bool expectedValid)
    {
      var schedule = new ConfigurationManager().Load<IPeriodicalScheduleSubset>();
      schedule.PeriodType = periodType;
      schedule.TimesPerPeriod = timesPerPeriod;

      var results = new ValidatorFactory().CreateValidator<IPeriodicalScheduleSubset>().Validate(schedule);

      Assert.Equal(expectedValid, results.IsValid);
      // Assert.All passes on an empty result set, so the message is checked only in the failing
      // case.
      Assert.All(results, result => Assert.Equal("The number of days must not be greater than 49.", result.Message));
    }
  }

  public class MustMatchRegexIfOtherPropertyMatchesTests
  {
    /// <summary>
    /// The regex on UserSpecifiedSource is applied only when UpdateSource is UserSpecified; under
    /// Vendor any source is accepted.
    /// </summary>
    [Theory]
    [InlineData(UpdateSourceUsagePolicy.UserSpecified, @"\\server\updates", true)]
    [InlineData(UpdateSourceUsagePolicy.UserSpecified, "somewhere", false)]
    [InlineData(UpdateSourceUsagePolicy.Vendor, "somewhere", true)]
    public void CheckedOnlyWhenTheOtherPropertyMatches(UpdateSourceUsagePolicy policy, string source, bool expectedValid)
    {
      var settings = new ConfigurationManager().Load<IUpdateSourceSettings>();
      settings.UpdateSource = policy;
      settings.UserSpecifiedSource = source;

      var results = new ValidatorFactory().CreateValidator<IUpdateSourceSettings>().Validate(settings);

      Assert.Equal(expectedValid, results.IsValid);
      Assert.All(results, result =>
      {
        Assert.Equal("UserSpecifiedSource", result.Key);
        // The message template puts the rejected value into the text.
        Assert.Equal("'somewhere' is not a valid update source.", result.Message);
      });
    }

    [Fact]
    public void InheritedPropertyIsCheckedAgainstItsOwnerInterface()
    {
      var settings = new ConfigurationManager().Load<IEmailSendingSettings>();
      settings.SendToAdditionalEmailAddresses = true;

      // Single demands exactly one failure: switching on additional addresses with none given
      // fails only AdditionalEmailAddresses.
      var result = new ValidatorFactory().CreateValidator<IEmailSendingSettings>().Validate(settings).Single();

      Assert.Equal("AdditionalEmailAddresses", result.Key);
      Assert.Equal("Enter at least one additional email address.", result.Message);
    }

    /// <summary>
    /// A null OtherPropertyValue matches a null Mode, so the regex then requires a non-empty Value.
    /// A Mode of "on" does not match null, so a null Value is accepted.
    /// </summary>
    [Theory]
    [InlineData(null, null, false)]
    [InlineData(null, "value", true)]
    [InlineData("on", null, true)]
    public void NullOtherValueMatchesANullMatchValue(string mode, string value, bool expectedValid)
    {
      var subset = new ConfigurationManager().Load<INullMatchSubset>();
      subset.Mode = mode;
      subset.Value = value;

      Assert.Equal(expectedValid, new ValidatorFactory().CreateValidator<INullMatchSubset>().Validate(subset).IsValid);
    }

    [Fact]
    public void BadAttributeFailsWhenTheValidatorIsBuilt()
    {
      // Both misconfigurations surface when the validator is created, not when it validates. A
      // missing other property gives InvalidOperationException, and an empty resource id gives
      // ArgumentException.
      Assert.Throws<InvalidOperationException>(() => new ValidatorFactory().CreateValidator<IMissingOtherPropertySubset>());
      Assert.Throws<ArgumentException>(() => new ValidatorFactory().CreateValidator<IEmptyMessageIdSubset>());

      // The overload of DoCreateValidator without an owner type is not public, so it is reached by
      // reflection. Invoke wraps what it throws, hence the check on the inner exception.
      var withoutOwnerType = typeof(MustMatchRegexIfOtherPropertyMatchesAttribute)
        .GetMethod("DoCreateValidator", BindingFlags.Instance | BindingFlags.NonPublic, new[] { typeof(Type) });
      var exception = Assert.Throws<TargetInvocationException>(() =>
        withoutOwnerType.Invoke(new MustMatchRegexIfOtherPropertyMatchesAttribute(), new object[] { typeof(string) }));
      Assert.IsType<NotSupportedException>(exception.InnerException);
    }

    public interface INullMatchSubset
    {
      string Mode { get; set; }

      [MustMatchRegexIfOtherPropertyMatches(RegularExpression = "^.+$", OtherPropertyName = "Mode", OtherPropertyValue = null,
        MessageTemplateResourceId = "Update_SourceIncorrect")]
      string Value { get; set; }
    }

    public interface IMissingOtherPropertySubset
    {
      [MustMatchRegexIfOtherPropertyMatches(RegularExpression = "^.+$", OtherPropertyName = "Missing", OtherPropertyValue = true,
        MessageTemplateResourceId = "Update_SourceIncorrect")]
      string Value { get; set; }
    }

    public interface IEmptyMessageIdSubset
    {
      bool IsOn { get; set; }

      [MustMatchRegexIfOtherPropertyMatches(RegularExpression = "^.+$", OtherPropertyName = "IsOn", OtherPropertyValue = true,
        MessageTemplateResourceId = "")]
      string Value { get; set; }
    }
  }
}
