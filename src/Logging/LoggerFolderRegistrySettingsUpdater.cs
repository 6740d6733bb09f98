/*
 * Keeps LogsFolderPath in the external-components subset equal to the one in
 * ILoggerFolderSettingsSubset. It copies the value once at construction, then again after each
 * update event for the source subset, until disposed.
 */
using System;

using Enterprise.Common;
using Enterprise.Configuration.UpdateNotifications;

namespace Enterprise.Configuration.Subsets.Logging
{
  /// <summary>
  /// Copies settings from <see cref="ILoggerFolderSettingsSubset"/> to <see cref="IExternalComponentsLoggerFolderSettingsSubset"/>
  /// </summary>
  public class LoggerFolderRegistrySettingsUpdater : IDisposable
  {
    public LoggerFolderRegistrySettingsUpdater(
      IAfterSubsetUpdatedEventSource subsetUpdatedEventSource,
      IConfigurationLoader configurationLoader,
      IConfigurationManager configurationSaver)
    {
      _configurationLoader = configurationLoader;
      _configurationSaver = configurationSaver;

      // Copies once before subscribing, so the target matches even if the source is never updated
      // later.
      UpdateRegistrySettings();

      _subscription = subsetUpdatedEventSource.SubscribeToSubsetUpdatedEvent<ILoggerFolderSettingsSubset>(UpdateRegistrySettings);
    }

    #region IDisposable Members

    public void Dispose()
    {
      _subscription.Dispose();
    }

    #endregion

    #region Private Members

    private void UpdateRegistrySettings()
    {
      var settings = _configurationLoader.Load<ILoggerFolderSettingsSubset>();

      // Only LogsFolderPath is written. The source value is loaded before Modify runs, so the
      // lambda copies that snapshot.
      _configurationSaver.Modify<IExternalComponentsLoggerFolderSettingsSubset>(registrySettings =>
        {
          registrySettings.LogsFolderPath = settings.LogsFolderPath;
        });
    }

    private readonly IConfigurationLoader _configurationLoader;
    private readonly IConfigurationManager _configurationSaver;
    private readonly ISubsetUpdatingSubscription _subscription;
    #endregion
  }
}
