/*
 * Immutable description of one context element in a table design. It holds a name, a
 * characteristic and one of its members, the add-line operation, a context type and, optionally,
 * an attribute and a presentation. equals and hashCode compare all seven fields, treating null as
 * a value, so the element can serve as a key in hash-based collections. ToString shows only the
 * context type, the characteristic name and the member name.
 */
#pragma warning disable 1591

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line
{
	using System.Runtime.CompilerServices;

	using IKVM.Attributes;
	using Object = java.lang.Object;
	using StringBuilder = java.lang.StringBuilder;
	using IQvAttribute = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttribute;
	using IQvCharacteristic = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic;
	using IQvCharacteristicMember = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember;
	using ITableDesignContextElement = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignContextElement;
	using ITableDesignOperationAddLine = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationAddLine;
	using Presentation = dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation;
	using Modifiers = IKVM.Attributes.Modifiers;

	[Implements(new string[]{"dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignContextElement"})]
	public class TdContextElement : java.lang.Object, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignContextElement
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string name;
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic characteristic;
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember characteristicMember;
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationAddLine lineOperation;
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdContextType contextType;
		// Null unless the seven-argument constructor supplied it.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation;
		// Null unless the seven-argument constructor supplied it.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttribute attribute;

		// Short form for elements without an attribute or presentation; both fields are set to
		// null, so equality depends on the other five.
		[LineNumberTable(new byte[]{159, 178, 104, 103, 103, 103, 104, 104, 103, 103})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TdContextElement(string name, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic characteristic, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember characteristicMember, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationAddLine lineOperation, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdContextType contextType) : base()
		{
			this.name = name;
			this.characteristic = characteristic;
			this.characteristicMember = characteristicMember;
			this.lineOperation = lineOperation;
			this.contextType = contextType;
			presentation = null;
			attribute = null;
		}

		// Full form; the attribute and presentation arguments come before the context type, in a
		// different order from the fields.
		[LineNumberTable(new byte[]{159, 188, 104, 103, 103, 103, 104, 104, 104, 104})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TdContextElement(string name, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic characteristic, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember characteristicMember, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationAddLine lineOperation, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttribute attribute, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdContextType contextType) : base()
		{
			this.name = name;
			this.characteristic = characteristic;
			this.characteristicMember = characteristicMember;
			this.lineOperation = lineOperation;
			this.contextType = contextType;
			this.presentation = presentation;
			this.attribute = attribute;
		}

		// Null-aware comparison: two nulls are equal, null and non-null are not, and otherwise the
		// first object's Equals decides.
		[LineNumberTable(new byte[]{110, 102, 102, 130, 108, 130})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool equals(object first, object second)
		{
			if (first == null)
			{
				if (second != null)
				{
					return false;
				}
			}
			else if (!first.Equals(second))
			{
				return false;
			}
			return true;
		}

		public virtual string getName()
		{
			return name;
		}

		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic getCharacteristic()
		{
			return characteristic;
		}

		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember getCharacteristicMember()
		{
			return characteristicMember;
		}

		public virtual dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation getPresentation()
		{
			return presentation;
		}

		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttribute getAttribute()
		{
			return attribute;
		}

		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationAddLine getLineOperation()
		{
			return lineOperation;
		}

		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdContextType getContextType()
		{
			return contextType;
		}

		// Gives a short label such as "[Context Type: X; Characteristic: C; Member: null]". A
		// missing characteristic or member prints "null". The name, attribute, presentation and
		// line operation are left out, so two unequal elements can print the same text.
		[NameSig("toString", "()Ljava.lang.String;")]
		[LineNumberTable(new byte[]{61, 102, 108, 109, 108, 107, 114, 101, 140, 108, 107, 114, 101, 140, 108})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			StringBuilder builder = new StringBuilder();
			builder.append("[Context Type: ");
			builder.append(contextType);
			builder.append("; Characteristic: ");
			if (characteristic != null)
			{
				builder.append(characteristic.getName());
			}
			else
			{
				builder.append("null");
			}
			builder.append("; Member: ");
			if (characteristicMember != null)
			{
				builder.append(characteristicMember.getName());
			}
			else
			{
				builder.append("null");
			}
			builder.append("]");
			return builder.ToString();
		}

		// Starts at 1 and, for each field, multiplies by 31 and adds that field's hash, using 0
		// for null. The fields are taken in the order attribute, characteristic, member, context
		// type, line operation, name, presentation. With every field null the result is 31^7 =
		// 27512614111, which wraps in 32-bit arithmetic to 1742810335. It uses the same fields as
		// equals, so equal elements get equal hashes.
		[LineNumberTable(new byte[]{83, 98, 127, 3, 127, 3, 127, 3, 127, 3, 127, 3, 127, 3, 127, 3})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			int result = 1;
			result = 31 * result + (attribute != null ? ((Object)attribute).GetHashCode() : 0);
			result = 31 * result + (characteristic != null ? ((Object)characteristic).GetHashCode() : 0);
			result = 31 * result + (characteristicMember != null ? ((Object)characteristicMember).GetHashCode() : 0);
			result = 31 * result + (contextType != null ? contextType.GetHashCode() : 0);
			result = 31 * result + (lineOperation != null ? ((Object)lineOperation).GetHashCode() : 0);
			result = 31 * result + (name != null ? name.GetHashCode() : 0);
			result = 31 * result + (presentation != null ? presentation.GetHashCode() : 0);
			return result;
		}

		// The exact runtime class must match, so an instance of a subclass never equals a plain
		// TdContextElement, even with identical fields. All seven fields are then compared with
		// the null-aware helper.
		[LineNumberTable(new byte[]{96, 103, 130, 102, 130, 113, 130, 103})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals(object obj)
		{
			if (this == obj)
			{
				return true;
			}
			if (obj == null)
			{
				return false;
			}
			if (base.getClass() != java.lang.Object.instancehelper_getClass(obj))
			{
				return false;
			}
			TdContextElement other = (TdContextElement) obj;
			if (equals(attribute, other.attribute) && equals(characteristic, other.characteristic) && equals(characteristicMember, other.characteristicMember) && equals(contextType, other.contextType) && equals(lineOperation, other.lineOperation) && equals(name, other.name) && equals(presentation, other.presentation))
			{
				return true;
			}
			return false;
		}
	}

}
#pragma warning restore 1591
