/*
 * Holds a release, its patch level, a description, extra info and a production flag, all fixed at
 * construction, and compares versions by release and patch level only. getBwAbapVersion looks up
 * the backend version: it builds a short-lived application for the given user, asks it for a
 * version service, stores that service in a static field shared by every instance, and then
 * destroys the application. Later calls on any instance return the stored service without building
 * anything, so only the first caller's user id is used.
 */
namespace dramevel.ip.bi.@base.application.service.version.impl
{
	[global::IKVM.Attributes.Implements(new string[] {
		"dramevel.ip.bi.base.application.service.version.IVersion"})]
	public class Version : global::java.lang.Object, global::dramevel.ip.bi.@base.application.service.version.IVersion, global::dramevel.ip.bi.@base.service.ICoreService
	{
		
		// Set only by the constructor and never reassigned; equals and hashCode use it together
		// with patchLevel.
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private string release;
		
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private string patchLevel;
		
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private string description;
		
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private string additionalInfo;
		
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private bool productionMode;
		
		// Cache shared by all instances for getBwAbapVersion; if createService throws, it stays
		// null and the next call runs the whole lookup again.
		private static global::dramevel.ip.bi.@base.application.service.version.IVersion abapVersion;
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			159, 129, 163, 104, 103, 
			103, 103, 104, 103})]
		public Version(string release, string patchLevel, string description, string additionalInfo, bool productionMode) : base()
		{
			// Each value is stored as given, with no checks, and none of the fields changes
			// afterwards.
			this.release = release;
			this.patchLevel = patchLevel;
			this.description = description;
			this.additionalInfo = additionalInfo;
			this.productionMode = productionMode;
		}
		
		public virtual string getRelease()
		{
			// Returns the stored release; together with the patch level it decides equality.
			return this.release;
		}
		
		public virtual string getPatchLevel()
		{
			return this.patchLevel;
		}
		
		public virtual string getDescription()
		{
			return this.description;
		}
		
		public virtual string getAdditionalInfo()
		{
			return this.additionalInfo;
		}
		
		public virtual bool isInProductionMode()
		{
			return this.productionMode;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			59, 107, 162, 103, 103, 
			167, 127, 3, 162})]
		public override bool equals(object obj)
		{
			// Any IVersion implementation can be equal, not only this class; anything else,
			// including null, is unequal.
			if (!(obj is global::dramevel.ip.bi.@base.application.service.version.IVersion))
			{
				return false;
			}
			global::dramevel.ip.bi.@base.application.service.version.IVersion otherVersion = (global::dramevel.ip.bi.@base.application.service.version.IVersion) obj;
			string otherRelease = otherVersion.getRelease();
			string otherPatchLevel = otherVersion.getPatchLevel();
			// Description, additional info and production mode are ignored, so two versions with
			// release "R1" and patch level "2" are equal even when their descriptions differ.
			if (global::java.lang.String.instancehelper_equals(this.release, otherRelease) && global::java.lang.String.instancehelper_equals(this.patchLevel, otherPatchLevel))
			{
				return true;
			}
			return false;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			81, 99, 113, 113, 113, 
			145})]
		public override int hashCode()
		{
			// This uses the usual 17/37 scheme over the two fields that equals compares, and null
			// fields add 0. For example, with both fields null the result is 17·37² = 23,273.
			int result = 17;
			result = 37 * result + (this.release == null ? 0 : this.release.GetHashCode());
			result = 37 * result + (this.patchLevel == null ? 0 : this.patchLevel.GetHashCode());
			return result;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.NameSig("toString", "()Ljava.lang.String;")]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			96, 127, 6, 127, 17, 
			127, 17, 127, 17, 107, 
			123, 101, 187})]
		public override string ToString()
		{
			// Produces five labelled lines, each ending in a newline, in the order release, patch
			// level, description, additional info, production mode.
			string builder = new global::java.lang.StringBuilder("Release: ").append(this.release).append("\n").ToString();
			builder = new global::java.lang.StringBuilder(global::java.lang.String.valueOf((object) builder)).append("Patch level: ").append(this.patchLevel).append("\n").ToString();
			builder = new global::java.lang.StringBuilder(global::java.lang.String.valueOf((object) builder)).append("Description: ").append(this.description).append("\n").ToString();
			builder = new global::java.lang.StringBuilder(global::java.lang.String.valueOf((object) builder)).append("Additional info: ").append(this.additionalInfo).append("\n").ToString();
			if (this.productionMode)
			{
				builder = new global::java.lang.StringBuilder(global::java.lang.String.valueOf((object) builder)).append("Production mode: true\n").ToString();
			}
			else
			{
				builder = new global::java.lang.StringBuilder(global::java.lang.String.valueOf((object) builder)).append("Production mode: false\n").ToString();
			}
			return builder;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			113, 106, 166, 102, 198, 
			102, 107, 119, 103, 135, 
			114, 166, 104, 159, 6, 
			127, 38, 166, 232, 60, 
			127, 38, 230, 69})]
		public virtual global::dramevel.ip.bi.@base.application.service.version.IVersion getBwAbapVersion(string userId)
		{
			if (global::dramevel.ip.bi.@base.application.service.version.impl.Version.abapVersion == null)
			{
				global::java.util.Locale locale = global::java.util.Locale.ENGLISH;
				if (locale == null)
				{
					locale = global::java.util.Locale.ENGLISH;
				}
				// The description carries the client name, a user context built from userId (used
				// for both identifiers) with English locale and the machine's default time zone,
				// and the locale; the application is created from it.
				global::dramevel.ip.bi.@base.application.IApplicationServiceDescription serviceDescr = dramevel.ip.bi.@base.application.ApplicationFactory.createApplicationServiceDescription();
				serviceDescr.setClientName("BEX-VERSION");
				((global::dramevel.ip.bi.@base.application.IApplicationSettingsBase) serviceDescr).setUserContext(new dramevel.ip.bi.@base.application.user.DefaultApplicationUser(userId, userId, global::java.util.Locale.ENGLISH, global::java.util.TimeZone.getDefault()));
				serviceDescr.setLocale(locale);
				global::dramevel.ip.bi.@base.application.IApplicationBase application = dramevel.ip.bi.@base.application.ApplicationFactory.createApplication(serviceDescr);
				try
				{
					// This Version is passed as the second argument both when the service is
					// created and when it is released.
					dramevel.ip.bi.@base.application.service.version.IVersionService versionService = (dramevel.ip.bi.@base.application.service.version.IVersionService) dramevel.ip.bi.@base.application.service.version.IVersionService.SERVICE_TYPE.createService((global::dramevel.ip.bi.@base.application.service.IServiceManagement) application, this);
					// The service object itself is stored before it is released; if createService
					// throws, nothing is stored.
					global::dramevel.ip.bi.@base.application.service.version.impl.Version.abapVersion = versionService;
					((global::dramevel.ip.bi.@base.application.service.IServiceManagement) application).releaseService((global::dramevel.ip.bi.@base.application.service.IService) versionService, this);
				}
				finally
				{
					// Runs whether or not the lookup succeeded, so the application never outlives
					// this call.
					try
					{
						application.destroy();
					}
					catch (global::System.Exception destroyFailure)
					{
						// Failures during destroy that map to a java exception are swallowed, so
						// they cannot hide the result or the original error. Other throwables are
						// rethrown.
						if (global::java.lang.Throwable.__map(destroyFailure, typeof(global::java.lang.Exception), true) == null)
						{
							throw;
						}
					}
				}
			}
			// After the first successful lookup every call returns this cached value, whatever
			// userId is passed.
			return global::dramevel.ip.bi.@base.application.service.version.impl.Version.abapVersion;
		}
		
		// Nothing is released here; the static cached version is left set after shutdown.
		public virtual void serviceShutdown()
		{
		}
	}
}
