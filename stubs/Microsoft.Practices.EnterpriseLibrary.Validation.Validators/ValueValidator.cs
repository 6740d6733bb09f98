// Stand-in for the value validators of Enterprise Library's validation block (Microsoft.Practices.EnterpriseLibrary.Validation.Validators),
// written from their callers in src/.
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Microsoft.Practices.EnterpriseLibrary.Validation.Validators
{
  public abstract class ValueValidator : Validator
  {
    protected ValueValidator(string messageTemplate, string tag, bool negated)
      : base(messageTemplate, tag)
    {
      Negated = negated;
    }

    public bool Negated { get; }

    protected override string DefaultMessageTemplate
    {
      get { return Negated ? DefaultNegatedMessageTemplate : DefaultNonNegatedMessageTemplate; }
    }

    protected abstract string DefaultNonNegatedMessageTemplate { get; }

    protected abstract string DefaultNegatedMessageTemplate { get; }
  }

  /// <summary>
  /// Hands a T to the typed DoValidate; a value of another type fails.
  /// </summary>
  public abstract class ValueValidator<T> : ValueValidator
  {
    protected ValueValidator(string messageTemplate, string tag, bool negated)
      : base(messageTemplate, tag, negated)
    {
    }

    public sealed override void DoValidate(object objectToValidate, object currentTarget, string key, ValidationResults validationResults)
    {
      if (!(objectToValidate is T) && (objectToValidate != null || default(T) != null))
      {
        LogValidationResult(validationResults, "The value is not of type " + typeof(T) + ".", currentTarget, key);
        return;
      }

      DoValidate((T)objectToValidate, currentTarget, key, validationResults);
    }

    protected abstract void DoValidate(T objectToValidate, object currentTarget, string key, ValidationResults validationResults);
  }

  /// <summary>
  /// Valid when the string matches the pattern (null never matches); negated turns that round.
  /// </summary>
  public class RegexValidator : ValueValidator<string>
  {
    public RegexValidator(string pattern, RegexOptions options, bool negated)
      : base(null, null, negated)
    {
      _pattern = pattern;
      _options = options;
    }

    protected override string DefaultNonNegatedMessageTemplate
    {
      get { return "The value must match the regular expression \"{3}\"."; }
    }

    protected override string DefaultNegatedMessageTemplate
    {
      get { return "The value must not match the regular expression \"{3}\"."; }
    }

    protected override void DoValidate(string objectToValidate, object currentTarget, string key, ValidationResults validationResults)
    {
      var matches = objectToValidate != null && Regex.IsMatch(objectToValidate, _pattern, _options);
      if (matches == Negated)
      {
        LogValidationResult(validationResults,
          string.Format(CultureInfo.CurrentCulture, MessageTemplate, objectToValidate, key, Tag, _pattern),
          currentTarget, key);
      }
    }

    private readonly string _pattern;
    private readonly RegexOptions _options;
  }
}
