/*
 * Identifies a table-design style by a name and a TdStyleType, both fixed at construction. For
 * PREDEFINED styles the name also keys a TdCellStylePredefined entry, which getDesignStudioName
 * and getPredefinedStyleType look up, while other types use the name as it is. equals and hashCode
 * treat two ids as equal when they have the same class, equal names (null matching null) and the
 * same type object.
 */
using java;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style
{
	public class TdStyleId : global::java.lang.Object
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string name;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.TdStyleType type;

		public virtual string getName()
		{
			return name;
		}

		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.TdStyleType getStyleType()
		{
			return type;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			150,
			104,
			103,
			103
		})]
		public TdStyleId(string name, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.TdStyleType type)
		{
			this.name = name;
			this.type = type;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			156,
			117,
			108,
			137
		})]
		public virtual string getDesignStudioName()
		{
			// Resolves the predefined entry through valueOf and returns that entry's own design
			// studio name; for any other type the stored name comes back unchanged.
			if (getStyleType().Equals(TdStyleType.PREDEFINED))
			{
				TdCellStylePredefined tdCellStylePredefined = TdCellStylePredefined.valueOf(getName());
				return tdCellStylePredefined.getDesignStudioName();
			}
			return name;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			172,
			112,
			142
		})]
		public virtual TdCellStylePredefined getPredefinedStyleType()
		{
			// Non-predefined types give null, and predefined ones resolve through getEnum, a
			// different lookup than the valueOf used by getDesignStudioName.
			if ((object)type == TdStyleType.PREDEFINED)
			{
				return TdCellStylePredefined.getEnum(name);
			}
			return null;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			181,
			98,
			127,
			3,
			127,
			3
		})]
		public override int hashCode()
		{
			// Combines both fields with the usual multiplier 31; with both fields null the result
			// is 31 * (31 * 1 + 0) + 0 = 961.
			int hash = 1;
			hash = 31 * hash + ((name != null) ? name.GetHashCode() : 0);
			hash = 31 * hash + (((object)type != null) ? type.GetHashCode() : 0);
			return hash;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			189,
			103,
			130,
			102,
			130,
			113,
			130,
			103,
			107,
			107,
			130,
			118,
			130,
			113,
			130
		})]
		public override bool equals(object obj)
		{
			if ((object)this == obj)
			{
				return true;
			}
			if (obj == null)
			{
				return false;
			}
			// Requires the exact same runtime class, so an instance of any subclass is never equal
			// to a plain TdStyleId.
			if (this.getClass() != global::java.lang.Object.instancehelper_getClass(obj))
			{
				return false;
			}
			TdStyleId tdStyleId = (TdStyleId)obj;
			if (name == null)
			{
				if (tdStyleId.name != null)
				{
					return false;
				}
			}
			else if (!global::java.lang.String.instancehelper_equals(name, tdStyleId.name))
			{
				return false;
			}
			// Types are compared by reference, which matches hashCode since the same object always
			// yields the same hash.
			if ((object)type != tdStyleId.type)
			{
				return false;
			}
			return true;
		}
	}
}
