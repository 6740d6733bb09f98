namespace Enterprise.Configuration.Subsets.Logging
{
  /// <summary>
  /// Contains copy of settings from <see cref="ILoggerFolderSettingsSubset"/>
  /// for components where we could not or did not want to use configuration subsets.
  /// </summary>
  public interface IExternalComponentsLoggerFolderSettingsSubset
  {
    /// <summary>
    /// Written by LoggerFolderRegistrySettingsUpdater. Change ILoggerFolderSettingsSubset instead.
    /// </summary>
    string LogsFolderPath { get; set; }
  }
}
