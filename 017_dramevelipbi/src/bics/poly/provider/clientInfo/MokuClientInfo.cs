/*
 * Holds an application name, version and component name set once in the constructor and returns
 * them unchanged through the IPolyClientInfo getters; the component name is exposed as
 * getAppComponent.
 */
using System.Runtime.CompilerServices;
using dramevel.ip.bi.bics.poly.api.clientinfo;
using java.lang;

namespace dramevel.ip.bi.bics.poly.provider.clientInfo
{
	public class MokuClientInfo : Object, IPolyClientInfo
	{
		private readonly string appName;

		private readonly string appVersion;

		private readonly string componentName;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MokuClientInfo(string appName, string appVersion, string componentName)
		{
			this.appName = appName;
			this.appVersion = appVersion;
			this.componentName = componentName;
		}

		public virtual string getAppName()
		{
			return appName;
		}

		public virtual string getAppVersion()
		{
			return appVersion;
		}

		public virtual string getAppComponent()
		{
			return componentName;
		}
	}
}
