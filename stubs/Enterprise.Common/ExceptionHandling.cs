// Stand-in for ExceptionHandling of the maker's common library (Enterprise.Common), written from its callers in src/.
using System;
using System.Threading;

namespace Enterprise.Common
{
  public static class ExceptionHandling
  {
    public static void CriticalExceptionSafeHandle(Action action, Action<Exception> onError)
    {
      try
      {
        action();
      }
      catch (Exception exception) when (!IsCritical(exception))
      {
        onError(exception);
      }
    }

    private static bool IsCritical(Exception exception)
    {
      return exception is OutOfMemoryException
             || exception is StackOverflowException
             || exception is AccessViolationException
             || exception is ThreadAbortException;
    }
  }
}
