/*
 * Holds a variable with an ID and a fixed double value. All three getters end in the same call
 * that boxes the value as a java.lang.Double, including the untyped interface getter. Each call
 * therefore returns a boxed object rather than the raw double.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.poly.ina.req.impl.api.variable;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.@object.variable
{
	[Implements(new string[] { "dramevel.ip.bi.bics.poly.ina.req.impl.api.variable.IInaVariableSimpleNumeric" })]
	public class InaVariableSimpleNumeric : AbstractInaVariable, IInaVariableSimpleNumeric, IInaVariableWithValue, IInaVariable
	{
		// Set only in the constructor and never changed afterwards.
		[Modifiers((Modifiers.Private | Modifiers.Final))]
		private double value;

		public InaVariableSimpleNumeric(string id, double value) : base(id)
		{
			this.value = value;
		}

		#region IInaVariableSimpleNumeric Members

		[LineNumberTable(16), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual java.lang.Double getValue()
		{
			// Boxes the value on each call instead of caching the boxed object.
			return java.lang.Double.valueOf(this.value);
		}
		#endregion

		#region IInaVariableWithValue Members

		[LineNumberTable(1), NameSig("getValue", "()Ljava.lang.Object;"), EditorBrowsable(EditorBrowsableState.Never), Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual object getValueAsObject()
		{
			return this.getValue();
		}
		// The explicit interface method delegates to getValueAsObject, so callers using the
		// interface get the same boxed Double.
		[HideFromJava]
		object IInaVariableWithValue.getValue()
		{
			return this.getValueAsObject();
		}
		#endregion
	}
}
