// Stand-in for the file format enum of the maker's configuration library (Enterprise.Configuration.FormatRecognizer).
namespace Enterprise.Configuration.FormatRecognizer
{
  public enum RecognizerFormat : ulong
  {
  }
}
