using DrameVel.Cof.Interfaces.Configuration;

namespace dramevel.ip.bi.pioneer.controls.Configuration
{
	/// <summary>
	/// Defines which fields should be displayed in the options panel and which value should be used.
	/// </summary>
	[ConfigurationAttribute]
	public class TaskPaneConfiguration
	{
		/// <summary>
		/// The default docking side.
		/// </summary>
		public ITypedSetting<int> TaskPaneDockPosition => ConfigurationGlobals.Factory.CreateConfigurationSetting(nameof(TaskPaneDockPosition), defaultValue: 1);

		/// <summary>
		/// Height of the taskpane when it`s opened.
		/// </summary>
		[ConfigurationComment("This setting is for internal use of Analysis Office and only should be changed by the application", IsUserUpdatable = false)]
		public ITypedSetting<int> TaskPaneHeight
		{
			get
			{
				// The builder form is used so the setting can be hidden from the configuration UI
				// while still being published at user level.
				var builder = ConfigurationGlobals.Factory.CreateTypedSettingBuilder<int>(nameof(TaskPaneHeight));
				// Default height in pixels-equivalent units as stored by the application; changed
				// only by the add-in itself.
				builder.SetDefaultValue(975);
				builder.SetConfigPrefix("Ao");
				builder.SetPublish(true);
				builder.SetConfigurationLevel(ConfigurationLevel.Roaming);
				builder.SetIsVisibleInConfigurationUi(false);
				return builder.CreateSetting();
			}
		}

		/// <summary>
		/// Width of the taskpane when it`s opened.
		/// </summary>
		[ConfigurationComment("This setting is for internal use of Analysis Office and only should be changed by the application", IsUserUpdatable = false)]
		public ITypedSetting<int> TaskPaneWidth
		{
			get
			{
				var builder = ConfigurationGlobals.Factory.CreateTypedSettingBuilder<int>(nameof(TaskPaneWidth));
				// Default width paired with the height above; both are user-level and hidden from
				// the configuration UI.
				builder.SetDefaultValue(498);
				builder.SetConfigPrefix("Ao");
				builder.SetPublish(true);
				builder.SetConfigurationLevel(ConfigurationLevel.Roaming);
				builder.SetIsVisibleInConfigurationUi(false);
				return builder.CreateSetting();
			}
		}

		/// <summary>
		/// Synchronizes the rule editor with the crosstab in the document
		/// </summary>
		public ITypedSetting<bool> SynchronizeRuleEditorWithCrosstab => ConfigurationGlobals.Factory.CreateConfigurationSetting(nameof(SynchronizeRuleEditorWithCrosstab), defaultValue: true);

		/// <summary>
		/// These two settings allow you to allow overwriting of dimension or structure names respectively.
		/// This is only to be used when you know what you are doing or you can't pass any other setting.
		/// There may be crashes with this settings enabled, but if you need to overwrite setting names these two should be enabled first.
		/// </summary>
		public ITypedSetting<bool> AllowOverwritingOfDimensionNames => ConfigurationGlobals.Factory.CreateConfigurationSetting(nameof(AllowOverwritingOfDimensionNames), defaultValue: true);

		/// <summary>
		/// These two settings allow you to allow overwriting of dimension or structure names respectively.
		/// This is only to be used when you know what you are doing or you can't pass any other setting.
		/// There may be crashes with this settings enabled, but if you need to overwrite setting names these two should be enabled first.
		/// </summary>
		public ITypedSetting<bool> AllowOverwritingOfStrutureMemberNames => ConfigurationGlobals.Factory.CreateConfigurationSetting(nameof(AllowOverwritingOfStrutureMemberNames), defaultValue: true);

	}
}
