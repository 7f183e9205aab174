/*
 * Defines a fixed, enum-like set of two request axes, ROWS and COLUMNS, each pairing a PolyAxis
 * with the text key "Rows" or "Columns". The static constructor builds both instances and the
 * allValues array. Lookups then go through values(), of() or valueOf(): of() matches a PolyAxis by
 * reference, and valueOf() matches the constant name through java.lang.Enum.valueOf. Instances are
 * never created after static initialization, so identity comparison between them is reliable.
 */
using System;
using IKVM.Attributes;
using IKVM.Runtime;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.type
{
	#pragma warning disable 1591

	[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Enum)]
	[global::IKVM.Attributes.SignatureAttribute("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/ina/req/impl/type/InaRequestAxis;>;")]
	public sealed class InaRequestAxis : java.lang.Enum {

	/// <summary>
	/// The numeric members mirror the ordinals 0 and 1 passed to the constructor for ROWS and
	/// COLUMNS in the static constructor.
	/// </summary>
	[global::System.Serializable]
	[global::IKVM.Attributes.HideFromJavaAttribute]
	public enum __Enum : int
	{
		ROWS = 0,
		COLUMNS = 1,
	}

	/// <summary>
	/// Assigned once in the static constructor and exposed through the ROWS property.
	/// </summary>
	internal static global::dramevel.ip.bi.bics.poly.ina.req.impl.type.InaRequestAxis rowsInstance;

	internal static global::dramevel.ip.bi.bics.poly.ina.req.impl.type.InaRequestAxis columnsInstance;

	/// <summary>
	/// Holds the instances in ordinal order; values() never returns this array itself, so writes to
	/// a returned array cannot change it.
	/// </summary>
	[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
	private static global::dramevel.ip.bi.bics.poly.ina.req.impl.type.InaRequestAxis[] allValues;

	/// <summary>
	/// Compared by reference in of() to map a PolyAxis back to its request axis.
	/// </summary>
	[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
	private global::dramevel.ip.bi.bics.poly.api.util.PolyAxis polyAxis;

	/// <summary>
	/// The text "Rows" or "Columns" set at construction; it differs in case from the constant name
	/// used by valueOf.
	/// </summary>
	[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
	private global::System.String key;

	/// <summary>
	/// Has no body; because the class has a static constructor, calling it forces ROWS, COLUMNS and
	/// allValues to be built first.
	/// </summary>
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[global::System.Runtime.CompilerServices.SpecialName]
	public static void initializeClass()
	{
	}

	public static global::dramevel.ip.bi.bics.poly.ina.req.impl.type.InaRequestAxis ROWS
	{
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)][global::IKVM.Attributes.HideFromJavaAttribute]		get
		{
			return global::dramevel.ip.bi.bics.poly.ina.req.impl.type.InaRequestAxis.rowsInstance;
		}
	}

	public global::System.String getKey()
	{
		return key;
	}

	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {159, 169, 116, 108, 2, 232, 69})]
	public static global::dramevel.ip.bi.bics.poly.ina.req.impl.type.InaRequestAxis of(global::dramevel.ip.bi.bics.poly.api.util.PolyAxis polyAxis) {
		global::dramevel.ip.bi.bics.poly.ina.req.impl.type.InaRequestAxis[] axes = values();
		for (int index = 0; index < axes.Length; index++) {
			global::dramevel.ip.bi.bics.poly.ina.req.impl.type.InaRequestAxis axis = axes[index];
			// The casts to object force a reference comparison, so only the exact PolyAxis
			// instance stored at construction matches.
			if ((object)axis.getPolyAxis() == (object)polyAxis) {
				return axis;
			}
		}
		// Reached for null or any PolyAxis not held by ROWS or COLUMNS; the exception carries no
		// message.
		throw java.lang.Throwable.__unmap(new global::java.lang.IllegalArgumentException());
	}

	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {159, 155, 106, 103, 104})]
	private InaRequestAxis(global::System.String name, int ordinal, global::dramevel.ip.bi.bics.poly.api.util.PolyAxis polyAxis, global::System.String key) : 
			base(name, ordinal)
	{
		this.polyAxis = polyAxis;
		this.key = key;
		global::System.GC.KeepAlive(this);
	}

	public static global::dramevel.ip.bi.bics.poly.ina.req.impl.type.InaRequestAxis COLUMNS
	{
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)][global::IKVM.Attributes.HideFromJavaAttribute]		get
		{
			return global::dramevel.ip.bi.bics.poly.ina.req.impl.type.InaRequestAxis.columnsInstance;
		}
	}

	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[global::IKVM.Attributes.LineNumberTableAttribute((ushort)1)]
	public static global::dramevel.ip.bi.bics.poly.ina.req.impl.type.InaRequestAxis[] values() {
		// Returns a new array each call, copied from allValues, so callers may reorder or
		// overwrite it freely.
		global::dramevel.ip.bi.bics.poly.ina.req.impl.type.InaRequestAxis[] source = global::dramevel.ip.bi.bics.poly.ina.req.impl.type.InaRequestAxis.allValues;
		int length = source.Length;
		global::dramevel.ip.bi.bics.poly.ina.req.impl.type.InaRequestAxis[] copy = new global::dramevel.ip.bi.bics.poly.ina.req.impl.type.InaRequestAxis[length];
		global::java.lang.System2.arraycopy((object)source, 0, (object)copy, 0, length);
		return copy;
	}

	public global::dramevel.ip.bi.bics.poly.api.util.PolyAxis getPolyAxis()
	{
		return polyAxis;
	}

	[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {159, 148, 122, 26})]
	static InaRequestAxis()
	{
		// These two assignments must come before allValues is built, because the ROWS and COLUMNS
		// properties read these fields and would otherwise put nulls into the array.
		rowsInstance = new global::dramevel.ip.bi.bics.poly.ina.req.impl.type.InaRequestAxis("ROWS", 0, global::dramevel.ip.bi.bics.poly.api.util.PolyAxis.ROWS, "Rows");
		columnsInstance = new global::dramevel.ip.bi.bics.poly.ina.req.impl.type.InaRequestAxis("COLUMNS", 1, global::dramevel.ip.bi.bics.poly.api.util.PolyAxis.COLUMNS, "Columns");
		allValues = new global::dramevel.ip.bi.bics.poly.ina.req.impl.type.InaRequestAxis[] { ROWS, COLUMNS };
	}

	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[global::IKVM.Attributes.LineNumberTableAttribute((ushort)1)]
	public static global::dramevel.ip.bi.bics.poly.ina.req.impl.type.InaRequestAxis valueOf(global::System.String s) {
		// Looks up by constant name ("ROWS" or "COLUMNS"), not by key ("Rows"); an unknown name
		// makes Enum.valueOf throw IllegalArgumentException.
		return (global::dramevel.ip.bi.bics.poly.ina.req.impl.type.InaRequestAxis)(object)global::java.lang.Enum.valueOf(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.bics.poly.ina.req.impl.type.InaRequestAxis).TypeHandle), s);
	}

	#pragma warning restore 1591
} 
}
