/*
 * Serves as the base for relational selection components. Each one is bound to a single relational
 * info object, which also supplies its session anchor. createComponent picks the concrete subclass
 * for a component type. Subclasses supply getType, initializeFromProvider, containsMember and
 * addSelectionsForProvider; the last of these appends provider selection entries to a caller's
 * list and returns the field they apply to. filterMembers reuses list filtering by wrapping this
 * component in a new component list. As an event listener, the component re-raises every event it
 * receives as STATE_CHANGED, so changes in a source it listens to reach its own listeners.
 */
using __IKVM_System_ComponentModel_EditorBrowsable = global::System.ComponentModel.EditorBrowsableAttribute;
using __IKVM_System_ComponentModel_EditorBrowsableState = global::System.ComponentModel.EditorBrowsableState;
using __IKVM_System_Runtime_CompilerServices_ExtensionAttribute = global::System.Runtime.CompilerServices.ExtensionAttribute;
using __IKVM_System_Runtime_CompilerServices_MethodImplAttribute = global::System.Runtime.CompilerServices.MethodImplAttribute;
using __IKVM_System_Runtime_CompilerServices_MethodImplOptions = global::System.Runtime.CompilerServices.MethodImplOptions;
using java.lang;
using java.util;
using IKVM.Attributes;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
namespace dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.selection
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent",
		"dramevel.ip.bi.base.event.IEventListener"
	})]
	public abstract class RelSelectionComponent : dramevel.ip.bi.@base.@event.EventSource, dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent, dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelectionComponent, dramevel.ip.bi.@base.@event.IEventListener
	{
		/// <summary>
		/// Compares the first member with the second: GREATER_THAN when the first is larger,
		/// LESS_THAN when it is smaller, else EQUAL. Numbers compare by value, other members by
		/// their key.
		/// </summary>
		internal virtual dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator compareMembers(dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember member1, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember member2)
		{
			int result;
			// The value type comes from member1's info object only. A null type falls through to
			// the name comparison.
			dramevel.ip.bi.@base.application.@base.ValueType valueType = member1.getInfoObject().getMemberValueType();
			if (valueType != null && valueType.isNumber())
			{
				// Double.compare orders NaN above every number and 0.0 above -0.0, so those cases
				// give GREATER_THAN rather than EQUAL.
				result = java.lang.Double.compare(member1.getDouble(), member2.getDouble());
			}
			else
			{
				// String.compareTo compares UTF-16 code units, so numeric-looking names do not
				// sort by value. For example, "10" against "9" compares '1' with '9', which is
				// negative and gives LESS_THAN.
				result = java.lang.String.instancehelper_compareTo(member1.getName(), member2.getName());
			}
			if (result > 0)
			{
				return dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.GREATER_THAN;
			}
			if (result < 0)
			{
				return dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.LESS_THAN;
			}
			return dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.EQUAL;
		}

		[DebuggerNonUserCode]
		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent.getInfoObject()
		{
			// The interface call goes through the bridge method, which returns the covariant
			// getInfoObject result.
			return __n39dcf82789b5465d2b75d667();
		}
		
		[MethodImpl(__IKVM_System_Runtime_CompilerServices_MethodImplOptions.NoInlining)]
		[EditorBrowsable(__IKVM_System_ComponentModel_EditorBrowsableState.Never)]
		[NameSig("getInfoObject", "()Ldramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject;")]
		[Modifiers(Modifiers.Public | Modifiers.Bridge)]
		public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject __n39dcf82789b5465d2b75d667()
		{
			return this.getInfoObject();
		}
		
		[Modifiers(Modifiers.Public | Modifiers.Abstract)]
		[HideFromReflection]
		public abstract dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType getType();
		
		// Loads this component's state from a provider-side relational selection.
		[Modifiers(Modifiers.Public | Modifiers.Abstract)]
		public abstract void initializeFromProvider(dramevel.ip.bi.bics.dataaccess.provider.relational.optional.selections.IRelationalSelection irs);
		
		// Subclasses override this to append provider selection components to the given list and
		// return the field they filter on. The base version throws AbstractMethodError.
		[Modifiers(Modifiers.Abstract)]
		internal virtual IField addSelectionsForProvider(List components)
		{
			throw new AbstractMethodError("dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.selection.RelSelectionComponent.addSelectionsForProvider(Ljava.util.List;)Ldramevel.ip.bi.bics.dataaccess.provider.relational.IField;");
		}
		
		// Defaults to false; subclasses may override it.
		public virtual bool isAll()
		{
			return false;
		}
		
		public virtual RelInfoObjectBase getInfoObject()
		{
			return this.infoObject;
		}
		
		[MethodImpl(__IKVM_System_Runtime_CompilerServices_MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/Collection<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/IProviderInfoObjectMember;>;I)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/IProviderInfoObjectMember;>;")]
		[LineNumberTable(new byte[]
		{
			23,
			113,
			109
		})]
		public virtual List filterMembers(Collection members, int maxMembers)
		{
			// Assumes that the info object supports member access and that it creates a
			// RelSelectionComponentList. Otherwise the casts throw InvalidCastException.
			RelSelectionComponentList relSelectionComponentList = (RelSelectionComponentList)((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport)this.infoObject).createSelectionComponentList();
			// A new list containing only this component means the list's filtering applies this
			// one selection.
			relSelectionComponentList.getComponents().add(this);
			return relSelectionComponentList.filterMembers(members, maxMembers);
		}
		
		[MethodImpl(__IKVM_System_Runtime_CompilerServices_MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			36,
			107,
			142,
			107,
			142,
			107,
			142,
			107,
			142
		})]
		public static RelSelectionComponent createComponent(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType componentType, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject infoObject)
		{
			// Every branch casts infoObject to RelInfoObjectBase. Any component type not matched
			// here yields null.
			if (componentType == dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.SINGLE_MEMBER)
			{
				return new RelSingleMember((RelInfoObjectBase)infoObject);
			}
			if (componentType == dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.INTERVAL)
			{
				return new RelInterval((RelInfoObjectBase)infoObject);
			}
			if (componentType == dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.RANGE)
			{
				return new RelRange((RelInfoObjectBase)infoObject);
			}
			if (componentType == dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.CHARACTERISTIC_SELECTION)
			{
				return new RelSelectionComponentList((RelInfoObjectBase)infoObject);
			}
			return null;
		}
		
		[MethodImpl(__IKVM_System_Runtime_CompilerServices_MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			188,
			104,
			103
		})]
		public RelSelectionComponent(RelInfoObjectBase infoObject)
		{
			this.infoObject = infoObject;
		}
		
		[LineNumberTable(61)]
		[MethodImpl(__IKVM_System_Runtime_CompilerServices_MethodImplOptions.NoInlining)]
		public override dramevel.ip.bi.@base.service.session.ISessionAnchor getSessionAnchor()
		{
			// Delegates to the bound info object, so a component has no session of its own.
			return this.infoObject.getSessionAnchor();
		}
		
		[LineNumberTable(new byte[]
		{
			64,
			107
		})]
		[MethodImpl(__IKVM_System_Runtime_CompilerServices_MethodImplOptions.NoInlining)]
		public virtual void onEvent(dramevel.ip.bi.@base.@event.IEvent @event)
		{
			// The incoming event's content is ignored; any notification becomes a STATE_CHANGED on
			// this component.
			this.raiseEvent(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
		}
		
		[Modifiers(Modifiers.Abstract)]
		internal virtual bool containsMember(dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember member)
		{
			// Tells whether a member falls inside this selection. The base version throws
			// AbstractMethodError unless a subclass overrides it.
			throw new AbstractMethodError("dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.selection.RelSelectionComponent.containsMember(Ldramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember;)Z");
		}
		
		// Set once by the constructor and read by subclasses for formatting, member creation and
		// provider fields.
		protected internal RelInfoObjectBase infoObject;
	}
}
