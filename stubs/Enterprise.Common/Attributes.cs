// Stand-in for the attributes of the maker's common library (Enterprise.Common), written from their callers in src/.
using System;

namespace Enterprise.Common
{
  [AttributeUsage(AttributeTargets.Field)]
  public sealed class EnumUserFriendlyValueAttribute : Attribute
  {
    public EnumUserFriendlyValueAttribute(string value)
    {
      Value = value;
    }

    public string Value { get; }
  }

  [AttributeUsage(AttributeTargets.Property)]
  public sealed class SensitiveInformationAttribute : Attribute
  {
  }
}
