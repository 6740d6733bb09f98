// Stand-in for the subset storage contracts of the maker's configuration library (Enterprise.Configuration.Storage); no member of them is called.
namespace Enterprise.Configuration.Storage
{
  public interface ISubsetTypeManager
  {
  }

  public interface IXmlSubsetSerializerProvider
  {
  }
}
