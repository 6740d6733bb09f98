// Stand-in for Guard of the maker's common library (Enterprise.Common), written from its callers in src/.
using System;

namespace Enterprise.Common
{
  public static class Guard
  {
    public static void CheckNotNull(object value, string name)
    {
      if (value == null)
      {
        throw new ArgumentNullException(name);
      }
    }

    public static void CheckNotNull(object value, Func<Exception> createException)
    {
      if (value == null)
      {
        throw createException();
      }
    }

    public static T GetNotNull<T>(T value, string name)
    {
      CheckNotNull(value, name);
      return value;
    }

    public static string GetNotEmpty(string value, string name)
    {
      CheckNotNull(value, name);
      if (value.Length == 0)
      {
        throw new ArgumentException("Value must not be empty.", name);
      }

      return value;
    }
  }
}
