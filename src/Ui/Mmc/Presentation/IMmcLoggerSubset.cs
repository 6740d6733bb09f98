namespace Enterprise.Configuration.Subsets.Ui.Mmc.Presentation
{
	/// <summary>
	/// Represents settings of the MMC logger
	/// </summary>
	public interface IMmcLoggerSubset
	{
		/// <summary>
		/// If enabled MMC logging adds workstation name and creates one file per MMC session
		/// </summary>
		[DefaultPropertyValue(false)]
		bool Enabled
		{
			// Off by default, so no per-session log file is created unless enabled.
			get; set;
		}
	}
}
