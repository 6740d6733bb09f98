// Stand-in for the product's configuration store (Enterprise.Configuration of the maker's configuration library): keeps subsets in memory.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;

using Enterprise.Common;
using Enterprise.Configuration.UpdateNotifications;

namespace Enterprise.Configuration
{
  /// <summary>
  /// Keeps the last saved values of each subset interface; a loaded subset is a copy, and a property never saved
  /// reads its <see cref="DefaultPropertyValueAttribute"/>.
  /// </summary>
  public sealed class ConfigurationManager : IConfigurationManager, IAfterSubsetUpdatedEventSource
  {
    public T Load<T>()
    {
      var subset = DispatchProxy.Create<T, SubsetProxy>();
      lock (_locker)
      {
        Dictionary<string, object> saved;
        ((SubsetProxy)(object)subset).Values = _savedValues.TryGetValue(typeof(T), out saved)
          ? new Dictionary<string, object>(saved)
          : new Dictionary<string, object>();
      }

      return subset;
    }

    public void Save<T>(T subset)
    {
      var values = new[] { typeof(T) }.Concat(typeof(T).GetInterfaces())
        .SelectMany(type => type.GetProperties())
        .Where(property => property.CanRead)
        .ToDictionary(property => property.Name, property => property.GetValue(subset));
      Action[] handlers;
      lock (_locker)
      {
        _savedValues[typeof(T)] = values;
        handlers = GetHandlers(typeof(T)).ToArray();
      }

      foreach (var handler in handlers)
      {
        handler();
      }
    }

    public void Modify<T>(Action<T> modify)
    {
      var subset = Load<T>();
      modify(subset);
      Save(subset);
    }

    public ISubsetUpdatingSubscription SubscribeToSubsetUpdatedEvent<T>(Action handler)
    {
      lock (_locker)
      {
        GetHandlers(typeof(T)).Add(handler);
      }

      return new Subscription(() =>
      {
        lock (_locker)
        {
          GetHandlers(typeof(T)).Remove(handler);
        }
      });
    }

    private List<Action> GetHandlers(Type subsetType)
    {
      List<Action> handlers;
      if (!_handlers.TryGetValue(subsetType, out handlers))
      {
        handlers = new List<Action>();
        _handlers.Add(subsetType, handlers);
      }

      return handlers;
    }

    private class SubsetProxy : DispatchProxy
    {
      internal Dictionary<string, object> Values { get; set; }

      protected override object Invoke(MethodInfo targetMethod, object[] args)
      {
        var propertyName = targetMethod.Name.Substring("get_".Length);
        if (targetMethod.Name.StartsWith("set_", StringComparison.Ordinal))
        {
          Values[propertyName] = args[0];
          return null;
        }

        object value;
        return Values.TryGetValue(propertyName, out value) ? value : GetDefault(targetMethod.DeclaringType.GetProperty(propertyName));
      }

      private static object GetDefault(PropertyInfo property)
      {
        var type = property.PropertyType;
        var attribute = property.GetCustomAttribute<DefaultPropertyValueAttribute>();
        if (attribute == null || attribute.Value == null)
        {
          return type.IsValueType ? Activator.CreateInstance(type) : null;
        }

        if (type.IsInstanceOfType(attribute.Value))
        {
          return attribute.Value;
        }

        var text = attribute.Value as string;
        return text != null
          ? TypeDescriptor.GetConverter(type).ConvertFromInvariantString(text)
          : Convert.ChangeType(attribute.Value, type, CultureInfo.InvariantCulture);
      }
    }

    private sealed class Subscription : ISubsetUpdatingSubscription
    {
      public Subscription(Action unsubscribe)
      {
        _unsubscribe = unsubscribe;
      }

      public void Dispose()
      {
        _unsubscribe();
      }

      private readonly Action _unsubscribe;
    }

    private readonly Dictionary<Type, Dictionary<string, object>> _savedValues = new Dictionary<Type, Dictionary<string, object>>();
    private readonly Dictionary<Type, List<Action>> _handlers = new Dictionary<Type, List<Action>>();
    private readonly object _locker = new object();
  }
}
