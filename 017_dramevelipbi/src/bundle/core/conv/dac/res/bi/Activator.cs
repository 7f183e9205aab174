/*
 * Bundle activator: it identifies itself by a fixed key, prints version information through
 * ActivatorBase when run from main, and loads its generated properties through its own
 * Registrator.
 */
using System.Runtime.CompilerServices;
using java;
using java.util;
using dramevel.ip.bi.@base.bundle;
using dramevel.ip.bi.@base.bundle.impl;
using IKVM.Attributes;


namespace dramevel.ip.bi.bundle.core.conv.dac.res.bi
{
	public class Activator : ActivatorBase
	{
		/// <summary>
		/// Bundle key; getKey returns the same literal.
		/// </summary>
		private const string KEY = "dramevel.ip.bi.bundle.core.conv.dac.res.bi";

		[LineNumberTable(new byte[]
		{
			159,
			170,
			107
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void main(string[] args)
		{
			// A fresh Activator is passed along with the command-line arguments to the shared
			// version printer.
			ActivatorBase.printVersion(new Activator(), args);
		}

		[LineNumberTable(12)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Activator()
		{
		}

		public override string getKey()
		{
			return "dramevel.ip.bi.bundle.core.conv.dac.res.bi";
		}

		[LineNumberTable(new byte[]
		{
			159,
			175,
			109,
			102
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override Properties readGeneratedProperties()
		{
			// The Registrator is first registered as this bundle's own, then initialized, and only
			// after that are its properties read and returned.
			IRegistratorBase registrator = this.registerOwnRegistrator(new Registrator(this));
			registrator.initialize();
			return registrator.getProperties();
		}
	}
}
