/*
 * Bundle activator whose key is its namespace string. Running main prints version information for
 * a new instance, and readGeneratedProperties obtains its properties through a Registrator.
 */
using System;
using System.Runtime.CompilerServices;

#pragma warning disable 109, 162, 219, 414
namespace dramevel.ip.bi.bundle.conv.dac.res.@file
{
	
	public class Activator : global::dramevel.ip.bi.@base.bundle.impl.ActivatorBase
	{
		
		private const string KEY = "dramevel.ip.bi.bundle.conv.dac.res.file";

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Activator()
		{
		}

		public override string getKey()
		{
			return "dramevel.ip.bi.bundle.conv.dac.res.file";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void main(string[] args)
		{
			global::dramevel.ip.bi.@base.bundle.impl.ActivatorBase.printVersion(new global::dramevel.ip.bi.bundle.conv.dac.res.@file.Activator(), args);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override global::java.util.Properties readGeneratedProperties()
		{
			// The Registrator is registered with this activator and initialized, and only then
			// asked for its properties.
			global::dramevel.ip.bi.@base.bundle.IRegistratorBase iRegistratorBase = this.registerOwnRegistrator(new Registrator(this));
			iRegistratorBase.@initialize();
			return iRegistratorBase.@getProperties();
		}
	}
}
