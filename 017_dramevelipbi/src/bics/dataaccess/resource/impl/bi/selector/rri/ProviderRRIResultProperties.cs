/*
 * Holds a java.util.Properties set as a result whose type is always PROPERTIES. The constructor
 * creates the set once and getProperties hands out that same instance, so callers fill it in place
 * rather than through setters. ToString prints whatever the set holds when it is called.
 */
using System;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.rri
{
	/// <summary>
	/// Declares that the type implements the result-properties interface, which the class
	/// declaration also lists along with IResult.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[] {
		"dramevel.ip.bi.base.application.rri.IResultProperties"})]
	public class ProviderRRIResultProperties : global::java.lang.Object, dramevel.ip.bi.@base.application.rri.IResultProperties, dramevel.ip.bi.@base.application.rri.IResult
	{
		// Created by the constructor and never reassigned, so every call to getProperties sees the
		// same set.
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private global::java.util.Properties properties;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
			159, 154, 136, 11})]
		public ProviderRRIResultProperties() : 
			base()
		{
			// Starts empty, so ToString before any caller adds entries prints an empty map.
			this.properties = (global::java.util.Properties)new global::java.util.Properties();
		}

		public virtual global::java.util.Properties getProperties()
		{
			// Returns the live set, not a copy, so entries a caller adds show up in later ToString
			// output and for any other holder of this object.
			return (global::java.util.Properties)properties;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(29)]
		public virtual global::dramevel.ip.bi.@base.application.rri.ResultType getType()
		{
			// The type is fixed and does not depend on the contents, so an empty set still reports
			// PROPERTIES.
			return (global::dramevel.ip.bi.@base.application.rri.ResultType)dramevel.ip.bi.@base.application.rri.ResultType.PROPERTIES;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
			159, 179, 140})]
		[global::IKVM.Attributes.NameSigAttribute("toString", "()Ljava.lang.String;")]
		public override global::System.String ToString()
		{
			// Uses Hashtable's string form, which Properties inherits, so the output lists the
			// entries as key=value pairs inside braces.
			return (global::System.String)((global::java.util.Hashtable)properties).ToString();
		}
	}
}
