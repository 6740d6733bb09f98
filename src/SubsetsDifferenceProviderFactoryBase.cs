/*
 * Base for factories that assemble a SubsetsDifferenceProvider. Derived classes supply the
 * formatters for special collection properties and the describers for identifiable item types.
 * CreateSubsetsDifferenceProvider combines these with the type manager, the serializer provider
 * and a fixed list of non-manageable subset types. The resource provider is used only by
 * FormatFileRecognizerFileType, which derived formatters can call. TaskDescriber is a ready-made
 * describer for task items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Enterprise.Common.Localizing;
using Enterprise.Configuration.FormatRecognizer;
using Enterprise.Configuration.Persistence;
using Enterprise.Configuration.Storage;
using Enterprise.Configuration.Subsets.Licensing;
using Enterprise.Configuration.Subsets.Updates;

namespace Enterprise.Configuration.Subsets
{
    public abstract class SubsetsDifferenceProviderFactoryBase
    {
        private readonly IResourceProvider _resourceProvider;
        private readonly IXmlSubsetSerializerProvider _serializerProvider;
        private readonly ISubsetTypeManager _typeManager;

        protected SubsetsDifferenceProviderFactoryBase(ISubsetTypeManager typeManager,
            IXmlSubsetSerializerProvider serializerProvider, IResourceProvider resourceProvider)
        {
            _typeManager = typeManager;
            _serializerProvider = serializerProvider;
            _resourceProvider = resourceProvider;
        }

        protected abstract Dictionary<PropertyInfo, Func<object, string>> GetSpecialCollectionPropertyFormatters();

        protected abstract Dictionary<Type, ICollectionItemDescriber> GetProductIdentifiableItemDescribers();

        public ISubsetsDifferenceProvider CreateSubsetsDifferenceProvider()
        {
            // detect non-manageable subsets
            var nonManageableSubsetTypes = new[]
            {
                typeof(ILicensingDataSubset),
                typeof(IAntivirusUpdateStatusSubset)
            };

            // Both abstract methods are invoked anew on every call rather than cached.
            return new SubsetsDifferenceProvider(_typeManager, _serializerProvider,
                GetSpecialCollectionPropertyFormatters(),
                GetIdentifiableItemDescribers(), nonManageableSubsetTypes);
        }

        protected string FormatFileRecognizerFileType(ulong fileType)
        {
            // The ulong is cast straight to RecognizerFormat, so a value with no matching member
            // still reaches the localizer unchanged.
            return
                AttributeBasedEnumValueLocalizer<RecognizerFormat>.GetLocalizedValue((RecognizerFormat) fileType,
                    _resourceProvider);
        }

        private Dictionary<Type, ICollectionItemDescriber> GetIdentifiableItemDescribers()
        {
            // ToDictionary copies the pairs into a new dictionary, so the provider never holds the
            // instance the derived class returned.
            return GetProductIdentifiableItemDescribers().ToDictionary(x => x.Key, x => x.Value);
        }

        protected sealed class TaskDescriber : ICollectionItemDescriber
        {
            public string GetIdentifier(object item)
            {
                // The casts here and below throw InvalidCastException unless the item implements
                // both IIdentifiable and ITaskName.
                var identifiableItem = (IIdentifiable) item;
                return identifiableItem.Id;
            }

            public string GetHumanReadableName(object item)
            {
                var task = (ITaskName) item;
                // For example, a task named Backup is described as Task Name "Backup".
                return "Task Name \"" + task.Name + "\"";
            }
        }
    }
}
