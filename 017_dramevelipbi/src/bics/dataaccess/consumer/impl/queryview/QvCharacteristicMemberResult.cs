/*
 * Models the result member of a query view characteristic, whose identity is the characteristic it
 * belongs to plus an aggregation type. The abstract class builds the member type, name, internal
 * id, equality and hash code from getAggregationType. The concrete class answers that getter from
 * a value fixed at construction. It also builds a localized display text by walking from the
 * characteristic up to the application's localization service. The explicit interface members
 * forward to the class's own methods, so one object serves the characteristic, info object and
 * context views.
 */
using System.ComponentModel;
using java;
using java.util;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview
{

	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMemberResult"
	})]
	public abstract class AbstractQvCharacteristicMemberResult : AbstractQvCharacteristicConsumerMember, IQvCharacteristicMemberResult
	{

		// Supplies the value that name, internal id, equality and hash code are all built from, so
		// a subclass must keep returning the same value or an equal member could hash differently
		// over time.
		[HideFromReflection]
		public abstract dramevel.ip.bi.bics.dataaccess.@base.constants.QvCharacteristicResultAggregationType getAggregationType();

		[LineNumberTable(new byte[]
		{
			159, 152, 103
		})]
		protected internal AbstractQvCharacteristicMemberResult(IQvCharacteristic characteristic) : base(characteristic)
		{
		}

		[LineNumberTable(18)]
		public override dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType getType()
		{
			return dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.RESULT;
		}

		// The name is the aggregation type's name, so results of different characteristics with
		// the same aggregation type share a name.
		[LineNumberTable(26)]
		public override string getName()
		{
			return getAggregationType().getName();
		}

		// The id is the aggregation type's declaration position, so the first declared type gives
		// 0 and reordering that type's constants changes every id.
		[LineNumberTable(31)]
		public override int getInternalId()
		{
			return getAggregationType().ordinal();
		}

		[LineNumberTable(new byte[]
		{
			159, 178, 103, 130, 102, 130, 107, 130,
			103, 107, 107, 130, 118, 130, 113, 130
		})]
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
			// Any implementation of the result interface can be equal, not only this class,
			// because the check uses the interface rather than the concrete type.
			if (!(obj is IQvCharacteristicMemberResult))
			{
				return false;
			}
			IQvCharacteristicMemberResult qvCharacteristicMemberResult = (IQvCharacteristicMemberResult)obj;
			// A null characteristic only equals another null characteristic; otherwise the
			// characteristic's own Equals decides.
			if (getCharacteristic() == null)
			{
				if (qvCharacteristicMemberResult.getCharacteristic() != null)
				{
					return false;
				}
			}
			else if (!getCharacteristic().Equals(qvCharacteristicMemberResult.getCharacteristic()))
			{
				return false;
			}
			// Aggregation types are compared by reference, which is enough when each type is a
			// single shared constant.
			return getAggregationType() == qvCharacteristicMemberResult.getAggregationType();
		}

		[LineNumberTable(new byte[]
		{
			12, 98, 127, 3, 127, 3
		})]
		public override int hashCode()
		{
			// Combines the same two parts that equals compares, with null counting as 0; with both
			// parts null the result is 31 * (31 * 1 + 0) + 0 = 961.
			int hash = 1;
			hash = 31 * hash + ((getCharacteristic() != null) ? getCharacteristic().GetHashCode() : 0);
			return 31 * hash + ((getAggregationType() != null) ? getAggregationType().GetHashCode() : 0);
		}

		// The explicit interface members from here down only forward to the class's own or base
		// members, so behavior changes belong in those.
		[HideFromJava]
		ICharacteristic ICharacteristicMember.getCharacteristic()
		{
			return getCharacteristic();
		}

		[HideFromJava]
		INode ICharacteristicMember.getNode()
		{
			return getNode();
		}

		[HideFromJava]
		ICharacteristicMember ICharacteristicMember.getPermaObject()
		{
			return base.getPermaObject();
		}

		[HideFromJava]
		ICharacteristicMember ICharacteristicMember.retrievePermaObject()
		{
			return retrievePermaObject();
		}

		[HideFromJava]
		IAttributeMember IInfoObjectMember.getAttributeMember(IAttribute attribute)
		{
			return getAttributeMember(attribute);
		}

		[HideFromJava]
		IInfoObject IInfoObjectMember.getInfoObject()
		{
			return getInfoObject();
		}

		[HideFromJava]
		IInfoObjectMember IInfoObjectMember.retrievePermaObject()
		{
			return retrievePermaObject();
		}

		[HideFromJava]
		IInfoObjectMember IInfoObjectMember.getPermaObject()
		{
			return base.getPermaObject();
		}

		[HideFromJava]
		ISelector IContext.getSelector()
		{
			return getSelector();
		}
	}

	public class QvCharacteristicMemberResult : AbstractQvCharacteristicMemberResult
	{
		/// <summary>
		/// Set once in the constructor and never reassigned, so a member's aggregation type, and
		/// with it its equality and hash code, stays fixed.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private dramevel.ip.bi.bics.dataaccess.@base.constants.QvCharacteristicResultAggregationType aggregationType;

		public override dramevel.ip.bi.bics.dataaccess.@base.constants.QvCharacteristicResultAggregationType getAggregationType()
		{
			return this.aggregationType;
		}

		[LineNumberTable(new byte[]
		{
			159, 157, 105, 103
		})]
		internal QvCharacteristicMemberResult(IQvCharacteristic characteristic, dramevel.ip.bi.bics.dataaccess.@base.constants.QvCharacteristicResultAggregationType aggregationType) : base(characteristic)
		{
			this.aggregationType = aggregationType;
		}

		[LineNumberTable(26)]
		public override string getText()
		{
			// Needs the characteristic to be set and linked to a query view and application; the
			// lookup key is this object's runtime class together with the aggregation type's
			// localization key.
			return getCharacteristic().getQueryView().getApplication().getLocalizationService().getLocalizedString(getClass(), getAggregationType().getLocalizationKey());
		}

		[LineNumberTable(31)]
		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			// Reads the field directly rather than calling getAggregationType, so a subclass
			// overriding that getter still prints the stored value.
			return this.aggregationType.ToString();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[LineNumberTable(1)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		public override int getInternalId()
		{
			// These overrides only call the base implementations and add no behavior.
			return base.getInternalId();
		}

		[LineNumberTable(1)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType getType()
		{
			return base.getType();
		}

		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[LineNumberTable(1)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override bool equals(object o)
		{
			return base.equals(o);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[LineNumberTable(1)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		public override int hashCode()
		{
			return base.hashCode();
		}

		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[LineNumberTable(1)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override string getName()
		{
			return base.getName();
		}
	}

}
