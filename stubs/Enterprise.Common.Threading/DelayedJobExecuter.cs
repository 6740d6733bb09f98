// Stand-in for the job executer of the maker's common library (Enterprise.Common.Threading), written from its callers in src/.
using System;
using System.Threading;

namespace Enterprise.Common.Threading
{
  [AttributeUsage(AttributeTargets.Class)]
  public sealed class ConcurrentAttribute : Attribute
  {
  }

  public interface ICancelableDelayedJob
  {
    void Cancel();
  }

  public interface IDelayedJobExecuter
  {
    ICancelableDelayedJob StartPeriodicJobNow(TimeSpan period, Action job);
  }

  /// <summary>
  /// Runs a job at once and then every period on a timer, until the job is canceled.
  /// </summary>
  public sealed class DelayedJobExecuter : IDelayedJobExecuter
  {
    public ICancelableDelayedJob StartPeriodicJobNow(TimeSpan period, Action job)
    {
      return new TimerJob(new Timer(_ => job(), null, TimeSpan.Zero, period));
    }

    private sealed class TimerJob : ICancelableDelayedJob
    {
      public TimerJob(Timer timer)
      {
        _timer = timer;
      }

      public void Cancel()
      {
        _timer.Dispose();
      }

      private readonly Timer _timer;
    }
  }
}
