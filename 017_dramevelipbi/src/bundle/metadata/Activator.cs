/*
 * Identifies the metadata bundle by a fixed key and supplies its generated properties by
 * registering and initializing its own Registrator. readGeneratedProperties returns the
 * registrator's properties only after initialize has run. main prints the bundle's version through
 * the base class.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace dramevel.ip.bi.bundle.metadata
{
	public class Activator : dramevel.ip.bi.@base.bundle.impl.ActivatorBase
	{
		private const string KEY = "dramevel.ip.bi.bundle.metadata";

		[LineNumberTable(12)]
		public Activator()
		{
		}

		public override string getKey()
		{
			// Returns the same text as KEY, written out literally, so the two must be changed
			// together.
			return "dramevel.ip.bi.bundle.metadata";
		}

		[LineNumberTable(new byte[]
		{
			159, 170, 107
		})]
		public static void main(string[] args)
		{
			dramevel.ip.bi.@base.bundle.impl.ActivatorBase.printVersion((dramevel.ip.bi.@base.bundle.impl.ActivatorBase)new dramevel.ip.bi.bundle.metadata.Activator(), (string[])args);
		}

		[LineNumberTable(new byte[]
		{
			159, 175, 109, 102
		})]
		protected internal override global::java.util.Properties readGeneratedProperties()
		{
			dramevel.ip.bi.@base.bundle.IRegistratorBase registratorBase = registerOwnRegistrator(new dramevel.ip.bi.bundle.metadata.Registrator((dramevel.ip.bi.@base.bundle.IActivatorBase)this));
			registratorBase.initialize();
			return registratorBase.getProperties();
		}
	}
}
