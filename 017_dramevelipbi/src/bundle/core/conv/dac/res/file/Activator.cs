/*
 * Bundle activator that reports its bundle key, prints version information when run directly and
 * builds its generated properties from a Registrator.
 */
using System;
using System.Runtime.CompilerServices;
using java.util;
using dramevel.ip.bi.@base.bundle;
using dramevel.ip.bi.@base.bundle.impl;
using dramevel.ip.bi.bundle.core.conv.dac.res.file;
using IKVM.Attributes;

namespace dramevel.ip.bi.bundle.core.conv.dac.res.file
{
	public class Activator : ActivatorBase
	{
		private const string KEY = "dramevel.ip.bi.bundle.core.conv.dac.res.file";

		[LineNumberTable(12)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Activator()
		{
		}

		public override string getKey()
		{
			return KEY;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 170, 107 })]
		public static void main(string[] array)
		{
			// Creates a new activator and passes it, together with the command-line arguments, to
			// printVersion.
			ActivatorBase.printVersion(new Activator(), array);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 175, 109, 102 })]
		protected internal override Properties readGeneratedProperties()
		{
			// The registrator is registered first, then initialized, and only afterwards asked for
			// its properties, so the returned Properties come from the initialized registrator.
			IRegistratorBase registratorBase = registerOwnRegistrator(new Registrator(this));
			registratorBase.initialize();
			return registratorBase.getProperties();
		}
	}
}
