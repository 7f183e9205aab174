namespace BiControls.Configuration
{
	using DrameVel.Cof.Interfaces.Configuration;

	[Configuration]
	public class SystemReplacementConfiguration
	{
		public static SystemReplacementConfiguration Instance { get; } = new SystemReplacementConfiguration();

		private ITypedSetting<string> _sysReplaceRules;

		/// <summary>
		/// Gets/sets the replacement rules for systems
		/// </summary>
		public ITypedSetting<string> SystemReplacementRules => _sysReplaceRules ?? (_sysReplaceRules =
			ConfigurationGlobals.ToPublicAdminSetting<string>(
				"SystemReplacementRules", Properties.Resources.SystemReplacementRules, "Ao", true, true, true));

		/// <summary>
		/// Gets/sets the visibility of the system types in the replacement UI
		/// </summary>
		public ITypedSetting<bool> ShowSystemTypeInReplacementUi => ConfigurationGlobals.ToPublicUserSetting<bool>(
			"ShowSystemTypeInReplacementUi", true, "Ao", true);

		internal void Reset()
		{
			// The next read of SystemReplacementRules creates the setting again.
			_sysReplaceRules = null;
		}
	}
}
