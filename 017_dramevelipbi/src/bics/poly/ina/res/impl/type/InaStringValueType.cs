/*
 * Enum constant body of InaValueType tied to a given PolyValueType. initializeSet adds six
 * string-like type names to the inherited set.
 */
using IKVM.Attributes;
using java.util;
using dramevel.ip.bi.bics.poly.api.types;

namespace dramevel.ip.bi.bics.poly.ina.res.impl.type
{
	[SourceFile("InaValueType.java"), InnerClass((string)null, Modifiers.Enum), EnclosingMethod("dramevel.ip.bi.bics.poly.ina.res.impl.type.InaValueType", null, null), Modifiers(Modifiers.Super | Modifiers.Enum)]
	internal sealed class InaStringValueType : InaValueType
	{
		/// <summary>
		/// Passes null as the last base argument.
		/// </summary>
		[LineNumberTable(61)]
		internal InaStringValueType(string name, int index, PolyValueType polyValueType)
			: base(name, index, polyValueType, (InaValueType)null)
		{
			System.GC.KeepAlive(this);
		}

		/// <summary>
		/// Names are stored exactly as written; whether lookups ignore case depends on the
		/// inherited set.
		/// </summary>
		[LineNumberTable(new byte[] { 14, 113, 113, 113, 113, 113, 113 })]
		protected internal override void initializeSet()
		{
			InaStringValueType valueType = this;
			valueType.@set.add("String");
			valueType.@set.add("Varchar");
			valueType.@set.add("Nvarchar");
			valueType.@set.add("Clob");
			valueType.@set.add("Nclob");
			valueType.@set.add("Alphanum");
		}
	}
}
