/*
 * Bundle activator that identifies itself by a fixed key, prints version details from main, and
 * builds its properties through a Registrator bound to this activator.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.@base.bundle;
using java.util;
using java.lang;

#pragma warning disable 1591

namespace dramevel.ip.bi.bundle.conv.dac.res.bi.os
{
	public class Activator : dramevel.ip.bi.@base.bundle.impl.ActivatorBase
	{
		/// <summary>
		/// The key is the bundle's namespace string, and getKey returns it.
		/// </summary>
		private const string KEY = "dramevel.ip.bi.bundle.conv.dac.res.bi.os";

		[LineNumberTable((ushort) 12)]
[MethodImpl(MethodImplOptions.NoInlining)]
public Activator()
		{
		}

		public override string getKey()
		{
			return KEY;
		}

		[LineNumberTable(new byte[]{159, 170, 107})]
[MethodImpl(MethodImplOptions.NoInlining)]
public static void main(string[] args)
		{
			dramevel.ip.bi.@base.bundle.impl.ActivatorBase.printVersion(new Activator(), args);
		}

		[LineNumberTable(new byte[]{159, 175, 109, 102})]
[MethodImpl(MethodImplOptions.NoInlining)]
protected internal override Properties readGeneratedProperties()
		{
			// The registrator is registered first, then initialized, and only then asked for its
			// properties.
			IRegistratorBase registrator = registerOwnRegistrator(new Registrator(this));
			registrator.initialize();
			return registrator.getProperties();
		}
	}
}
