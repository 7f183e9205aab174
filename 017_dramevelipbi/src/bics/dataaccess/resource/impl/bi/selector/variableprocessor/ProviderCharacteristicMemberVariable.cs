/*
 * Represents a variable whose value is a selection of members of one characteristic. It holds a
 * ProviderVariableCharacteristic and a ProviderComponentList built from the same selection data.
 * The constructor builds both objects and subscribes to their state-change events, and onEvent
 * turns those events into variable value-change events. When a new server state arrives,
 * notifyNewState rebuilds the selection and member caches and raises change or cancel events.
 * addState writes the characteristic state and the selection back into outgoing tables.
 * isCompatible and setValue only check that another variable refers to the same base info object;
 * no value is copied.
 */
using java;
using java.lang;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional.variableprocessor;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.selection;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.variableprocessor;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.@event;
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.variableprocessor {
    [Implements( new string[]
        {
            "dramevel.ip.bi.bics.dataaccess.provider.selector.optional.variableprocessor.IProviderCharacteristicMemberVariable",
            "dramevel.ip.bi.bics.dataaccess.provider.selector.optional.variableprocessor.IProviderNonUniqueMembersSupport",
            "dramevel.ip.bi.base.event.IEventListener"
        } )]
    public class ProviderCharacteristicMemberVariable :  ProviderVariableBase, IProviderCharacteristicMemberVariable, IProviderNonUniqueMembersSupport , IEventListener
    {

        // Stays null unless the constructor that takes a VariableSubType is used;
        // hasVariableSubType reports whether it was set.
        private dramevel.ip.bi.@base.application.variables.VariableSubType subType;

        // False until setContainsNonUniqueMembers is called; containsNonUniqueMembers only reports
        // this flag back.
        private bool nonUniqueMembers;
        // True when the metadata field VARTYP equals the string "2"; it makes
        // getProcessingPriority return 3 instead of 0.
        [Modifiers( Modifiers.Private | Modifiers.Final )]
        private bool nodeVariable;
        // Built in the constructor with this variable as owner and the given index. It supplies
        // the selection table, the member cache, the value type and the base info object name used
        // by isCompatible.
        [Modifiers( Modifiers.Private | Modifiers.Final )]
        private ProviderVariableCharacteristic characteristic;
        // Always the ProviderComponentList built in the constructor. It is read-only when the
        // variable was not input-enabled at construction, and notifyNewState later refills it.
        [Modifiers( Modifiers.Private | Modifiers.Final )]
        private ProviderComponentList selection;

        // Order matters here. The characteristic must exist before the selection table can be
        // fetched for it. Listeners are registered on both objects so that onEvent receives their
        // STATE_CHANGED events. The member cache is filled before getComponents is called, the
        // same order notifyNewState uses, and the list returned here is discarded.
        [MethodImpl( MethodImplOptions.NoInlining )]
        [Signature( "(Lcom/sap/ip/bi/base/application/service/ISystemService;Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/selector/variableprocessor/ProviderVariableContainer;Lcom/sap/ip/bi/base/application/service/rfcproxy/IRfcStructure;Lcom/sap/ip/bi/base/application/service/rfcproxy/IRfcStructure;Lcom/sap/ip/bi/base/application/service/rfcproxy/IRfcStructure;Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/selector/selection/SelectionAccessor;ILcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IMemberAccessMode;>;)V" )]
        [LineNumberTable( new byte[] {
            2, 107, 123, 116, 109, 113, 127, 22, 145, 173, 
            108
        } )]
        internal ProviderCharacteristicMemberVariable( dramevel.ip.bi.@base.application.service.ISystemService systemService, ProviderVariableContainer container, dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure variableMetaData, dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure characteristicMetaData, dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure characteristicState, SelectionAccessor selectionAccessor, int index, dramevel.ip.bi.@base.application.@base.IModifiableListBase memberAccessModes )
        : base( systemService, container, variableMetaData ) {
            // Calls equals on the literal "2", so a null VARTYP gives false rather than an
            // exception.
            nodeVariable = String.instancehelper_equals( "2", (object) variableMetaData.getString( "VARTYP" ) );
            characteristic = new ProviderVariableCharacteristic( systemService, container, characteristicMetaData, characteristicState, ( ProviderCharacteristicMemberVariable ) this, index );
            characteristic.setMemberAccessModes( memberAccessModes );
            characteristic.registerEventListener( dramevel.ip.bi.@base.application.@base.EventTypes.STATE_CHANGED, ( IEventListener ) this );
            dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.SelectionType selectionType = dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.SelectionType.SELECTION_STATE;
            ProviderVariableCharacteristic infoObject = characteristic;
            dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable selectionTable = selectionAccessor.getSelection( characteristic );
            int readOnly;

            // isInputEnabled is evaluated only here, so the list's read-only flag keeps the value
            // it had at construction.
            if ( isInputEnabled() )
                readOnly = 0;
            else
                readOnly = 1;

            selection = new ProviderComponentList( selectionType, ( ProviderInfoObject ) infoObject, selectionTable, readOnly != 0 );
            selection.registerEventListener( dramevel.ip.bi.@base.application.@base.EventTypes.STATE_CHANGED, ( IEventListener ) this );
            selectionAccessor.fillMemberCache( characteristic );
            selection.getComponents();
        }

        // Runs the full construction first, then records the subtype; the other constructor leaves
        // subType null.
        [MethodImpl( MethodImplOptions.NoInlining )]
        [LineNumberTable( new byte[] { 159, 189, 117, 104 } )]
        [Signature( "(Lcom/sap/ip/bi/base/application/service/ISystemService;Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/selector/variableprocessor/ProviderVariableContainer;Lcom/sap/ip/bi/base/application/service/rfcproxy/IRfcStructure;Lcom/sap/ip/bi/base/application/service/rfcproxy/IRfcStructure;Lcom/sap/ip/bi/base/application/service/rfcproxy/IRfcStructure;Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/selector/selection/SelectionAccessor;ILcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IMemberAccessMode;>;Lcom/sap/ip/bi/base/application/variables/VariableSubType;)V" )]
        internal ProviderCharacteristicMemberVariable( dramevel.ip.bi.@base.application.service.ISystemService systemService, ProviderVariableContainer container, dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure variableMetaData, dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure characteristicMetaData, dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure characteristicState, SelectionAccessor selectionAccessor, int index, dramevel.ip.bi.@base.application.@base.IModifiableListBase memberAccessModes, dramevel.ip.bi.@base.application.variables.VariableSubType variableSubType )
        : this( systemService, container, variableMetaData, characteristicMetaData, characteristicState, selectionAccessor, index, memberAccessModes ) {
            subType = variableSubType;
        }

        // Exposes the base class's metaData structure within the assembly.
        internal virtual dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure getMetaData() {
            return metaData;
        }

        internal virtual void setContainsNonUniqueMembers( bool value ) {
            nonUniqueMembers = value;
        }

        public override dramevel.ip.bi.@base.application.variables.VariableSubType getVariableSubType() {
            return subType;
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        [LineNumberTable( 96 )]
        public override dramevel.ip.bi.@base.application.variables.VariableType getVariableType() {
            return dramevel.ip.bi.bics.dataaccess.@base.constants.Variable.Type.INFO_OBJECT_MEMBER;
        }

        public virtual IProviderCharacteristic getCharacteristic() {
            return characteristic;
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        [LineNumberTable( new byte[] {
            70, 102, 130, 113, 130, 107, 141, 107, 139, 130, 
            127, 6, 162, 107, 127, 6, 162
        } )]
        public override bool isCompatible( dramevel.ip.bi.@base.application.variables.IVariable variable ) {

            // The checks run in order: null or a different variable type gives false, and the type
            // check uses the given object before any unwrapping.
            if ( variable == null )
                return false;

            if ( variable.getVariableType() !=  getVariableType() )
                return false;

            // A processor variable wrapper is replaced by the variable it wraps, so the class and
            // name checks below apply to the wrapped variable.
            if ( variable is dramevel.ip.bi.@base.application.variableprocessor.IProcessorVariable )
                variable = ( ( dramevel.ip.bi.@base.application.variableprocessor.IProcessorVariable ) variable ).getVariable();

            if ( variable is IProviderCharacteristicMemberVariable ) {

                // Another implementation of the provider interface is rejected here, even if it
                // also implements the consumer interface checked below, because this return comes
                // first.
                if ( !( variable is ProviderCharacteristicMemberVariable ) )
                    return false;

                if ( String.instancehelper_equals( ( ( IProviderCharacteristicMemberVariable ) variable ).getCharacteristic().getBaseInfoObjectName(), ( object ) getCharacteristic().getBaseInfoObjectName() ) )
                    return true;
            }

            // Reached for consumer-side variables and for provider variables of this class whose
            // name did not match; for example, base names X and Y give false.
            if ( variable is dramevel.ip.bi.bics.dataaccess.consumer.selector.variableprocessor.ICharacteristicMemberVariable && String.instancehelper_equals( ( ( dramevel.ip.bi.bics.dataaccess.consumer.selector.variableprocessor.ICharacteristicMemberVariable ) variable ).getCharacteristic().getBaseInfoObjectName(), ( object ) getCharacteristic().getBaseInfoObjectName() ) )
                return true;

            return false;
        }

        public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent getSelection() {
            return selection;
        }

        public override bool hasVariableSubType() {

            if ( subType != null )
                return true;

            return false;
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        [LineNumberTable( new byte[] {
            101, 172, 149
        } )]
        public override void setValue( dramevel.ip.bi.@base.application.variables.IVariable referenceVariable ) {

            // Only validates. A compatible reference variable leaves this object unchanged, and an
            // incompatible one, including null, raises BicsProgrammErrorException.
            if ( !isCompatible( referenceVariable ) ) {
                dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException.fly();
                throw java.lang.Throwable.__unmap( ( System.Exception ) new dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException( "Invalid variable types" ) );
            }
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        [LineNumberTable( new byte[] {
            116, 177, 102, 102, 113, 118
        } )]
        protected internal override void addState( dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable simpleStates, dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable characteristicStates, dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable selections ) {
            // Each call appends exactly one row to characteristicStates and one to selections.
            characteristicStates.appendRow( characteristic.getStateRfcContainer() );
            selections.appendRow();
            // lastRow moves to the row just appended, so the two set calls below fill that row
            // with this variable's name and member list.
            selections.lastRow();
            ( ( dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure ) selections ).@set( "NAME", getName() );
            ( ( dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure ) selections ).@set( "SELECTION", selection.getRfcSelectionMemberList() );
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        [LineNumberTable( new byte[] {
            159, 96, 67, 109, 172, 108, 102, 119, 101, 139, 
            204, 140, 171, 112, 139, 102, 171
        } )]
        protected internal override void notifyNewState( dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure simpleState, dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure characteristicState, SelectionAccessor selectionAccessor, bool forVariableCancel ) {
            // Nothing happens, not even the cancel event, when characteristicState is null and the
            // accessor has no selection for this characteristic.
            int cancel = forVariableCancel ? 1 : 0;
            int hasSelection = selectionAccessor.hasSelection( characteristic ) ? 1 : 0;

            if ( characteristicState != null || hasSelection != 0 ) {
                // The members cache is dropped before the selection is replaced and the member
                // cache refilled, so getComponents reads members for the new state; the hierarchy
                // cache is reset afterwards.
                characteristic.resetMembersCache( false );

                // With a selection, the list switches to the accessor's new table; without one,
                // the old members are cleared.
                if ( hasSelection != 0 )
                    selection.setStateContainer( selectionAccessor.getSelection( characteristic ) );
                else
                    selection.clear();

                selectionAccessor.fillMemberCache( characteristic );
                selection.getComponents();
                characteristic.resetHierarchyCache();

                // A value-change event is raised here only when the rebuilt selection is empty.
                if ( selection.isEmpty() )
                    raiseEvent( dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor.VARIABLE_VALUE_CHANGE );

                // Raised after any value-change event above, so a cancel that leaves an empty
                // selection gives both events in that order.
                if ( cancel != 0 )
                    raiseEvent( dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor.VARIABLE_VALUE_CANCELED );
            }
        }

        // A fixed message, never derived from the value.
        public override string getDisplayString() {
            return "Provider variable does not support display strings";
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        [NameSig( "toString", "()Ljava.lang.String;" )]
        [LineNumberTable( 225 )]
        public override string ToString() {
            // Produces the metadata text, a blank line, then the selection's text.
            return new StringBuilder( String.valueOf( ( object ) metaData.ToString() ) ).append( "\n\n" ).append( selection.ToString() ).ToString();
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        [LineNumberTable( new byte[] {
            160, 119, 124, 108, 127, 7, 140
        } )]
        public virtual void onEvent( IEvent @event ) {

            // Events from any source other than the characteristic, such as the selection list,
            // are forwarded only while the variable is input-enabled. Events from the
            // characteristic are forwarded only when their type is MEMBER_ACCESS_MODE_CHANGED,
            // compared by reference, regardless of input enablement. Each forwarded event is
            // passed along with the new value-change event.
            if ( @event.getSourceObject() != ( object ) characteristic && isInputEnabled() )
                raiseEvent( dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor.VARIABLE_VALUE_CHANGE, @event );
            else if ( @event.getSourceObject() == ( object ) getCharacteristic() && ( object ) @event.getType() == ( object ) dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.MEMBER_ACCESS_MODE_CHANGED )
                raiseEvent( dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor.VARIABLE_VALUE_CHANGE, @event );
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        [LineNumberTable( 245 )]
        public override dramevel.ip.bi.@base.application.@base.ValueType getValueType() {
            return characteristic.getMemberValueType();
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        [LineNumberTable( new byte[] {
            160, 139, 107, 130, 112, 147
        } )]
        public override bool checkValue( bool noMessages ) {

            // Optional variables always pass; only mandatory ones are checked against their
            // selection.
            if ( !isMandatory() )
                return true;

            // The field set in the constructor is a ProviderComponentList, so the first branch
            // applies unless getSelection is overridden; any other type fails the cast in the
            // second branch.
            if ( getSelection() is ProviderComponentList )
                return ( ( ProviderComponentList ) getSelection() ).isValid();
            else
                return ( ( ProviderComponent ) getSelection() ).isValid();
        }

        public override int getProcessingPriority() {

            // Node variables (VARTYP "2") get priority 3; all others get 0.
            if ( nodeVariable )
                return 3;

            return 0;
        }

        public virtual bool containsNonUniqueMembers() {
            return nonUniqueMembers;
        }
    }
}
