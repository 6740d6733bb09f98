// Stand-in for the loggers of the maker's common library (Enterprise.Common.Logging), written from their callers in src/.
using System;

namespace Enterprise.Common.Logging
{
  public interface ISupportInformationLogger
  {
    void Log(string message);
  }

  public interface IVerboseLogger
  {
    void Log(string message);
  }

  /// <summary>
  /// Writes one line to standard output per message, for the program that uses the library.
  /// </summary>
  public sealed class ConsoleLogger : ISupportInformationLogger, IVerboseLogger
  {
    public void Log(string message)
    {
      Console.WriteLine(message);
    }
  }
}
