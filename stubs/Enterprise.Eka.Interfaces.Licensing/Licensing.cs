// Stand-in for the licensing enums of the maker's licensing interfaces (Enterprise.Eka.Interfaces.Licensing); no licence logic.
namespace Enterprise.Eka.Interfaces.Licensing
{
  public enum LicenseOperationStatusCode
  {
  }

  public enum FunctionalityLevel
  {
    KsnPartlyConnectedBaseFunctionality
  }
}
