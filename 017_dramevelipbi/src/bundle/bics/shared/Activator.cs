/*
 * Bundle activator that identifies itself by its package key. It builds its generated properties
 * by registering and initializing a Registrator for this bundle, and main creates an activator and
 * passes it with the arguments to the base class's printVersion.
 */
using System;

namespace dramevel.ip.bi.bundle.bics.shared
{
	public class Activator : dramevel.ip.bi.@base.bundle.impl.ActivatorBase
	{
		private const string KEY = "dramevel.ip.bi.bundle.bics.shared";

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(12)]
		public Activator()
		{
		}

		public override string getKey()
		{
			// Returns the same text as KEY.
			return "dramevel.ip.bi.bundle.bics.shared";
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] {159, 170, 107})]
		public static void main(string[] args)
		{
			dramevel.ip.bi.@base.bundle.impl.ActivatorBase.printVersion((dramevel.ip.bi.@base.bundle.impl.ActivatorBase) new dramevel.ip.bi.bundle.bics.shared.Activator(), args);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] {159, 175, 109, 102})]
		protected internal override java.util.Properties readGeneratedProperties()
		{
			// The registrator is registered with this activator before initialize runs, and its
			// properties are read only after initialization.
			dramevel.ip.bi.@base.bundle.IRegistratorBase registrator = registerOwnRegistrator(new dramevel.ip.bi.bundle.bics.shared.Registrator(this));
			registrator.initialize();
			return registrator.getProperties();
		}
	}
}
