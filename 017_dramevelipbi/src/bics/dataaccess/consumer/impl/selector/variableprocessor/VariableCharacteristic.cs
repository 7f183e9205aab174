/*
 * Wraps a base characteristic so that its selection state comes from a characteristic-member
 * variable. It also keeps the current hierarchy registered for variable value-change events.
 * Instances are built by createVariableCharacteristic, which gets an object from the session's
 * object factory and then calls setupVariableCharacteristic; variable stays null until that second
 * step. The metadata hierarchy getters clear the hierarchy cache on each call, except while
 * setHierarchy runs, when a flag suppresses the reset. Events are forwarded to the base class
 * unless they come from a RequestedObjects whose result set is not changing.
 */
using System;
using System.ComponentModel;
using IKVM.Attributes;
using IKVM.Runtime;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.variableprocessor {
    //
    // <summary>* This class stores the initial selection and the master data information for one characteristic of a variable. </summary>
    // *
    // 
    // @version $Id$
    // <p>
    // Created: 28.12.2005 </p>
    // @since      NetWeaver 7.0 Ehp1 / BW NW 7.03 Support Package level 0.1
    //
	[Implements(new string[] {"dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.variableprocessor.IVariableCharacteristicBase"})]
	public class VariableCharacteristic : global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.Characteristic, global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.variableprocessor.IVariableCharacteristicBase, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.variableprocessor.IVariableCharacteristic, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectAttributeContainer, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeContainer, global::dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdAttributeContainer, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject, global::dramevel.ip.bi.@base.@event.IEventSource, global::dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdInfoObject, global::dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, global::dramevel.ip.bi.@base.application.@base.IObject, global::dramevel.ip.bi.bics.dataaccess.consumer.km.metadata.IMetaObject, global::dramevel.ip.bi.bics.dataaccess.@base.ILifeCycleInformation, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor, global::dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainer, global::dramevel.ip.bi.@base.service.session.ISessionBoundObject, global::dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdCharacteristic, global::dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ITransientHierarchyManager, global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ICharacteristicBase, global::dramevel.ip.bi.@base.@event.IEventListener, global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IInfoObjectBase, global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess, global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IInfoObjectMemberAccessorBase, global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IContextBase, global::dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainerBase, global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IAttributeContainerBase, global::dramevel.ip.bi.@base.application.@base.impl.IDestructible
	{
		public static void initializeClass()
		{
		}

		// Each call that gets a non-null hierarchy from the base registers the hierarchy field
		// with the selector for VARIABLE_VALUE_CHANGE. Registration therefore happens on every
		// access, not only the first.
		[LineNumberTable(new byte[] {50, 103, 102, 150})]
		public override global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy.IHierarchyBase getHierarchy()
		{
			global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy.IHierarchyBase result;
			if ((result = base.getHierarchy()) != null)
			{
				this.selector.registerEventListener(global::dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor.VARIABLE_VALUE_CHANGE, this.hierarchy);
			}
			return result;
		}

		[LineNumberTable(new byte[] {159, 163, 200, 231, 60})]
		public VariableCharacteristic()
		{
			this.noRefreshOfHierarchies = false;
		}

		// Setup needs two steps: the factory creates a bare instance bound to the selector's
		// session anchor, then setupVariableCharacteristic fills it. Callers should use this
		// method rather than the constructor, so the second step is not skipped.
		[LineNumberTable(new byte[] {159, 170, 135, 123, 105})]
		public static global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.variableprocessor.IVariableCharacteristicBase createVariableCharacteristic(global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ISelectorBase selectionObject, global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristic providerCharacteristic, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.variableprocessor.ICharacteristicMemberVariable variable)
		{
			global::dramevel.ip.bi.@base.service.session.ISessionAnchor sessionAnchor = selectionObject.getSessionAnchor();
			global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.variableprocessor.IVariableCharacteristicBase result = (global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.variableprocessor.IVariableCharacteristicBase)global::dramevel.ip.bi.@base.service.objectfactory.ObjectFactoryService.getInstance().instantiateObject(sessionAnchor, global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.variableprocessor.VariableCharacteristic).TypeHandle));
			result.setupVariableCharacteristic(selectionObject, providerCharacteristic, variable);
			return result;
		}

		// The base setup runs before variable is stored. Until this call, variable is null and
		// getSelectionState cannot be used.
		[LineNumberTable(new byte[] {159, 179, 104, 103})]
		public void setupVariableCharacteristic(global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ISelectorBase selectionObject, global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristic providerCharacteristic, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.variableprocessor.ICharacteristicMemberVariable variable)
		{
			base.setupCharacteristic(selectionObject, providerCharacteristic);
			this.variable = variable;
		}

		// Unless setHierarchy has set noRefreshOfHierarchies, the cache is cleared first. The base
		// lookup then works from fresh metadata, so a hierarchy that a variable change altered is
		// not served stale.
		[LineNumberTable(new byte[] {159, 185, 107, 166})]
		public override global::dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy getMdHierarchy(string name)
		{
			if (!this.noRefreshOfHierarchies)
			{
				this.resetMdHierarchyCache();
			}
			return base.getMdHierarchy(name);
		}

		// Follows the same reset rule as the name-only overload, then does a name-and-version
		// lookup.
		[LineNumberTable(new byte[] {2, 107, 166})]
		public override global::dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy getMdHierarchy(string name, string version)
		{
			if (!this.noRefreshOfHierarchies)
			{
				this.resetMdHierarchyCache();
			}
			return base.getMdHierarchy(name, version);
		}

		// Clears the cache under the same flag before the base builds the list, so the list shows
		// the current hierarchies.
		[Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/metadata/IMdHierarchy;>;")]
		[LineNumberTable(new byte[] {11, 107, 166})]
		public override global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList getMdHierarchies()
		{
			if (!this.noRefreshOfHierarchies)
			{
				this.resetMdHierarchyCache();
			}
			return base.getMdHierarchies();
		}

		// The selection comes from the variable, not from the base characteristic's own state.
		// This needs setupVariableCharacteristic to have run first.
		[LineNumberTable(70)]
		public override global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList getSelectionState()
		{
			return this.variable.getSelectionState();
		}

		[LineNumberTable(new byte[] {
			25,
			223,
			6,
			129,
			103
		})]
		public override void onEvent(global::dramevel.ip.bi.@base.@event.IEvent @event)
		{
			// The as-cast gives null for any other source type, and those events always go on to
			// the base.
			global::dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.RequestedObjects requestedObjects = ((object)@event.getSource()) as global::dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.RequestedObjects;
			// An event is dropped only when its source is a RequestedObjects whose result set is
			// not changing. For example, a source in the middle of a result-set change is passed
			// on, and one that is idle is ignored.
			bool stable = requestedObjects != null && !requestedObjects.isResultSetChanging();
			if (!stable)
			{
				base.onEvent(@event);
			}
		}

		// Moves the variable-processor listener from the old hierarchy to the new one. The
		// variable is cast to CharacteristicMemberVariable to reach its processor.
		[LineNumberTable(new byte[] {36, 107, 159, 1, 103, 103, 103, 107, 159, 1, 103})]
		public override void setHierarchy(global::dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy hierarchy)
		{
			// The old hierarchy is unregistered before the base replaces the field; after that,
			// the reference to it would be lost.
			if (this.hierarchy != null)
			{
				((global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.variableprocessor.CharacteristicMemberVariable)(object)this.variable).getProcessor().unregisterEventListener(global::dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor.VARIABLE_VALUE_CHANGE, this.hierarchy);
			}
			// The earlier flag value is saved so that it can be put back afterwards, rather than
			// forcing it to false.
			bool noRefresh = this.noRefreshOfHierarchies;
			// While the base assigns the hierarchy, any getMdHierarchy or getMdHierarchies call
			// reached through the overrides above skips the cache reset.
			this.noRefreshOfHierarchies = true;
			base.setHierarchy(hierarchy);
			// This calls the overriding getHierarchy, so a non-null result is also registered with
			// the selector as a side effect. The call is made twice here when the result is
			// non-null.
			if (this.getHierarchy() != null)
			{
				((global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.variableprocessor.CharacteristicMemberVariable)(object)this.variable).getProcessor().registerEventListener(global::dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor.VARIABLE_VALUE_CHANGE, this.getHierarchy());
			}
			// Restores the saved flag, so later metadata lookups reset the cache again unless an
			// outer caller had suppressed it.
			this.noRefreshOfHierarchies = noRefresh;
		}

		// Returns the same object as getHierarchy, typed as the public IHierarchy for callers of
		// that signature.
		[EditorBrowsable(EditorBrowsableState.Never), Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic), NameSig("getHierarchy", "()Ldramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IHierarchy;"), LineNumberTable(1)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IHierarchy getHierarchyBridge()
		{
			return this.getHierarchy();
		}

		// Runs the base class's initializeClass when this type is first used.
		[HideFromJava]
		static VariableCharacteristic()
		{
			Characteristic.initializeClass();
		}

		// The ICharacteristic interface call goes through the bridge, so it reaches the overriding
		// getHierarchy and its event registration.
		[HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IHierarchy global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic.getHierarchy()
		{
			return this.getHierarchyBridge();
		}

		// Casts to AttributeContainer so that interface callers get that class's getSelector.
		[HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext.getSelector()
		{
			return ((global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.AttributeContainer)this).getSelector();
		}

		// Passes straight to the base member lookup, with the same field name and presentation.
		[HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor.getMember(global::System.String fieldname, global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation)
		{
			return base.getMember(fieldname, presentation);
		}

		// Passes straight to the base lookup for the given provider member.
		[HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IInfoObjectBase.lookupMember(global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember providerMember)
		{
			return base.lookupMember(providerMember);
		}

		// True only while setHierarchy is running. It stops the metadata getters from clearing the
		// hierarchy cache.
		private bool noRefreshOfHierarchies;

		// Holds the variable that supplies the selection state and, through its processor, the
		// value-change events. It is assigned in setupVariableCharacteristic.
		private global::dramevel.ip.bi.bics.dataaccess.consumer.selector.variableprocessor.ICharacteristicMemberVariable variable;
	}
}
