/*
 * Bundle activator for the module key below: main prints version information through
 * ActivatorBase, and readGeneratedProperties builds the bundle's properties from its own
 * registrator.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using ikvm.@internal;
using ikvm.runtime;
using java.util;
using dramevel.ip.bi.@base.bundle;
using dramevel.ip.bi.@base.bundle.impl;

namespace dramevel.ip.bi.bundle.bics.modules
{
	public class Activator : ActivatorBase
	{
		private const string KEY = "dramevel.ip.bi.bundle.bics.modules";

		[LineNumberTable(12), MethodImpl(MethodImplOptions.NoInlining)]
		public Activator()
		{
		}

		public override string getKey()
		{
			return KEY;
		}

		[LineNumberTable(new byte[]
		{
			159, 170, 107
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public static void main(string[] args)
		{
			ActivatorBase.printVersion(new Activator(), args);
		}

		[LineNumberTable(new byte[]
		{
			159, 175, 109, 102
		}), MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override Properties readGeneratedProperties()
		{
			// A new Registrator is registered with this activator, then initialized, and only then
			// asked for its properties, which are returned unchanged.
			IRegistratorBase registratorBase = this.registerOwnRegistrator(new Registrator(this));
			registratorBase.initialize();
			return registratorBase.getProperties();
		}
	}
}
