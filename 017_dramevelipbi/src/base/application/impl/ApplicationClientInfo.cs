/*
 * Holds a fixed set of client details for an Application (the application version, application
 * name and component name) and exposes them through the IClientInfo getters. All three strings and
 * the owning Application are set once in the constructor and never reassigned, so each getter
 * returns exactly what was passed in.
 */
using System;
namespace dramevel.ip.bi.@base.application.impl
{
	[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Super)]
	[global::IKVM.Attributes.InnerClassAttribute(null, 0)]
	[global::IKVM.Attributes.SourceFileAttribute("Application.java")]
	[global::IKVM.Attributes.EnclosingMethodAttribute("dramevel.ip.bi.base.application.impl.Application", "setClientInfo", "(Ljava.lang.String;Ljava.lang.String;Ljava.lang.String;)V")]
	[global::IKVM.Attributes.ImplementsAttribute(new string[]{"dramevel.ip.bi.base.service.clientinfo.IClientInfo"})]
	internal sealed class ApplicationClientInfo : global::java.lang.Object, global::dramevel.ip.bi.@base.service.clientinfo.IClientInfo
	{
		// Reference to the Application this info belongs to; none of the IClientInfo getters below
		// consult it.
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Final)]
		internal global::dramevel.ip.bi.@base.application.impl.Application application;
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Final)]
		private string appVersion;
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Final)]
		private string appName;
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Final)]
		private string componentName;
		
		// Parameter order is version, then name, then component. Swapping the two leading strings
		// would still compile but would make getAppVersion and getAppName return each other's
		// values.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(((ushort) 1216))]
		internal ApplicationClientInfo(global::dramevel.ip.bi.@base.application.impl.Application application, string appVersion, string appName, string componentName)
		{
			this.application = application;
			this.appVersion = appVersion;
			this.appName = appName;
			this.componentName = componentName;
		}
		
		public string getAppVersion()
		{
			return this.appVersion;
		}
		
		public string getAppName()
		{
			return this.appName;
		}
		
		public string getComponentName()
		{
			return this.componentName;
		}
	}
}
