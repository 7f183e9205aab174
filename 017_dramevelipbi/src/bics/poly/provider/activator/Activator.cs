using System;

using IKVM.Attributes;

using java.util;
using System.Runtime.CompilerServices;

using dramevel.ip.bi.@base.bundle;
using dramevel.ip.bi.@base.bundle.impl;

namespace dramevel.ip.bi.bics.poly.provider.activator
{
	/// <summary>
	/// Bundle activator for the poly provider; its key identifies the bundle.
	/// </summary>
	public class Activator : ActivatorBase
	{
		private const string KEY = "dramevel.ip.bi.bics.poly.provider";

		[LineNumberTable(11), MethodImpl(MethodImplOptions.NoInlining)]
		public Activator()
		{
		}

		public override string getKey()
		{
			return KEY;
		}

		[LineNumberTable(new byte[]
		{
			159, 169, 107
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public static void main(string[] args)
		{
			// Entry point that only prints version information for this bundle.
			ActivatorBase.printVersion(new Activator(), args);
		}

		[LineNumberTable(new byte[]
		{
			159, 174, 109, 102
		}), MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override Properties readGeneratedProperties()
		{
			// The registrator must be initialized before its properties are read, or they would
			// not yet be filled.
			IRegistratorBase registrator = this.registerOwnRegistrator(new Registrator(this));
			registrator.initialize();
			return registrator.getProperties();
		}
	}
}
