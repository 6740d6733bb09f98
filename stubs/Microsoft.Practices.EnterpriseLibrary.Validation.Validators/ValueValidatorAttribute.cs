// Stand-in for the validator attribute base of Enterprise Library's validation block (Microsoft.Practices.EnterpriseLibrary.Validation.Validators),
// written from its callers in src/.
using System;

namespace Microsoft.Practices.EnterpriseLibrary.Validation.Validators
{
  public abstract class ValueValidatorAttribute : Attribute
  {
    public string Tag { get; set; }
    public bool Negated { get; set; }
    public string MessageTemplate { get; set; }

    public Validator CreateValidator(Type targetType, Type ownerType, MemberValueAccessBuilder memberValueAccessBuilder, ValidatorFactory validatorFactory)
    {
      // Returns it as is; Enterprise Library's attribute also sets its Tag and message template on
      // the validator.
      return DoCreateValidator(targetType, ownerType, memberValueAccessBuilder, validatorFactory);
    }

    protected virtual Validator DoCreateValidator(Type targetType, Type ownerType, MemberValueAccessBuilder memberValueAccessBuilder,
      ValidatorFactory validatorFactory)
    {
      return DoCreateValidator(targetType);
    }

    protected abstract Validator DoCreateValidator(Type targetType);
  }
}
