/*
 * Runs a wrapped validator on a value only when another property of the same target matches a
 * configured value. When the wrapped validator fails, one result is logged using the caller's
 * message template. The other property is read through the ValueAccess. Two nulls count as a
 * match; otherwise the values are compared with Equals. The default message templates throw, so a
 * template must always be supplied.
 */
using System;
using Enterprise.Common;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace Enterprise.Configuration.Subsets.Validation
{
    public sealed class MustMatchRegexIfOtherPropertyMatchesValidator : ValueValidator
    {
        private readonly ValueAccess _valueAccess;
        private readonly Validator _wrappedValidator;
        private readonly object _otherPropertyMatch;
        private readonly string _messageTemplate;

        public MustMatchRegexIfOtherPropertyMatchesValidator(string messageTemplate, ValueAccess valueAccess, 
            object otherPropertyMatch, Validator wrappedValidator, string tag, bool negated) : 
                base(messageTemplate, tag, negated)
        {
            _messageTemplate = messageTemplate;
            _valueAccess = Guard.GetNotNull(valueAccess, "valueAccess");
            _wrappedValidator = Guard.GetNotNull(wrappedValidator, "wrappedValidator");
            _otherPropertyMatch = otherPropertyMatch;
        }
        
        public override void DoValidate(object objectToValidate, object currentTarget, string key,
            ValidationResults validationResults)
        {
            object otherPropertyValue;
            string otherPropertyKey;
            
            // If the other property cannot be read, validation is skipped and nothing is logged.
            if (!_valueAccess.GetValue(currentTarget, out otherPropertyValue, out otherPropertyKey))
            {
                return;
            }

            Action validate = () =>
            {
                if (!_wrappedValidator.Validate(objectToValidate).IsValid)
                {
                    // Template placeholders are {0} the value, {1} its key, {2} Tag, {3} the other
                    // property's value and {4} the other property's key.
                    LogValidationResult(validationResults, string.Format(_messageTemplate,
                        objectToValidate, key, Tag, otherPropertyValue, _valueAccess.Key),
                        currentTarget, key);
                }
            };

            // if value to match is null and other property value is null, we consider them matching, and perform validation
            if (_otherPropertyMatch == null && otherPropertyValue == null)
            {
                validate();
                return;
            }

            // Exactly one side is null here, so the values do not match and no validation runs.
            if (_otherPropertyMatch == null || otherPropertyValue == null)
            {
                return;
            }

            // Equals is called on the value that was read, so a boxed int 5 matches an int 5 but
            // not a long 5 or the string "5".
            if (otherPropertyValue.Equals(_otherPropertyMatch))
            {
                validate();
            }
        }

        protected override string DefaultNegatedMessageTemplate
        {
            get
            {
                throw new NotSupportedException("Default negated message template is not supported for OtherPropertyValueValidator.");
            }
        }

        protected override string DefaultNonNegatedMessageTemplate
        {
            get
            {
                throw new NotSupportedException("Default message template is not supported for OtherPropertyValueValidator.");
            }
        }
    }
}
