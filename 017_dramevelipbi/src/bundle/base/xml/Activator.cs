/*
 * Bundle activator identified by a fixed key string. Its main method prints version information by
 * passing a new instance and the arguments to ActivatorBase.printVersion. readGeneratedProperties
 * wraps this activator in a Registrator, registers it, initializes the registered result and
 * returns that result's properties.
 */
using System;
using IKVM.Attributes;
using IKVM.Runtime;

namespace dramevel.ip.bi.bundle.@base.xml
{
	#pragma warning disable 1591

	public class Activator : dramevel.ip.bi.@base.bundle.impl.ActivatorBase { 

	/// <summary>
	/// Returned unchanged by getKey; it is the only identifier this class supplies.
	/// </summary>
	private const global::System.String KEY = "dramevel.ip.bi.bundle.base.xml";

	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[global::IKVM.Attributes.LineNumberTableAttribute((ushort)12)]
	public Activator()
	{
	}

	public override global::System.String getKey()
	{
		return KEY;
	}

	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {159, 170, 107})]
	public static void main(global::System.String[] args) {
		dramevel.ip.bi.@base.bundle.impl.ActivatorBase.printVersion(new dramevel.ip.bi.bundle.@base.xml.Activator(), args);
	}

	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {159, 175, 109, 102})]
	protected internal override global::java.util.Properties readGeneratedProperties() {
		// The object returned by registerOwnRegistrator, not the newly built one, is used
		// afterward; initialize is called before its properties are read.
		dramevel.ip.bi.@base.bundle.IRegistratorBase registrator = registerOwnRegistrator(new dramevel.ip.bi.bundle.@base.xml.Registrator(this));
		registrator.initialize();
		return registrator.getProperties();
	}

	#pragma warning restore 1591
} 
}
