/*
 * The logs folder path, which defaults to a "logs" folder under the "%Program Folder%" token.
 */
using Enterprise.Common;
using Enterprise.Configuration.Validation;

namespace Enterprise.Configuration.Subsets.Logging
{
  public interface ILoggerFolderSettingsSubset
  {
    [DefaultPropertyValue("%Program Folder%\\logs\\")]
    string LogsFolderPath { get; set; }
  }
}
