/*
 * Holds one shared set of settings for the open dialog, all in the "Ao" group. There is a search
 * object type for each system kind, plus one default type; these are stored as hidden user
 * settings. Three boolean settings complete the set: two public user settings and one hidden one.
 * Each setting is created once, when the static Instance is built.
 */
namespace BiControls.Configuration
{
	using DrameVel.Cof.Interfaces.Configuration;

	[Configuration]
	internal class OpenDialogConfiguration
	{
		public static OpenDialogConfiguration Instance { get; } = new OpenDialogConfiguration();
		/// <summary>
		/// The S4Hc setting name stays private to this class, while the other names are internal so
		/// other code in the assembly can use the same keys.
		/// </summary>
		private const string SearchObjectTypeS4HcName = "SearchObjectTypeS4Hc";
		internal const string SearchObjectTypeBwName = "SearchObjectTypeBw";
		internal const string SearchObjectTypeHanaName = "SearchObjectTypeHana";
		internal const string SearchObjectTypeSacName = "SearchObjectTypeSac";
		internal const string SearchObjectTypeHanaLegacyName = "SearchObjectTypeHanaLegacy";
		internal const string SearchObjectTypeDefaultName = "SearchObjectTypeDefault";

		/// <summary>
		/// The default search type depends on the system kind: Query for S4Hc, All for Bw and
		/// Default, Cube for Hana and HanaLegacy, and Model for Sac.
		/// </summary>
		public ITypedSetting<SearchObjectType> SearchObjectTypeS4Hc { get; } = 
			ConfigurationGlobals.ToHiddenUserSetting(SearchObjectTypeS4HcName, SearchObjectType.Query, "Ao", false);

		public ITypedSetting<SearchObjectType> SearchObjectTypeBw { get; } =
			ConfigurationGlobals.ToHiddenUserSetting(SearchObjectTypeBwName, SearchObjectType.All, "Ao", true);

		public ITypedSetting<SearchObjectType> SearchObjectTypeHana { get; } =
			ConfigurationGlobals.ToHiddenUserSetting(SearchObjectTypeHanaName, SearchObjectType.Cube, "Ao", true);

		public ITypedSetting<SearchObjectType> SearchObjectTypeSac { get; } =
			ConfigurationGlobals.ToHiddenUserSetting(SearchObjectTypeSacName, SearchObjectType.Model, "Ao", true);

		public ITypedSetting<SearchObjectType> SearchObjectTypeHanaLegacy { get; } =
			ConfigurationGlobals.ToHiddenUserSetting(SearchObjectTypeHanaLegacyName, SearchObjectType.Cube, "Ao", false);

		public ITypedSetting<SearchObjectType> SearchObjectTypeDefault { get; } =
			ConfigurationGlobals.ToHiddenUserSetting(SearchObjectTypeDefaultName, SearchObjectType.All, "Ao", false);

		/// <summary>
		/// This setting and UseOlapHanaCubeAsHanaInstance are public user settings.
		/// ShowEnvironmentTab, by contrast, is hidden.
		/// </summary>
		public ITypedSetting<bool> RememberSearchObjectType { get; } =
			ConfigurationGlobals.ToPublicUserSetting<bool>("RememberSearchObjectType", false, "Ao");

		public ITypedSetting<bool> UseOlapHanaCubeAsHanaInstance { get; } =
			ConfigurationGlobals.ToPublicUserSetting<bool>("UseOlapHanaCubeAsHanaInstance", true, "Ao");

		public ITypedSetting<bool> ShowEnvironmentTab { get; } =
			ConfigurationGlobals.ToHiddenUserSetting<bool>("ShowEnvironmentTab", false, "Ao", false);
	}
}
