// Stand-in for the enum localizers of the maker's common library (Enterprise.Common.Localizing), written from their callers in src/.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Enterprise.Common.Localizing
{
  public abstract class EnumLocalizer<T>
  {
    public abstract IDictionary<T, string> GetLocalizedValuesDictionary(IResourceProvider resourceProvider);
  }

  [AttributeUsage(AttributeTargets.Enum)]
  public sealed class EnumLocalizerTypeAttribute : Attribute
  {
    public EnumLocalizerTypeAttribute(Type localizerType)
    {
      LocalizerType = localizerType;
    }

    public Type LocalizerType { get; }
  }

  /// <summary>
  /// Text of an enum value: from the localizer named by the enum's <see cref="EnumLocalizerTypeAttribute"/>,
  /// else from the member's <see cref="EnumUserFriendlyValueAttribute"/>, else its name.
  /// </summary>
  public static class AttributeBasedEnumValueLocalizer<T>
  {
    public static string GetLocalizedValue(T value, IResourceProvider resourceProvider)
    {
      var localizerType = typeof(T).GetCustomAttribute<EnumLocalizerTypeAttribute>();
      if (localizerType != null)
      {
        var localizer = (EnumLocalizer<T>)Activator.CreateInstance(localizerType.LocalizerType);
        string text;
        if (localizer.GetLocalizedValuesDictionary(resourceProvider).TryGetValue(value, out text))
        {
          return text;
        }
      }

      var field = typeof(T).GetField(value.ToString(), BindingFlags.Public | BindingFlags.Static);
      var userFriendlyValue = field == null ? null : field.GetCustomAttribute<EnumUserFriendlyValueAttribute>();
      return userFriendlyValue == null ? value.ToString() : userFriendlyValue.Value;
    }
  }
}
