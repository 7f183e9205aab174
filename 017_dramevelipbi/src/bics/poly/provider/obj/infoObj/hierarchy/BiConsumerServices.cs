/*
 * Serves hierarchy nodes for a dimension, holds a text variable's value, and defines a version
 * factory and two enum-like type constants. The dimension hierarchy fetches data the same way in
 * each method: newRequest creates a member request builder for the hierarchy's dimension,
 * hierarchy properties set the drill level, an optional filter narrows the members, and the
 * submitted collection supplies nodes or members. fetchNodeParent also keeps the node members of
 * its last request in nodesMap, so a repeated lookup by name needs no new request. The text
 * variable keeps its value in the VALUE_TEXT field of a state structure, which it hands to the
 * provider through addState and refreshes in notifyNewState. Value changes raise a change event,
 * and a cancel notification raises a cancel event.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy
{
    /// <summary>
    /// A MokuHierarchy linked to a dimension
    /// </summary>
    public abstract class AbstractMokuHierarchyForDimension : AbstractMokuHierarchy
    {
        /// <summary>
        /// Cache of node members keyed by member name, filled only by fetchNodeParent. It stays
        /// null until the first call and is cleared on a cache miss, so it holds only the nodes
        /// from the most recent request.
        /// </summary>
        [Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/poly/provider/obj/member/dimension/node/IMokuDimensionMemberNode;>;")]
        private global::java.util.Map nodesMap;

        /// <summary>
        /// {@inheritDoc}
        /// </summary>
        [LineNumberTable((ushort)34)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override dramevel.ip.bi.bics.poly.provider.conn.request.member.MokuMemberRequestBuilder newRequest()
        {
            // Builds a new request builder on each call. The drillable is cast to
            // IMokuDimensionWithHierarchy and then to IMokuDimension, so a drillable that lacks
            // either interface makes this throw InvalidCastException; getRootNodes checks the type
            // before calling it.
            return dramevel.ip.bi.bics.poly.provider.conn.request.member.MokuMemberRequestBuilder.newBuilderForHierarchy((dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension)(dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimensionWithHierarchy)(object)getDrillable(), (dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy)this);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="qv">                            the current {@link dramevel.ip.bi.bics.poly.provider.qv.IMokuQueryView query view} </param>
        /// <param name="id">                            the hierarchy id} </param>
        /// <param name="text">                          the hierarchy text} </param>
        /// <param name="initialDrillLevel">             the initial drill level </param>
        /// <param name="presentations">                 a list of all possible presentations </param>
        /// <param name="defaultTextPresentationType">   the default (text) presentation of this hierarchy} </param>
        [LineNumberTable(new byte[] {159, 171, 111})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/sap/ip/bi/bics/poly/provider/qv/IMokuQueryView;Ljava/lang/String;Ljava/lang/String;ILjava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/presentation/IMokuPresentation;>;Lcom/sap/ip/bi/bics/poly/provider/type/MokuPresentationType;)V")]
        public AbstractMokuHierarchyForDimension(dramevel.ip.bi.bics.poly.provider.qv.IMokuQueryView qv, string id, string text, int initialDrillLevel, global::java.util.List presentations, dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType defaultTextPresentationType)
        : base(qv, id, text, initialDrillLevel, presentations, defaultTextPresentationType)
        {
        }

        /// <summary>
        /// {@inheritDoc}
        /// </summary>
        [LineNumberTable(new byte[] {159, 181, 103, 107, 136, 103, 110})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/member/dimension/node/IMokuDimensionMemberNode;>;")]
        public override global::java.util.List getRootNodes()
        {
            // The drillable's type decides whether any request is sent at all.
            dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.IMokuDrillableWithHierarchy drillable = getDrillable();
            // A non-dimension drillable returns the immutable empty list and never reaches the
            // casts in newRequest.
            if (!((object)drillable is dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension))
            {
                return global::java.util.Collections.emptyList();
            }

            dramevel.ip.bi.bics.poly.provider.conn.request.member.MokuMemberRequestBuilder request = newRequest();
            // Requests the hierarchy at drill level 0 without a filter, and the submitted
            // collection's root nodes are returned as is.
            request.setHierarchyProperties(new dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties.MokuHierarchyProperties((dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy)this, 0));
            return request.submit().getRootNodes();
        }

        /// <summary>
        /// A node will not contain its parent. Therefore we need to initiate a request to the Provider.
        /// </summary>
        /// <param name="node">  the node to fetch the parent for }
        ///
        /// @return            the node's parent node </param>
        [LineNumberTable(new byte[] {0, 107, 119, 102, 162, 107, 101, 139, 103, 110, 108, 108, 111, 104, 105, 124, 108, 133, 250, 60, 233, 70, 114, 108, 130})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.IMokuDimensionMemberNode fetchNodeParent(dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.IMokuDimensionMemberNode node)
        {
            // Additional consideration within an additional drilled hierarchy
            dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.IMokuDimensionMemberNode cachedNode;
            // The cache is consulted only once it exists; on the very first call there is nothing
            // to look up.
            if (nodesMap != null)
            {
                // Looks up by the given node's name, so a hit returns the cached node stored under
                // that name from the previous request.
                cachedNode = (dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.IMokuDimensionMemberNode)nodesMap.get(node.getName());
                if (cachedNode != null)
                {
                    // A hit answers without contacting the provider.
                    return cachedNode;
                }

                // A miss discards every entry from the earlier request, so the map is refilled
                // solely from the request built below.
                nodesMap.clear(); // node may not exist in this hierarchy
            }
            else
            {
                // Lazy creation on the first call; the map then lives as long as this hierarchy
                // object.
                nodesMap = new global::java.util.HashMap();
            }

            dramevel.ip.bi.bics.poly.provider.conn.request.member.MokuMemberRequestBuilder request = newRequest();

            // Passes -1 as the drill level here, while getNodes and getChildren reject negative
            // levels from their callers.
            request.setHierarchyProperties(new dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties.MokuHierarchyProperties((dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy)this, -1));

            // The stored object's text and the node's default selection presentation type are used
            // twice: as the filter value and again in findMember, so the lookup matches the same
            // representation the provider filtered on.
            string storedValue = ((global::java.lang.Object)node.getStoredObject()).ToString();
            dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType presentationType = node.getDefaultSelectionPresentation().getType();
            // Filters with the option ALL_PARENTS_MATCHED_NODE_AND_ALL_DESCENDANTS, unlike
            // getChildren, which uses MATCHED_NODE_AND_ALL_DESCENDANTS.
            request.setFilter((object)storedValue, presentationType, dramevel.ip.bi.bics.poly.api.types.PolyHierarchicalFilteringOption.ALL_PARENTS_MATCHED_NODE_AND_ALL_DESCENDANTS, (dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy)this);
            dramevel.ip.bi.bics.poly.provider.conn.request.member.MokuMemberCollection collection = request.submit();
            global::java.util.List members = collection.getMembers();
            global::java.util.Iterator iterator = members.iterator();
            // Caches only members that are nodes; a later member with the same name replaces an
            // earlier one, because HashMap.put overwrites.
            while (iterator.hasNext())
            {
                dramevel.ip.bi.bics.poly.provider.obj.member.dimension.IMokuDimensionMember member = (dramevel.ip.bi.bics.poly.provider.obj.member.dimension.IMokuDimensionMember)iterator.next();
                if (!((object)member is dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.IMokuDimensionMemberNode))
                {
                    // Non-node members are left out of the cache but stay in the members list that
                    // findMember searches.
                    continue;
                }
                nodesMap.put((object)member.getName(), (object)(dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.IMokuDimensionMemberNode)(object)member);
            }

            // Searches the full member list of this collection for the stored value in the same
            // presentation type.
            dramevel.ip.bi.bics.poly.provider.obj.member.dimension.IMokuDimensionMember foundMember = (dramevel.ip.bi.bics.poly.provider.obj.member.dimension.IMokuDimensionMember)(object)((dramevel.ip.bi.bics.poly.provider.conn.request.member.AbstractMokuMemberCollection)collection).findMember(members, storedValue, presentationType);
            // A null result also fails this type test, so both "not found" and "found but not a
            // node" return null.
            if (!((object)foundMember is dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.IMokuDimensionMemberNode))
            {
                return null;
            }
            return (dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.IMokuDimensionMemberNode)(object)foundMember;
        }

        /// <summary>
        /// {@inheritDoc}
        /// </summary>
        [LineNumberTable(new byte[] {32, 103, 159, 11, 103, 110})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(I)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/optional/hierarchy/IProviderNode;>;")]
        public override global::java.util.List getNodes(int drillLevel)
        {
            // A negative level is rejected before any request is built, while 0 is allowed. For
            // example, -2 gives an IllegalArgumentException with the message "Drill level must not
            // be less than 0 (-2)".
            if (drillLevel < 0)
            {
                throw global::ikvm.runtime.Util.mapException((global::System.Exception)new global::java.lang.IllegalArgumentException(new global::java.lang.StringBuilder().append("Drill level must not be less than 0 (").append(drillLevel).append(")").ToString()));
            }

            dramevel.ip.bi.bics.poly.provider.conn.request.member.MokuMemberRequestBuilder request = newRequest();
            // No filter is set, so the request covers the whole hierarchy down to the given level,
            // and only the collection's root nodes are returned.
            request.setHierarchyProperties(new dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties.MokuHierarchyProperties((dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy)this, drillLevel));
            return request.submit().getRootNodes();
        }

        /// <summary>
        /// {@inheritDoc}
        /// </summary>
        [LineNumberTable(new byte[] {43, 103, 159, 11, 103, 110, 115, 103, 112, 139})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/lang/String;I)Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/member/dimension/node/IMokuDimensionMemberNode;>;")]
        public override global::java.util.List getChildren(string nodeId, int drillLevel)
        {
            // Same guard as getNodes: negative levels fail with IllegalArgumentException before
            // any request.
            if (drillLevel < 0)
            {
                throw global::ikvm.runtime.Util.mapException((global::System.Exception)new global::java.lang.IllegalArgumentException(new global::java.lang.StringBuilder().append("Drill level must not be less than 0 (").append(drillLevel).append(")").ToString()));
            }

            dramevel.ip.bi.bics.poly.provider.conn.request.member.MokuMemberRequestBuilder request = newRequest();
            request.setHierarchyProperties(new dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties.MokuHierarchyProperties((dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy)this, drillLevel));
            // The node id is matched as an internal id, and the filter option keeps the matched
            // node and all its descendants down to the requested drill level.
            request.setFilter((object)nodeId, dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType.INTERNAL_ID, dramevel.ip.bi.bics.poly.api.types.PolyHierarchicalFilteringOption.MATCHED_NODE_AND_ALL_DESCENDANTS, (dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy)this);
            dramevel.ip.bi.bics.poly.provider.conn.request.member.MokuMemberCollection collection = request.submit();
            // The state is compared by reference, which works because each enum constant exists as
            // a single instance. A collection cut off at the size limit raises an exception
            // instead of returning a partial list.
            if ((object)collection.getState() == (object)dramevel.ip.bi.bics.poly.api.response.resultSet.PolyResultSetState.SIZE_LIMIT_EXCEEDED)
            {
                throw global::ikvm.runtime.Util.mapException((global::System.Exception)new dramevel.ip.bi.bics.poly.provider.qv.GetChildrenSizeExceededException());
            }

            // Returns the full member list of the collection, not its root nodes as getNodes does.
            return collection.getMembers();
        }
    }
}

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.variableprocessor
{
    /// <summary>
    /// A text variable whose only value is a string kept in the VALUE_TEXT field of the state
    /// structure passed in at construction.
    /// </summary>
    [Implements(new string[]{"dramevel.ip.bi.base.application.variables.ITextVariable"})]
    public class ProviderTextVariable : ProviderVariableBase, dramevel.ip.bi.@base.application.variables.ITextVariable, dramevel.ip.bi.@base.application.variables.IVariable, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.@base.application.@base.IInputEnabled
    {
        // The value store for this variable; addState appends it to the provider's table, and
        // notifyNewState overwrites it from the provider's reply.
        private dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure state;

        [LineNumberTable(new byte[] {159, 175, 107, 104})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ProviderTextVariable(dramevel.ip.bi.@base.application.service.IServiceBase serviceBase, ProviderVariableContainer variableContainer, dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure variableStructure, dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure stateStructure)
        : base(serviceBase, variableContainer, variableStructure)
        {
            // Keeps the given structure itself, so later writes through setValue change that same
            // structure.
            state = stateStructure;
        }

        [LineNumberTable((ushort)42)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string getValue()
        {
            // Reads the field anew on each call, so values copied in by notifyNewState are visible
            // at once without any cached copy.
            return state.getString("VALUE_TEXT");
        }

        [LineNumberTable((ushort)85)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool isCompatible(dramevel.ip.bi.@base.application.variables.IVariable variable)
        {
            // Compatibility depends only on the other variable reporting the TEXT type, compared
            // by reference to the constant.
            if ((object)variable.getVariableType() == (object)dramevel.ip.bi.@base.application.variables.VariableType.TEXT)
            {
                return true;
            }
            return false;
        }

        [LineNumberTable(new byte[] {0, 124, 113, 139})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setValue(string text)
        {
            // Writes and raises the event only on a change. With a current value of "A", passing
            // "A" does nothing, while "B" stores the new text and raises VARIABLE_VALUE_CHANGE.
            // When the current value is null, the write and the event happen regardless of text.
            if ((getValue() == null) || (!global::java.lang.String.instancehelper_equals(getValue(), (object)text)))
            {
                state.set("VALUE_TEXT", text);
                // Listeners are told of the change only after the new text is already in the state
                // structure.
                raiseEvent(dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor.VARIABLE_VALUE_CHANGE);
            }
        }

        public virtual int getMaxLength()
        {
            // A constant that does not depend on the state structure.
            return 60;
        }

        [LineNumberTable((ushort)69)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override dramevel.ip.bi.@base.application.variables.VariableType getVariableType()
        {
            return dramevel.ip.bi.@base.application.variables.VariableType.TEXT;
        }

        [LineNumberTable((ushort)77)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool checkValue(bool noMessages)
        {
            // Only mandatory variables can fail: for them a null or zero-length value gives false.
            // Optional variables always pass, and noMessages has no effect on the result.
            if (isMandatory())
            {
                if ((getValue() == null) || (global::java.lang.String.instancehelper_length(getValue()) <= 0))
                {
                    return false;
                }
            }
            return true;
        }

        [LineNumberTable(new byte[] {43, 108, 107, 141, 113, 101, 149})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void setValue(dramevel.ip.bi.@base.application.variables.IVariable referenceVariable)
        {
            // The compatibility check comes first, so an incompatible variable throws
            // BicsProgrammErrorException instead of failing on the cast below.
            if (isCompatible(referenceVariable))
            {
                // A processor variable wraps another variable, so it is unwrapped first to reach
                // an object that implements ITextVariable.
                if ((object)referenceVariable is dramevel.ip.bi.@base.application.variableprocessor.IProcessorVariable)
                {
                    referenceVariable = ((dramevel.ip.bi.@base.application.variableprocessor.IProcessorVariable)(object)referenceVariable).getVariable();
                }
                // Goes through setValue(string), so the reference text is stored and an event
                // raised only if it differs from the current value.
                setValue(((dramevel.ip.bi.@base.application.variables.ITextVariable)(object)referenceVariable).getText());
            }
            else
            {
                throw global::ikvm.runtime.Util.mapException((global::System.Exception)new dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException("Invalid variable types"));
            }
        }

        [LineNumberTable(new byte[] {58, 102, 103})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void destroy()
        {
            // Base cleanup runs while the state is still set. After state is nulled, getValue and
            // every other method that reads state would fail, so the object must not be used after
            // destroy.
            base.destroy();
            state = null;
        }

        [LineNumberTable(new byte[] {69, 108})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void addState(dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable simpleStates, dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable characteristicStates, dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable selections)
        {
            // Adds the state structure as a single row of simpleStates; characteristicStates and
            // selections are left untouched.
            simpleStates.appendRow(state);
        }

        [LineNumberTable(new byte[] {159, 111, 163, 102, 204, 102, 107, 101, 139})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void notifyNewState(dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure simpleState, dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure characteristicState, dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.selection.SelectionAccessor selectionAccessor, bool forVariableCancel)
        {
            // Turns the cancel flag into 0 or 1, and that value alone decides which event is
            // raised below.
            int cancelFlag = forVariableCancel ? 1 : 0;
            // Without a new simple state the current fields stay as they are, but an event is
            // still raised.
            if (simpleState != null)
            {
                // Copies over the fields that both structures share, replacing the stored text
                // when VALUE_TEXT is among them.
                state.setCorrespondingFields(simpleState);
            }
            if (cancelFlag == 0)
            {
                // A normal update is reported as a value change.
                raiseEvent(dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor.VARIABLE_VALUE_CHANGE);
            }
            else
            {
                // A cancel is reported with the cancel event, even though fields may have been
                // copied above.
                raiseEvent(dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor.VARIABLE_VALUE_CANCELED);
            }
        }

        public override bool supportsStringInput()
        {
            return true;
        }

        [LineNumberTable((ushort)152)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string getInputString()
        {
            return getValue();
        }

        [LineNumberTable(new byte[] {110, 102, 113, 135, 130})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool setInputString(string @string)
        {
            // A null input is refused with false and leaves the value unchanged.
            if (@string != null)
            {
                // An equal string skips setValue, so no event is raised, and the result is still
                // true. For example, with "X" stored, "X" returns true silently, while "Y" stores
                // "Y", raises the change event and returns true.
                if (!global::java.lang.String.instancehelper_equals(@string, (object)getValue()))
                {
                    setValue(@string);
                }
                return true;
            }
            return false;
        }

        public override bool validateInputString(string @string)
        {
            // Any non-null string is valid; its length and content are not checked here.
            if (@string != null)
            {
                return true;
            }
            return false;
        }

        [LineNumberTable((ushort)182)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string getDisplayString()
        {
            // The display text is the stored value itself, with no formatting applied.
            return getValue();
        }

        public override bool hasInputString()
        {
            return true;
        }

        [LineNumberTable((ushort)198)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override dramevel.ip.bi.@base.application.@base.ValueType getValueType()
        {
            return dramevel.ip.bi.@base.application.@base.ValueType.STRING;
        }

        public virtual bool supportsMultipleValues()
        {
            return false;
        }

        [LineNumberTable((ushort)208)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("()Lcom/sap/ip/bi/base/application/base/IModifiableList<Ljava/lang/String;>;")]
        public virtual dramevel.ip.bi.@base.application.@base.IModifiableList getValues()
        {
            // This variable has only a single value, matching supportsMultipleValues returning
            // false, so asking for a value list throws UnsupportedOperationException.
            throw global::ikvm.runtime.Util.mapException(new global::java.lang.UnsupportedOperationException());
        }
    }
}

namespace dramevel.ip.bi.@base.application.service.version.impl
{
    /// <summary>
    /// Factory handed to ServiceSingleton that builds a version object with fixed standalone
    /// values.
    /// </summary>
    [InnerClass(null, (Modifiers)0)]
    [Modifiers((Modifiers)32)]
    [EnclosingMethod("dramevel.ip.bi.base.application.service.version.impl.DefaultVersionService", (string)null, (string)null)]
    [Implements(new string[]{"dramevel.ip.bi.base.service.impl.ServiceSingleton$Factory"})]
    [SourceFile("DefaultVersionService.java")]
    [Signature("Ljava/lang/Object;Lcom/sap/ip/bi/base/service/impl/ServiceSingleton$Factory<Lcom/sap/ip/bi/base/application/service/version/IVersion;>;")]
    sealed internal class DefaultVersionFactory : global::java.lang.Object, dramevel.ip.bi.@base.service.impl.ServiceSingleton.Factory
    {
        [LineNumberTable((ushort)15)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IVersion create()
        {
            // Builds a new Version from constant arguments on each call, so no state from earlier
            // calls carries over.
            return new Version("standalone", "standalone", "BI Web Applications Java", "", false);
        }

        [LineNumberTable((ushort)12)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DefaultVersionFactory()
        {
        }

        [LineNumberTable((ushort)1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers((Modifiers)4161)]
        object dramevel.ip.bi.@base.service.impl.ServiceSingleton.Factory.create()
        {
            // The untyped Factory.create implementation delegates to the typed create, so both
            // return the same kind of object.
            return create();
        }
    }
}

namespace dramevel.ip.bi.bics.dataaccess.@base.constants
{
    /// <summary>
    /// Container for variable constants; its nested Type adds one variable type.
    /// </summary>
    public class Variable : global::java.lang.Object
    {
        [LineNumberTable((ushort)9)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Variable()
        {
        }

        [InnerClass(null, (Modifiers)25)]
        [SourceFile("Variable.java")]
        sealed public class Type : dramevel.ip.bi.@base.application.variables.VariableType
        {
            /// <summary>
            /// The single instance of this type, set once by the static constructor.
            /// </summary>
            internal static Variable.Type infoObjectMember;

            [LineNumberTable((ushort)37)]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static dramevel.ip.bi.@base.application.variables.VariableType @get(string name)
            {
                // Delegates to the base lookup, so the result is a VariableType that need not be a
                // Variable.Type.
                return dramevel.ip.bi.@base.application.variables.VariableType.get(name);
            }

            public static Variable.Type INFO_OBJECT_MEMBER
            {
                [HideFromJava]
                get
                {
                    // Returns the same instance on every call, because the static constructor runs
                    // before this first access.
                    return infoObjectMember;
                }
            }

            /// <summary>
            /// Private, so the static constructor below is the only place instances are made.
            /// </summary>
            [LineNumberTable(new byte[] {159, 169, 104})]
            [MethodImpl(MethodImplOptions.NoInlining)]
            private Type(string name, int ordinal) : base(name, ordinal)
            {
            }

            [LineNumberTable((ushort)18)]
            static Type()
            {
                // Registers the name INFO_OBJECT_MEMBER with ordinal 1 through the base
                // constructor.
                infoObjectMember = new Variable.Type("INFO_OBJECT_MEMBER", 1);
            }
        }
    }
}

namespace dramevel.ip.bi.bics.poly.api.types
{
    /// <summary>
    /// Java-style enum of seven value kinds, each a single shared instance created in the static
    /// constructor.
    /// </summary>
    [Modifiers((Modifiers)16433)]
    [Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/api/types/PolyValueType;>;")]
    public sealed class PolyValueType : global::java.lang.Enum
    {
        internal static PolyValueType doubleType;

        internal static PolyValueType dateType;

        internal static PolyValueType timeType;

        internal static PolyValueType stringType;

        internal static PolyValueType longType;

        internal static PolyValueType booleanType;

        internal static PolyValueType dateAndTimeType;

        /// <summary>
        /// Holds the constants in ordinal order; values hands out copies of it instead of the array
        /// itself.
        /// </summary>
        [Modifiers((Modifiers)4122)]
        private static PolyValueType[] allValues;

        [LineNumberTable((ushort)3)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private PolyValueType(string name, int ordinal) : base(name, ordinal)
        {
            GC.KeepAlive(this);
        }

        [LineNumberTable(new byte[] {
                159, 146, 171, 101, 171, 101, 171, 101, 171, 101, 171, 101, 171, 101, 171, 229, 
                36
            })]
        static PolyValueType()
        {
            // Ordinals run BOOLEAN 0, LONG 1, DOUBLE 2, DATE_AND_TIME 3, DATE 4, TIME 5, STRING 6,
            // in this order and not in the order the fields are declared.
            booleanType = new dramevel.ip.bi.bics.poly.api.types.PolyValueType("BOOLEAN", 0);
            longType = new dramevel.ip.bi.bics.poly.api.types.PolyValueType("LONG", 1);
            doubleType = new dramevel.ip.bi.bics.poly.api.types.PolyValueType("DOUBLE", 2);
            dateAndTimeType = new dramevel.ip.bi.bics.poly.api.types.PolyValueType("DATE_AND_TIME", 3);
            dateType = new dramevel.ip.bi.bics.poly.api.types.PolyValueType("DATE", 4);
            timeType = new dramevel.ip.bi.bics.poly.api.types.PolyValueType("TIME", 5);
            stringType = new dramevel.ip.bi.bics.poly.api.types.PolyValueType("STRING", 6);
            // The array order matches the ordinals, so the entry at index i has ordinal i, for
            // example index 4 holds DATE.
            allValues = new PolyValueType[] { booleanType, longType, doubleType, dateAndTimeType, dateType, timeType, stringType };
        }

        [LineNumberTable((ushort)1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static PolyValueType[] values()
        {
            // Copies the shared array so that a caller who changes the returned array, for
            // instance by setting element 0 to null, does not change what the next call returns.
            global::dramevel.ip.bi.bics.poly.api.types.PolyValueType[] source = global::dramevel.ip.bi.bics.poly.api.types.PolyValueType.allValues;
            int length = source.Length;
            global::dramevel.ip.bi.bics.poly.api.types.PolyValueType[] copy = new global::dramevel.ip.bi.bics.poly.api.types.PolyValueType[length];
            global::java.lang.System2.arraycopy(source, 0, copy, 0, length);
            return copy;
        }

        [LineNumberTable((ushort)1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static PolyValueType valueOf(string s)
        {
            // Looks up a constant by its exact name, so "DATE" yields DATE with ordinal 4; Java's
            // Enum.valueOf throws IllegalArgumentException for a name that is not a constant.
            return (global::dramevel.ip.bi.bics.poly.api.types.PolyValueType)global::java.lang.Enum.valueOf(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.bics.poly.api.types.PolyValueType).TypeHandle), s);
        }

        /// <summary>
        /// Each property returns its static field, so repeated reads give the same instance, and
        /// reference comparison between values is valid.
        /// </summary>
        public static PolyValueType DOUBLE
        {
            [Modifiers((Modifiers)16409)]
            [HideFromJava]
            get
            {
                return doubleType;
            }
        }

        public static PolyValueType DATE
        {
            [Modifiers((Modifiers)16409)]
            [HideFromJava]
            get
            {
                return dateType;
            }
        }

        public static PolyValueType TIME
        {
            [Modifiers((Modifiers)16409)]
            [HideFromJava]
            get
            {
                return timeType;
            }
        }

        public static PolyValueType STRING
        {
            [Modifiers((Modifiers)16409)]
            [HideFromJava]
            get
            {
                return stringType;
            }
        }

        public static PolyValueType LONG
        {
            [Modifiers((Modifiers)16409)]
            [HideFromJava]
            get
            {
                return longType;
            }
        }

        public static PolyValueType BOOLEAN
        {
            [Modifiers((Modifiers)16409)]
            [HideFromJava]
            get
            {
                return booleanType;
            }
        }

        public static PolyValueType DATE_AND_TIME
        {
            [Modifiers((Modifiers)16409)]
            [HideFromJava]
            get
            {
                return dateAndTimeType;
            }
        }

        /// <summary>
        /// Mirrors the constants in the same order, so each member's numeric value equals that
        /// constant's ordinal; for example, (int)__Enum.DATE is 4, as is DATE's ordinal.
        /// </summary>
        [HideFromJava]
        [Serializable]
        public enum __Enum
        {
            BOOLEAN,
            LONG,
            DOUBLE,
            DATE_AND_TIME,
            DATE,
            TIME,
            STRING
        }
    }
}
