// Stand-in for the extension methods of the maker's common library (Enterprise.Common), written from their callers in src/.
using System;

namespace Enterprise.Common
{
  public static class Extensions
  {
    public static bool IsNullOrWhiteSpace(this string value)
    {
      return string.IsNullOrWhiteSpace(value);
    }

    public static Func<T> ToNotNullResultGuarded<T>(this Func<T> func)
    {
      Guard.CheckNotNull(func, nameof(func));
      return () =>
      {
        var result = func();
        Guard.CheckNotNull(result, () => new InvalidOperationException("Function returned null instead of " + typeof(T) + "."));
        return result;
      };
    }
  }
}
