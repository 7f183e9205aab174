/*
 * An immutable holder of the three client strings given to the constructor, which the getters
 * return unchanged.
 */
namespace dramevel.ip.bi.@base.application.impl
{
	/// <summary>
	/// The names and version of the client an application serves.
	/// </summary>
	[IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.base.service.clientinfo.IClientInfo" })]
	internal sealed class ClientInfo : java.lang.Object, dramevel.ip.bi.@base.service.clientinfo.IClientInfo
	{
		private readonly string appVersion;

		private readonly string appName;

		private readonly string componentName;

		// The three values are fixed here because the fields are readonly. A null argument is kept
		// and later returned as null.
		internal ClientInfo(dramevel.ip.bi.@base.application.IApplication application, string appVersion, string appName, string componentName)
		{
			this.appVersion = appVersion;
			this.appName = appName;
			this.componentName = componentName;
		}

		public string getAppVersion()
		{
			return appVersion;
		}

		public string getAppName()
		{
			return appName;
		}

		public string getComponentName()
		{
			return componentName;
		}
	}
}
