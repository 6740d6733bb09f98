// Stand-in for the subset update notifications of the maker's configuration library (Enterprise.Configuration.UpdateNotifications).
using System;

namespace Enterprise.Configuration.UpdateNotifications
{
  public interface ISubsetUpdatingSubscription : IDisposable
  {
  }

  public interface IAfterSubsetUpdatedEventSource
  {
    ISubsetUpdatingSubscription SubscribeToSubsetUpdatedEvent<T>(Action handler);
  }
}
