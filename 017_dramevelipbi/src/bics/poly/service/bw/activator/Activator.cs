/*
 * Activator for a bundle with a fixed key. getKey returns that key, and main passes a new instance
 * to printVersion.
 */
using System;
using dramevel.ip.bi.@base.bundle;
using dramevel.ip.bi.@base.bundle.impl;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.service.bw.activator
{
	public class Activator : ActivatorBase
	{
		private const string KEY = "dramevel.ip.bi.bics.poly.service.bw";

		[LineNumberTable(new byte[]
		{
			159,
			169,
			107
		})]
		public static void main(string[] args)
		{
			printVersion(new Activator(), args);
		}

		[LineNumberTable(new byte[]
		{
			159,
			174,
			109,
			102
		})]
		protected internal override java.util.Properties readGeneratedProperties()
		{
			// The registrator is registered and initialized before its properties are read and
			// returned.
			IRegistratorBase registrator = registerOwnRegistrator(new Registrator(this));
			registrator.initialize();
			return registrator.getProperties();
		}

		[LineNumberTable(11)]
		public Activator()
		{
		}

		public override string getKey()
		{
			return "dramevel.ip.bi.bics.poly.service.bw";
		}
	}
}
