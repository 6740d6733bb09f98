// Stand-in for the resource provider of the maker's common library (Enterprise.Common.Localizing), written from its callers in src/.
using System;
using System.Resources;

namespace Enterprise.Common.Localizing
{
  public interface IResourceProvider
  {
    string GetString(string id);
  }

  /// <summary>
  /// Reads strings from a resource manager; the program that uses the library sets <see cref="Default"/> at start.
  /// </summary>
  public sealed class ResourceProvider : IResourceProvider
  {
    public ResourceProvider(ResourceManager resourceManager)
    {
      _resourceManager = Guard.GetNotNull(resourceManager, nameof(resourceManager));
    }

    public static IResourceProvider Default { get; set; }

    public string GetString(string id)
    {
      var value = _resourceManager.GetString(id);
      Guard.CheckNotNull(value, () => new InvalidOperationException("No string with id " + id + " in " + _resourceManager.BaseName + "."));
      return value;
    }

    private readonly ResourceManager _resourceManager;
  }
}
