// Stand-in for the configuration store interfaces of the maker's common library (Enterprise.Common), written from their callers in src/.
using System;

namespace Enterprise.Common
{
  public interface IConfigurationLoader
  {
    T Load<T>();
  }

  public interface IConfigurationManager : IConfigurationLoader
  {
    void Save<T>(T subset);

    void Modify<T>(Action<T> modify);
  }
}
