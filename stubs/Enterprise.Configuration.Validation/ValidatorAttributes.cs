// Stand-in for the validator attributes of the maker's configuration library (Enterprise.Configuration.Validation), over the validation stand-in.
using System;
using System.Globalization;
using System.Text.RegularExpressions;

using Enterprise.Common.Localizing;

using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace Enterprise.Configuration.Validation
{
  /// <summary>
  /// Fails an int outside LowerBound..UpperBound, both included.
  /// </summary>
  [AttributeUsage(AttributeTargets.Property)]
  public sealed class IntRangeValidatorAttribute : ValueValidatorAttribute
  {
    public int LowerBound { get; set; }
    public int UpperBound { get; set; }

    protected override Validator DoCreateValidator(Type targetType)
    {
      return new IntRangeValidator(LowerBound, UpperBound, MessageTemplate, Tag, Negated);
    }

    private sealed class IntRangeValidator : ValueValidator<int>
    {
      public IntRangeValidator(int lowerBound, int upperBound, string messageTemplate, string tag, bool negated)
        : base(messageTemplate, tag, negated)
      {
        _lowerBound = lowerBound;
        _upperBound = upperBound;
      }

      protected override string DefaultNonNegatedMessageTemplate
      {
        get { return "The value must be between {3} and {4}."; }
      }

      protected override string DefaultNegatedMessageTemplate
      {
        get { return "The value must not be between {3} and {4}."; }
      }

      protected override void DoValidate(int objectToValidate, object currentTarget, string key, ValidationResults validationResults)
      {
        var isInRange = objectToValidate >= _lowerBound && objectToValidate <= _upperBound;
        if (isInRange == Negated)
        {
          LogValidationResult(validationResults,
            string.Format(CultureInfo.CurrentCulture, MessageTemplate, objectToValidate, key, Tag, _lowerBound, _upperBound),
            currentTarget, key);
        }
      }

      private readonly int _lowerBound;
      private readonly int _upperBound;
    }
  }

  /// <summary>
  /// Checks a string against Pattern, with the message that <see cref="ResourceProvider.Default"/> gives for MessageTemplateResourceId.
  /// </summary>
  [AttributeUsage(AttributeTargets.Property)]
  public sealed class RegexValidatorAttribute : ValueValidatorAttribute
  {
    public string Pattern { get; set; }
    public string MessageTemplateResourceId { get; set; }

    protected override Validator DoCreateValidator(Type targetType)
    {
      return new RegexValidator(Pattern, RegexOptions.None, Negated)
      {
        MessageTemplate = ResourceProvider.Default.GetString(MessageTemplateResourceId)
      };
    }
  }
}
