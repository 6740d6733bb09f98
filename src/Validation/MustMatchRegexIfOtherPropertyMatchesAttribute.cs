using System;
using System.Reflection;
using System.Text.RegularExpressions;
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace Enterprise.Configuration.Subsets.Validation
{
    /// <summary>
    /// Checks the decorated string against RegularExpression only when the public instance property
    /// OtherPropertyName on the owner holds OtherPropertyValue. MessageTemplateResourceId is
    /// required.
    /// </summary>
    public sealed class MustMatchRegexIfOtherPropertyMatchesAttribute : ValueValidatorAttribute
    {
        public string RegularExpression { get; set; }
        public string OtherPropertyName { get; set; }
        public object OtherPropertyValue { get; set; }
        public string MessageTemplateResourceId { get; set; }

        /// <summary>
        /// Needs the owner type to find the other property, so the overload without it is refused.
        /// </summary>
        protected override Validator DoCreateValidator(Type targetType)
        {
            throw new NotSupportedException();
        }

        protected override Validator DoCreateValidator(Type targetType, Type ownerType,
            MemberValueAccessBuilder memberValueAccessBuilder, ValidatorFactory validatorFactory)
        {
            
            // Only public instance properties are found; a missing name throws
            // InvalidOperationException when the validator is built.
            PropertyInfo propertyInfo = ownerType.GetProperty(OtherPropertyName, BindingFlags.Instance | BindingFlags.Public);
            Guard.CheckNotNull(propertyInfo, () => new InvalidOperationException("Can't find property named " + OtherPropertyName + " on type " + ownerType));
            // An empty MessageTemplateResourceId fails here, before any validation runs.
            string messageTemplate = ResourceProvider.Default.GetString(Guard.GetNotEmpty(MessageTemplateResourceId, "MessageTemplateResourceId"));
            // MessageTemplate is used above, instead of base.MessageTemplate, to not initialize resource provider in constructor. 
            // It should not be initialized in constructor due to problems with telemetry
            // it should not be initialized even in override property MessageTemplate
            // because it may be not available
            base.MessageTemplate = messageTemplate;

            // Negated is passed both to the inner RegexValidator and to the outer validator.
            return new MustMatchRegexIfOtherPropertyMatchesValidator(messageTemplate, memberValueAccessBuilder.GetPropertyValueAccess(propertyInfo), OtherPropertyValue, new RegexValidator(RegularExpression, RegexOptions.None, Negated), Tag, Negated);
        }
    }
}
