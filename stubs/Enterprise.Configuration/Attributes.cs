// Stand-in for the subset attributes and markers of the maker's configuration library (Enterprise.Configuration).
using System;

namespace Enterprise.Configuration
{
  [AttributeUsage(AttributeTargets.Property)]
  public sealed class DefaultPropertyValueAttribute : Attribute
  {
    public DefaultPropertyValueAttribute(object value)
    {
      Value = value;
    }

    public object Value { get; }
  }

  [AttributeUsage(AttributeTargets.Property)]
  public sealed class PropertyUserFriendlyNameAttribute : Attribute
  {
    public PropertyUserFriendlyNameAttribute(string name)
    {
      Name = name;
    }

    public string Name { get; }
  }

  public interface IAuditDataHolder
  {
  }
}
