/*
 * Identifies this bundle by a fixed key. It builds its generated properties by registering a
 * formatter Registrator, running its initialize, and returning that registrator's properties. main
 * prints version information for a new instance with the given arguments.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.@base.bundle;
using dramevel.ip.bi.@base.bundle.impl;
using java;
using java.util;

namespace dramevel.ip.bi.bundle.core.conv.dac.res.bi.os
{
	public class Activator : ActivatorBase
	{
		private const string KEY = "dramevel.ip.bi.bundle.core.conv.dac.res.bi.os";

		[LineNumberTable(12), MethodImpl(MethodImplOptions.NoInlining)]
		public Activator()
		{
		}

		public override string getKey()
		{
			return KEY;
		}

		[LineNumberTable(new byte[] {
			159, 170, 107
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public static void main(string[] args)
		{
			ActivatorBase.printVersion(new Activator(), args);
		}

		[LineNumberTable(new byte[] {
			159, 175, 109, 102
		}), MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override Properties readGeneratedProperties()
		{
			// initialize is called on the registrator returned by registerOwnRegistrator, before
			// its properties are read.
			IRegistratorBase registratorBase = registerOwnRegistrator(new Registrator(this));
			registratorBase.initialize();
			return registratorBase.getProperties();
		}
	}
}
