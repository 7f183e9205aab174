/*
 * Serves as the common base for drillable info objects in a query view: it holds their selection
 * capabilities, finds their current selection and builds new selection component lists. The
 * constructor gives the base class a drillable flag, true when the variable capability list has
 * entries, and in that case builds the selection capability from that list right away. Otherwise
 * getSelectionStateCapabilities builds a hierarchy-dependent capability on its first call and
 * caches it. getSelectionState searches the query view's selection state for the component list
 * that belongs to this object. Member-access interface calls go through
 * __n483697d0bc6e995ff2bb84d9 to createSelectionComponentList, which registers this object as a
 * listener on each new list.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable {
    using System;
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;
    using System.ComponentModel;
    using java;

    [Implements(new string[] { "dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.IMokuDrillable" })]
    [Signature("<T::Lcom/sap/ip/bi/bics/poly/provider/obj/member/IMokuMember;S::Lcom/sap/ip/bi/bics/poly/provider/qv/IMokuQueryView;>Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/AbstractMokuInfoObject<TT;TS;>;Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/drillable/IMokuDrillable;")]
    public abstract class AbstractMokuDrillable : dramevel.ip.bi.bics.poly.provider.obj.infoObj.AbstractMokuInfoObject, dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.IMokuDrillable, dramevel.ip.bi.bics.poly.provider.obj.infoObj.IMokuInfoObject, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport, dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdMemberAccessSupport, dramevel.ip.bi.bics.dataaccess.provider.@base.IProviderCapability, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderInfoObjectAdvancedLiteralSupport, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessCacheSupport, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject, dramevel.ip.bi.bics.dataaccess.provider.metadata.IProviderMdInfoObject, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.@base.service.session.ISessionBoundObject, dramevel.ip.bi.@base.@event.IEventListener, dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyInfoObject, dramevel.ip.bi.bics.poly.api.query.IPolyValueContainer, dramevel.ip.bi.bics.poly.api.id.IPolyIdentifiable, dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentable, dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDrillable, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristic, dramevel.ip.bi.bics.dataaccess.provider.metadata.IProviderMdCharacteristic, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvInfoObject, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSelectionStateSupport, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationSupport, dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdPresentationSupport, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvPresentationSupport
    {
        // Set by the constructor when the capability list is non-empty, otherwise built on the
        // first getSelectionStateCapabilities call. Once set, the same instance is returned on
        // every later call.
        private dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilities selectionCapability;
        // Built on the first getMemberAccessSelectionCapabilities call with forMemberAccess true,
        // and kept apart from selectionCapability so the two kinds never share an instance.
        private dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilities memberAccessSelectionCapability;
        [HideFromReflection]
        public abstract dramevel.ip.bi.bics.poly.api.util.PolyAxis getDefaultAxis();

        [HideFromReflection]
        public abstract dramevel.ip.bi.bics.dataaccess.@base.constants.Visibility getResultVisibility();

        [HideFromReflection]
        public abstract bool setResultVisibility(dramevel.ip.bi.bics.dataaccess.@base.constants.Visibility p0);

        [HideFromReflection]
        public abstract java.util.List newPolyAggregationTypes();

        [Signature("(Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/types/PolyVariableSelectionCapability;>;)Z")]
        [LineNumberTable((ushort)135)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal static bool isDrillableOfVariable(java.util.List capabilities) {
            int drillable = ((!capabilities.isEmpty()) ? 1 : 0);

            return drillable != 0;
        }

        [LineNumberTable((ushort)84)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilities getCapabilitiesDependingOnHierarchy(bool forMemberAccess) {
            // Each call returns a new HierarchyDependentSelectionCapability bound to this object.
            // The two getters cache the result, so each kind is created once per instance.
            int memberAccess = ((forMemberAccess) ? 1 : 0);

            return new dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.HierarchyDependentSelectionCapability(this, memberAccess != 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 1, 103, 108 })]
        public virtual dramevel.ip.bi.bics.poly.provider.feat.selection.IMokuComponentList createSelectionComponentList() {
            // Each call returns a new list bound to this info object. Nothing here keeps a
            // reference to the list.
            var componentList = new dramevel.ip.bi.bics.poly.provider.feat.selection.MokuComponentList(this);
            // Subscribes this object to LIST_CHANGED on the new list, so changes made later
            // through the list are delivered to this info object as events.
            componentList.registerEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.LIST_CHANGED, this);
            return componentList;
        }

        [LineNumberTable(new byte[] { 159, 176, 116, 107, 139, 103, 108, 142 })]
        [Signature("(TS;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/presentation/IMokuPresentation;>;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/presentation/IMokuPresentation;>;Lcom/sap/ip/bi/bics/poly/provider/type/MokuPresentationType;Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/types/PolyVariableSelectionCapability;>;)V")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AbstractMokuDrillable(dramevel.ip.bi.bics.poly.provider.qv.IMokuQueryView qv, java.util.List presentations, java.util.List resultSetPresentations, dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType defaultTextPresentationType, java.util.List capabilities) : 
                base(qv, presentations, resultSetPresentations, defaultTextPresentationType, isDrillableOfVariable(capabilities))
        {
            // An empty presentation list makes construction fail with IllegalStateException. The
            // check runs only after the base constructor has already finished.
            if (presentations.isEmpty())
            {
                throw java.lang.Throwable.__unmap(new java.lang.IllegalStateException());
            }

            // Leaving the field null when there are no variable capabilities makes
            // getSelectionStateCapabilities fall back to the hierarchy-dependent capability.
            this.selectionCapability = null;
            if (!capabilities.isEmpty())
            {
                // With at least one variable capability, the selection capability is built from
                // that list. It matches the drillable flag of true that was passed to the base.
                this.selectionCapability = new dramevel.ip.bi.bics.poly.provider.feat.selection.MokuInfoObjectSelectionCapability(this, capabilities);
            }
        }

        public virtual bool supportsSelectionState() {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 8, 118, 120, 113, 2, 232, 69 })]
        public virtual dramevel.ip.bi.bics.poly.provider.feat.selection.IMokuComponentList getSelectionState()
        {
            // Reads the components of the query view's selection-state cartesian product and
            // returns the first one whose info object equals this. Each element is cast to
            // IMokuComponentList, so an element of another type makes the cast fail. If nothing
            // matches, the result is null.
            java.util.List components = this.getQueryView().getSelectionState().getCartesianProduct().getComponents();
            java.util.Iterator iter = components.iterator();
            while (iter.hasNext()) {
                dramevel.ip.bi.bics.poly.provider.feat.selection.IMokuComponentList componentList = (dramevel.ip.bi.bics.poly.provider.feat.selection.IMokuComponentList)iter.next();
                if (componentList.getInfoObject().Equals(this)) {
                    return componentList;
                }
            }
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 19, 107, 141 })]
        public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilities getSelectionStateCapabilities() {
            // Uses the capability made in the constructor when there is one. Otherwise it builds
            // the non-member-access variant on the first call.
            if (selectionCapability == null)
            {
                selectionCapability = getCapabilitiesDependingOnHierarchy(false);
            }
            return selectionCapability;
        }

        [LineNumberTable(new byte[] { 27, 107, 141 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilities getMemberAccessSelectionCapabilities() {
            if (memberAccessSelectionCapability == null)
            {
                memberAccessSelectionCapability = getCapabilitiesDependingOnHierarchy(true);
            }
            return memberAccessSelectionCapability;
        }

        [LineNumberTable((ushort)110)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent createSelectionComponent(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType componentType) {
            // Passes the requested component type and this object to the shared factory, which
            // decides the concrete component class.
            return dramevel.ip.bi.bics.poly.provider.feat.selection.AbstractMokuComponent.createInstance(componentType, this);
        }

        // Returns null, meaning no default selector presentation type is given. Subclasses can
        // override this.
        public override dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.SelectionPresentationType getDefaultSelectorPresentation() {
            return null;
        }

        // Returns null, meaning this object supplies no result-set sorting.
        public virtual dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvSorting getResultSetSorting() {
            return null;
        }

        // Reports that this characteristic is not shared, so getBaseMdCharacteristic has no base
        // to return.
        public virtual bool isSharedCharacteristic() {
            return false;
        }

        public virtual dramevel.ip.bi.bics.dataaccess.provider.metadata.IProviderMdCharacteristic getBaseMdCharacteristic() {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [NameSig("createSelectionComponentList", "()Ldramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponentList;")]
        [LineNumberTable((ushort)1)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponentList __n483697d0bc6e995ff2bb84d9() {
            // Bridge that returns the MokuComponentList from createSelectionComponentList under
            // the provider interface type, with its listener already registered.
            return createSelectionComponentList();
        }
        [HideFromJava]
        dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport.getMember(string memberUniqueName) {
            // Explicit interface implementation that passes the unique name unchanged to
            // __n839df2e714f61d88f0e438f7.
            return __n839df2e714f61d88f0e438f7(memberUniqueName);
        }
        [HideFromJava]
        dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponentList dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport.createSelectionComponentList() {
            // Goes through the bridge, so member-access callers also receive a new list with this
            // object already subscribed to LIST_CHANGED.
            return __n483697d0bc6e995ff2bb84d9();
        }
    }
}
