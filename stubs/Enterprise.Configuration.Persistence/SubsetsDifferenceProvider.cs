// Stand-in for the subsets difference provider of the maker's configuration library (Enterprise.Configuration.Persistence): keeps what it is given.
using System;
using System.Collections.Generic;
using System.Reflection;

using Enterprise.Configuration.Storage;

namespace Enterprise.Configuration.Persistence
{
  public interface ISubsetsDifferenceProvider
  {
  }

  public interface ICollectionItemDescriber
  {
    string GetIdentifier(object item);

    string GetHumanReadableName(object item);
  }

  public sealed class SubsetsDifferenceProvider : ISubsetsDifferenceProvider
  {
    public SubsetsDifferenceProvider(ISubsetTypeManager typeManager, IXmlSubsetSerializerProvider serializerProvider,
      Dictionary<PropertyInfo, Func<object, string>> specialCollectionPropertyFormatters,
      Dictionary<Type, ICollectionItemDescriber> identifiableItemDescribers, Type[] nonManageableSubsetTypes)
    {
      TypeManager = typeManager;
      SerializerProvider = serializerProvider;
      SpecialCollectionPropertyFormatters = specialCollectionPropertyFormatters;
      IdentifiableItemDescribers = identifiableItemDescribers;
      NonManageableSubsetTypes = nonManageableSubsetTypes;
    }

    public ISubsetTypeManager TypeManager { get; }
    public IXmlSubsetSerializerProvider SerializerProvider { get; }
    public Dictionary<PropertyInfo, Func<object, string>> SpecialCollectionPropertyFormatters { get; }
    public Dictionary<Type, ICollectionItemDescriber> IdentifiableItemDescribers { get; }
    public Type[] NonManageableSubsetTypes { get; }
  }
}
