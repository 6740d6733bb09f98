// Stand-in for the member value access of Enterprise Library's validation block (Microsoft.Practices.EnterpriseLibrary.Validation),
// written from its callers in src/.
using System.Reflection;

namespace Microsoft.Practices.EnterpriseLibrary.Validation
{
  public abstract class ValueAccess
  {
    public abstract string Key { get; }

    public abstract bool GetValue(object source, out object value, out string valueAccessFailureMessage);
  }

  public class MemberValueAccessBuilder
  {
    public ValueAccess GetPropertyValueAccess(PropertyInfo propertyInfo)
    {
      return new PropertyValueAccess(propertyInfo);
    }

    private sealed class PropertyValueAccess : ValueAccess
    {
      public PropertyValueAccess(PropertyInfo propertyInfo)
      {
        _propertyInfo = propertyInfo;
      }

      public override string Key
      {
        get { return _propertyInfo.Name; }
      }

      public override bool GetValue(object source, out object value, out string valueAccessFailureMessage)
      {
        value = null;
        if (!_propertyInfo.DeclaringType.IsInstanceOfType(source))
        {
          valueAccessFailureMessage = "Can't read property " + _propertyInfo.Name + ": the source is not a " + _propertyInfo.DeclaringType + ".";
          return false;
        }

        value = _propertyInfo.GetValue(source);
        valueAccessFailureMessage = null;
        return true;
      }

      private readonly PropertyInfo _propertyInfo;
    }
  }
}
