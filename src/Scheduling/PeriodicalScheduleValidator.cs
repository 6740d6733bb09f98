/*
 * An Enterprise Library validator for periodic schedules. It fails a schedule of type
 * PeriodConstantDays whose TimesPerPeriod exceeds
 * Constants.MaximumNumberOfDaysForEveryNthDayPeriodicSchedule, and it reports a localized message
 * naming that limit. PeriodicalScheduleValidatorAttribute can be placed once on an interface or
 * class, is not inherited, and creates the validator with the attribute's Tag and Negated values.
 */
using System;
using System.Globalization;

using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Common.Scheduling;

using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace Enterprise.Configuration.Subsets.Scheduling
{
  /// <summary>
  /// Enterprise Library Validator for periodical schedule.
  /// </summary>
  public sealed class PeriodicalScheduleValidator : ValueValidator<IPeriodicalScheduleSubset>
  {
    public PeriodicalScheduleValidator(string tag, bool negated)
      : base(null, tag, negated)
    {
    }

    /// <summary>
    /// DoValidate builds its own message and passes it to LogValidationResult, so it never reads
    /// either default template.
    /// </summary>
    protected override string DefaultNonNegatedMessageTemplate
    {
      get { throw new NotSupportedException("DefaultNonNegatedMessageTemplate is not supported by " + GetType()); }
    }

    protected override string DefaultNegatedMessageTemplate
    {
      get { throw new NotSupportedException("DefaultNegatedMessageTemplate is not supported by " + GetType()); }
    }

    protected override void DoValidate(IPeriodicalScheduleSubset objectToValidate, object currentTarget, string key, ValidationResults validationResults)
    {
      // A null schedule produces no validation result.
      if (objectToValidate == null)
      {
        return;
      }

      // With the limit at 49, a PeriodConstantDays schedule with 49 passes and one with 50 fails.
      // Schedules of any other period type pass whatever their count.
      if (objectToValidate.PeriodType != PeriodType.PeriodConstantDays || objectToValidate.TimesPerPeriod <= Constants.MaximumNumberOfDaysForEveryNthDayPeriodicSchedule)
      {
        return;
      }

      // The limit is formatted with the invariant culture and inserted into the message from the
      // default resource provider.
      var message = EnterpriseResourcesStringsResourceProviderHelper.GetString_Configuration_PeriodicalScheduleValidatorMessage(
        ResourceProvider.Default,
        Constants.MaximumNumberOfDaysForEveryNthDayPeriodicSchedule.ToString(CultureInfo.InvariantCulture));

      LogValidationResult(validationResults, message, currentTarget, key);
    }
  }

  [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
  public sealed class PeriodicalScheduleValidatorAttribute : ValueValidatorAttribute
  {
    #region Protected Members

    protected override Validator DoCreateValidator(Type targetType)
    {
      return new PeriodicalScheduleValidator(Tag, Negated);
    }

    #endregion
  }
}
