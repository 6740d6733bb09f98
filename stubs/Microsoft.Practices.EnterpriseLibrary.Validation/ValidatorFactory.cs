// Stand-in for the attribute-based validator factory of Enterprise Library's validation block (Microsoft.Practices.EnterpriseLibrary.Validation),
// written from its callers in src/.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace Microsoft.Practices.EnterpriseLibrary.Validation
{
  public class ValidatorFactory
  {
    /// <summary>
    /// A validator that runs every <see cref="ValueValidatorAttribute"/> placed on T and on the readable properties
    /// of T and of the interfaces it extends.
    /// </summary>
    public Validator CreateValidator<T>()
    {
      var targetType = typeof(T);
      var memberValueAccessBuilder = new MemberValueAccessBuilder();
      var validators = targetType.GetCustomAttributes<ValueValidatorAttribute>(false)
        .Select(attribute => new KeyValuePair<ValueAccess, Validator>(null, attribute.CreateValidator(targetType, targetType, memberValueAccessBuilder, this)))
        .ToList();

      foreach (var property in new[] { targetType }.Concat(targetType.GetInterfaces()).SelectMany(type => type.GetProperties()).Where(property => property.CanRead))
      {
        var valueAccess = memberValueAccessBuilder.GetPropertyValueAccess(property);
        validators.AddRange(property.GetCustomAttributes<ValueValidatorAttribute>()
          .Select(attribute => new KeyValuePair<ValueAccess, Validator>(valueAccess,
            attribute.CreateValidator(property.PropertyType, property.DeclaringType, memberValueAccessBuilder, this))));
      }

      return new AttributesValidator(validators);
    }

    /// <summary>
    /// Runs validators of the target itself (no value access) and of its properties, gathering all their results.
    /// </summary>
    private sealed class AttributesValidator : Validator
    {
      public AttributesValidator(IList<KeyValuePair<ValueAccess, Validator>> validators)
        : base(null, null)
      {
        _validators = validators;
      }

      public override void DoValidate(object objectToValidate, object currentTarget, string key, ValidationResults validationResults)
      {
        foreach (var validator in _validators)
        {
          if (validator.Key == null)
          {
            validator.Value.DoValidate(objectToValidate, objectToValidate, key, validationResults);
            continue;
          }

          object value;
          string valueAccessFailureMessage;
          if (validator.Key.GetValue(objectToValidate, out value, out valueAccessFailureMessage))
          {
            validator.Value.DoValidate(value, objectToValidate, validator.Key.Key, validationResults);
          }
          else
          {
            LogValidationResult(validationResults, valueAccessFailureMessage, objectToValidate, validator.Key.Key);
          }
        }
      }

      private readonly IList<KeyValuePair<ValueAccess, Validator>> _validators;
    }
  }
}
