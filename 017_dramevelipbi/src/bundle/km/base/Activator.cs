/*
 * Bundle activator that reports a fixed key and, when run as a program, passes a new instance and
 * the arguments to the inherited printVersion.
 */
using System;
using System.Runtime.CompilerServices;


namespace dramevel.ip.bi.bundle.km.@base
{
	using ActivatorBase = dramevel.ip.bi.@base.bundle.impl.ActivatorBase;
	using Properties = java.util.Properties;

	public class Activator : ActivatorBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Activator()
		{
		}

		private const string KEY = "dramevel.ip.bi.bundle.km.base";

		public override string getKey()
		{
			return KEY;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void main(string[] args)
		{
			printVersion(new Activator(), args);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override Properties readGeneratedProperties()
		{
			// The registrator is bound to this activator and registered through the base class,
			// then initialized before its properties are returned.
			dramevel.ip.bi.@base.bundle.IRegistratorBase registrator = registerOwnRegistrator(new Registrator(this));
			registrator.initialize();
			return registrator.getProperties();
		}
	}

}
