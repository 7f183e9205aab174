/*
 * Consumer-side variable whose value is a member selection on a characteristic, built around the
 * provider variable handed to setup. setup wraps the provider characteristic and converts the
 * provider's selection into a consumer component: a single member, interval, range or component
 * list. It then listens for STATE_CHANGED on both. A second, list-shaped copy of the selection
 * (selectionState) is created lazily by getSelectionState, and onEvent keeps the two in step by
 * copying from whichever one raised the event, then raises VARIABLE_VALUE_CHANGE. A value-change
 * event clears both, so the next getSelection rebuilds the selection from the provider. String
 * input, validation, sample values, DOM state and set-value commands all act on the current
 * selection.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

using java;
using dramevel.ip.bi.bics.dataaccess.consumer;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.command;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.variableprocessor;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional.variableprocessor;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.exceptions;
using dramevel.ip.bi.@base.application.message;
using dramevel.ip.bi.@base.application.variableprocessor;
using dramevel.ip.bi.@base.parameter;
using dramevel.ip.bi.@base.service.xml;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.variableprocessor
{
    [Implements(new[] { "dramevel.ip.bi.bics.dataaccess.consumer.selector.variableprocessor.ICharacteristicMemberVariable", "dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.variableprocessor.IProcessorVariableBaseInt" })]
    public class CharacteristicMemberVariable : global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.variableprocessor.VariableBase, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.variableprocessor.ICharacteristicMemberVariable, global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.variableprocessor.IProcessorVariableBaseInt
    {
        // Wrapper around the provider characteristic, created in setup. Every component factory,
        // hierarchy lookup and state list uses it, so the other members assume setup has run.
        private global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.variableprocessor.IVariableCharacteristicBase characteristic;

        // Current consumer selection. It is null after a value-change event until getSelection
        // next rebuilds it from the provider.
        private global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent selection;

        // List-shaped view of the selection. For a CHARACTERISTIC_SELECTION it is the same object
        // as selection; otherwise it is a separate list that getSelectionState builds and onEvent
        // keeps in sync. It stays null until then.
        private global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList selectionState;

        // Re-entrancy guard for onEvent. The copies made while an event is handled raise
        // STATE_CHANGED on objects this variable listens to, and those nested events are ignored
        // while this flag is set.
        private bool eventLoop;

        [LineNumberTable(new byte[] { 37, 108, 103, 135, 107, 114, 112, 114, 112, 114, 112, 121, 99, 101, 191, 11 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent getComponentFromProvider()
        {
            // Reads the provider's current selection and picks a consumer factory by its
            // ComponentType, comparing types by reference. Every factory receives the
            // characteristic wrapper, which is why this may only run after setup has created it.
            global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.variableprocessor.IProviderCharacteristicMemberVariable iProviderCharacteristicMemberVariable = (global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.variableprocessor.IProviderCharacteristicMemberVariable)(object)this.providerProcessorVariable;
            global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent selection = iProviderCharacteristicMemberVariable.getSelection();
            global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType type = selection.getType();
            object created;
            if ((object)type == (object)global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.SINGLE_MEMBER)
                created = (object)global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.SingleMember.createSingleMember(this.characteristic, (global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSingleMember)(object)selection);
            else if ((object)type == (object)global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.INTERVAL)
                created = (object)global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.Interval.createInterval(this.characteristic, (global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderInterval)(object)selection);
            else if ((object)type == (object)global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.RANGE)
                created = (object)global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.Range.createRange(this.characteristic, (global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderRange)(object)selection);
            else if ((object)type == (object)global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.CHARACTERISTIC_SELECTION)
                created = (object)global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.ComponentList.createObject(((global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.variableprocessor.VariableBase)this).getSessionAnchor(), this.characteristic, (global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponentList)(object)selection);
            else
            {
                // Any ComponentType other than the four handled above ends here with an exception
                // that carries the type's name.
                ApplicationProgramErrorException.cvh();
                throw global::java.lang.Throwable.__unmap((global::System.Exception)new global::dramevel.ip.bi.@base.application.exceptions.ApplicationProgramErrorException(new global::java.@lang.StringBuilder().append((object)"Unsupported selection type: ").append((object)type.getName()).ToString()));
            }
            // The as/is pair passes a null factory result through as null, but raises
            // IncompatibleClassChangeError if a factory returns an object that is not an
            // IComponent.
            object castSource = created;
            global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent component = castSource as global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent;
            if (!(castSource is global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent) && castSource != null)
                throw new global::java.lang.IncompatibleClassChangeError("dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent");
            return component;
        }

        [LineNumberTable(new byte[] { 59, 107, 172 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent getSelection()
        {
            // The selection is fetched lazily: after setup or after a value-change event cleared
            // it, the next read re-fetches it from the provider, and the result is cached until
            // the next clear.
            if (this.selection == null)
                this.selection = this.getComponentFromProvider();
            return this.selection;
        }

        [LineNumberTable(new byte[] { 160, 111, 107, 103, 114, 136, 107, 113, 101, 176, 146 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void selectionToSelectionState()
        {
            // Returns early when no separate state list exists yet, so the selection is only
            // mirrored once getSelectionState or setup has created the list.
            if (this.selectionState == null)
                return;
            global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent selection = this.getSelection();
            // The characteristic creates a fresh component of the same type and copies the
            // selection into it, so the state list holds a copy rather than the selection object
            // itself.
            global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent selectionComponent = ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject)this.characteristic).createSelectionComponent(selection.getType());
            selectionComponent.copyContent(selection);
            if (this.selectionState == null)
                this.selectionState = this.characteristic.createSelectionComponentList();
            else
                this.selectionState.getComponents().clear();
            // After the clear above, the list holds exactly one component, the copy made from the
            // current selection.
            this.selectionState.getComponents().add((object)selectionComponent);
        }

        [LineNumberTable(247)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool hasInputString()
        {
            // Both input-string accessors delegate to the selection, and reading them may re-fetch
            // it from the provider.
            return this.getSelection().hasInputString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(252)]
        public override string getInputString()
        {
            return this.getSelection().getInputString();
        }

        public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic getCharacteristic()
        {
            return (global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic)this.characteristic;
        }

        public override bool supportsStringInput()
        {
            // Always true, which lets processSetValueCommand try the VARIABLE_TYPE parameters
            // whenever the base call does not handle a command.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(53)]
        public CharacteristicMemberVariable()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 19, 136, 120, 177, 140, 117, 209, 118 })]
        public override void setup(global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.variableprocessor.IVariableProcessorBaseSelector processor, global::dramevel.ip.bi.@base.application.variableprocessor.IProcessorVariableBase providerProcessorVariable)
        {
            base.setup(processor, providerProcessorVariable);
            // The characteristic has to exist before getComponentFromProvider below, because every
            // component factory receives it. It also listens for STATE_CHANGED from the
            // characteristic itself.
            this.characteristic = global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.variableprocessor.VariableCharacteristic.createVariableCharacteristic(processor, ((global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.variableprocessor.IProviderCharacteristicMemberVariable)(object)providerProcessorVariable).getCharacteristic(), this);
            this.characteristic.registerEventListener(global::dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, this);
            // The selection is fetched eagerly here, not lazily, so that this variable can
            // register as a listener on it straight away.
            this.selection = this.getComponentFromProvider();
            // For a list selection, the state list is the selection itself, so getSelectionState
            // returns it without building a copy, and onEvent skips copying the object onto
            // itself.
            if ((object)this.selection.getType() == (object)global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.CHARACTERISTIC_SELECTION)
                this.selectionState = (global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList)(object)this.selection;
            ((global::dramevel.ip.bi.@base.@event.IEventSource)(object)this.selection).registerEventListener(global::dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, this);
        }

        [LineNumberTable(new byte[]
        {
            68, 107, 167, 103, 155, 103, 98, 127, 4, 114, 98, 229, 61, 232, 70, 102,
            103, 225, 69, 171, 144, 109, 109, 99, 140, 159, 3, 163, 115, 140, 127, 17,
            131, 133, 195, 167, 109, 120, 133, 140, 108, 205, 149, 103, 103, 108, 101, 145,
            113, 146, 150, 166, 139, 135
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void onEvent(global::dramevel.ip.bi.@base.@event.IEvent @event)
        {
            // A nested event arriving while the flag is set is dropped, which stops the copies
            // below from feeding back into this handler.
            if (this.eventLoop)
                return;
            this.eventLoop = true;
            global::dramevel.ip.bi.@base.@event.IEvent rootCause = @event.getRootCause();
            // When the root cause is a canceled variable value, handling goes on only if the
            // processor still lists a variable with this name. For example, with processor
            // variables "A" and "B" and this name "C", num stays 0 and the handler returns without
            // any change.
            if (rootCause != null && rootCause.getType().isDescendant(global::dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor.VARIABLE_VALUE_CANCELED))
            {
                string name = this.getName();
                int num = 0;
                java.util.Iterator iterator = this.processor.getVariables().iterator();
                while (iterator.hasNext())
                {
                    global::dramevel.ip.bi.@base.application.variableprocessor.IProcessorVariable processorVariable = (global::dramevel.ip.bi.@base.application.variableprocessor.IProcessorVariable)(object)iterator.next();
                    if (global::java.lang.String.instancehelper_equals(name, (object)processorVariable.getName()))
                    {
                        num = 1;
                        break;
                    }
                }
                if (num == 0)
                {
                    // The guard has to be cleared on this early exit, or every later event would
                    // be ignored.
                    this.eventLoop = false;
                    return;
                }
            }
            // The member cache is cleared before the hierarchy is resolved again, so later member
            // reads reflect the change.
            this.characteristic.clearMemberCache();
            // Resolves the hierarchy again against the current metadata. It looks for a metadata
            // hierarchy with the current name and version, and only when the current hierarchy has
            // metadata at all; otherwise mdHierarchy1 stays null.
            if (this.characteristic.isHierarchyAssigned())
            {
                global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IHierarchy hierarchy = ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic)this.characteristic).getHierarchy();
                global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList mdHierarchies = this.characteristic.getMdHierarchies();
                global::dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy mdHierarchy1 = (global::dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy)null;
                if (hierarchy.getMdHierarchy() != null)
                    mdHierarchy1 = ((global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ICharacteristicBase)this.characteristic).getMdHierarchy(mdHierarchies.unmodifiableList(), hierarchy.getHierarchyName(), hierarchy.getVersion());
                // num becomes 1 when the matched metadata hierarchy has a validity span and the
                // current one has none or differs in from or to. With equal from/to dates num
                // stays 0 and the hierarchy is kept.
                int num = 0;
                if (mdHierarchy1 != null && mdHierarchy1.hasValidityTimeSpan())
                {
                    if (hierarchy.hasValidityTimeSpan())
                    {
                        if (!hierarchy.getValidFrom().Equals((object)mdHierarchy1.getValidFrom()) || !hierarchy.getValidTo().Equals((object)mdHierarchy1.getValidTo()))
                            num = 1;
                    }
                    else
                        num = 1;
                }
                // No match: with exactly one metadata hierarchy, that one is assigned; with none
                // or several, the hierarchy is cleared.
                if (mdHierarchy1 == null)
                {
                    if (mdHierarchies.size() == 1)
                        ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic)this.characteristic).setHierarchy((global::dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy)mdHierarchies.get(0));
                    else
                        ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic)this.characteristic).setHierarchy((global::dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy)null);
                }
                else if (num != 0)
                    ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic)this.characteristic).setHierarchy(mdHierarchy1);
            }
            // A processor value change drops both cached views, so the next getSelection rebuilds
            // them from the provider. The incoming event is passed along when
            // VARIABLE_VALUE_CHANGE is raised again.
            if (@event.getType().isDescendant(global::dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor.VARIABLE_VALUE_CHANGE))
            {
                this.selection = (global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent)null;
                this.selectionState = (global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList)null;
                this.raiseEvent(global::dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor.VARIABLE_VALUE_CHANGE, @event);
            }
            else
            {
                // When the state list changed, its content is pushed into the selection unless
                // both are one object. When the selection changed, the state list is rebuilt from
                // it, which does nothing if no separate list exists.
                if (@event.getSourceObject() == (object)this.selectionState)
                {
                    if ((object)this.getSelection() != (object)this.selectionState)
                        this.getSelection().copyContent((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent)this.selectionState);
                }
                else if (@event.getSourceObject() == (object)this.getSelection())
                    this.selectionToSelectionState();
                // Any other event, whether the copy happened or not, is reported as a
                // VARIABLE_VALUE_CHANGE without a cause event.
                this.raiseEvent(global::dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor.VARIABLE_VALUE_CHANGE);
            }
            this.eventLoop = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 160, 102, 107, 113, 102, 145 })]
        public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList getSelectionState()
        {
            // The first call creates an empty list and fills it with a copy of the selection. It
            // registers as a listener only after that fill, so the fill itself is not handled as
            // an edit; later edits to the list flow back through onEvent.
            if (this.selectionState == null)
            {
                this.selectionState = this.characteristic.createSelectionComponentList();
                this.selectionToSelectionState();
                ((global::dramevel.ip.bi.@base.@event.IEventSource)this.selectionState).registerEventListener(global::dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, this);
            }
            return this.selectionState;
        }

        [LineNumberTable(242)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string getDisplayString()
        {
            // The display text comes from the current selection, which may be re-fetched from the
            // provider.
            return ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelectionComponent)this.getSelection()).getDisplayString();
        }

        [LineNumberTable(new byte[] { 159, 78, 99, 124, 103, 105, 108, 113, 130 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool setInputString(string @string, bool isStrictEarlyCorrection)
        {
            int strictEarlyCorrection = isStrictEarlyCorrection ? 1 : 0;
            // Returns true without touching the selection when it has no input string, or when the
            // new string equals the current one.
            if (!this.hasInputString() || global::java.lang.String.instancehelper_equals(this.getInputString(), (object)@string))
                return true;
            global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent selection = this.getSelection();
            int accepted = !((global::dramevel.ip.bi.@base.application.@base.IInputEnabled)selection).setInputString(@string, strictEarlyCorrection != 0) ? 0 : 1;
            global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.ISelectionCapabilities selectionStateCapabilities = this.getCharacteristic().getSelectionStateCapabilities();
            // Uses a bitwise &, so validation against the characteristic's selection-state
            // capabilities runs even when the string was rejected. For example, accepted 1 and a
            // validation result of 0 give 1 & 0 = 0, which returns false.
            int valid = accepted & (!this.getSelection().validate(selectionStateCapabilities, true, strictEarlyCorrection != 0) ? 0 : 1);
            return valid != 0;
        }

        [LineNumberTable(269)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool validateInputString(string @string)
        {
            // The check is left entirely to the current selection.
            return this.getSelection().validateInputString(@string);
        }

        [LineNumberTable(new byte[] { 159, 73, 163, 118 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool readStateFromDom(global::dramevel.ip.bi.@base.service.xml.IDomReader domReader, bool defaultState)
        {
            int isDefault = defaultState ? 1 : 0;
            // A parser is obtained from the factory for this session anchor and does the actual
            // reading of this variable's state from the DOM.
            global::dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomParser stateDomParser = (global::dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomParser)global::dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomParser.FACTORY.instantiateObject(((global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.variableprocessor.VariableBase)this).getSessionAnchor());
            return stateDomParser.parseCharacteristicMemberVariable(this, domReader, isDefault != 0);
        }

        [LineNumberTable(new byte[]
        {
            160, 171, 136, 134, 107, 117, 113, 127, 11, 113, 107, 167, 127, 6, 112, 109,
            109, 111, 237, 69, 149, 114, 111, 110, 98, 154, 124, 176, 114, 240, 72
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool processSetValueCommand(global::dramevel.ip.bi.@base.parameter.IParameterList variableValueParameterList)
        {
            // The base class handles the command first. Only when it does not does this code look
            // for a VARIABLE_TYPE parameter whose value, ignoring case, names either the
            // member-variable or the selection-binding type.
            int processed = base.processSetValueCommand(variableValueParameterList) ? 1 : 0;
            if (processed == 0 && this.supportsStringInput() && variableValueParameterList.exists(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.VARIABLE_TYPE.getName()))
            {
                string v1 = variableValueParameterList.getValue(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.VARIABLE_TYPE.getName());
                if (global::java.lang.String.instancehelper_equalsIgnoreCase(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.INFO_OBJECT_MEMBER_VARIABLE.getName(), v1) || global::java.lang.String.instancehelper_equalsIgnoreCase(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.SELECTION_BINDING_TYPE.getName(), v1))
                {
                    global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic characteristic = this.getCharacteristic();
                    global::dramevel.ip.bi.@base.parameter.IParameter parameter = variableValueParameterList.getParameter(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.VARIABLE_TYPE.getName());
                    if (parameter.hasChildren())
                    {
                        global::dramevel.ip.bi.@base.parameter.IParameterList childList = parameter.getChildList();
                        // Before any value is applied, a characteristic that supports node
                        // selection and has no hierarchy gets its only metadata hierarchy; with
                        // zero or several, the hierarchy stays null.
                        if (characteristic.supportsSelectionState() && characteristic.getSelectionStateCapabilities().supportsNodeSelection() && characteristic.getHierarchy() == null)
                        {
                            global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList mdHierarchies = characteristic.getMdHierarchies();
                            if (mdHierarchies.size() == 1)
                            {
                                global::dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy mdHierarchy = (global::dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy)mdHierarchies.get(0);
                                characteristic.setHierarchy(mdHierarchy);
                            }
                        }
                        // A member-variable child is turned into a component list and copied into
                        // the selection, and the command then counts as processed whatever the
                        // list holds.
                        if (childList.exists(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.INFO_OBJECT_MEMBER_VARIABLE.getName()))
                        {
                            global::dramevel.ip.bi.@base.parameter.IParameter parameter1 = childList.getParameter(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.INFO_OBJECT_MEMBER_VARIABLE.getName());
                            global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList selections = global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.command.SelectionStateCommands.getSelections(characteristic, parameter1);
                            this.getSelection().copyContent((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent)selections);
                            processed = 1;
                        }
                        else if (childList.exists(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.SELECTION_BINDING_TYPE.getName()))
                        {
                            // Strictness is the inverse of the allow-invalid-values property: when
                            // the property is true, num3 is 0 and the binding type is applied
                            // without strict checking. The result of getSelectionFromBindingType
                            // becomes the return value.
                            int num2 = this.processor.getApplication().getProperties().getBooleanValue(dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_ALLOW_INVALID_VARIABLE_VALUES) ? 1 : 0;
                            int num3 = num2 != 0 ? 0 : 1;
                            global::dramevel.ip.bi.@base.parameter.IParameter parameter1 = childList.getParameter(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.SELECTION_BINDING_TYPE.getName());
                            processed = !global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.command.SelectionStateCommands.getSelectionFromBindingType(parameter1, characteristic, num3 != 0) ? 0 : 1;
                        }
                    }
                }
            }
            // Without a VARIABLE_TYPE parameter, without children, or without either known child
            // name, the base result is returned unchanged.
            return processed != 0;
        }

        [LineNumberTable(new byte[]
        {
            160, 220, 109, 108, 109, 127, 23, 141, 118, 103, 146
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void applySampleValueInternal()
        {
            // Asks the characteristic for members with the argument 2; when it returns none, no
            // sample value is applied.
            java.util.List iterable = ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor)this.getCharacteristic()).getMembers(2);
            if (iterable.size() <= 0)
                return;
            global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember infoObjectMember = (global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember)(object)iterable.@get(0);
            // The first member is skipped when its name is empty or its display key is "#",
            // provided a second member exists. For example, members "" and "A" give "A", while a
            // lone "" member is still used.
            if ((global::java.lang.String.instancehelper_length(infoObjectMember.getName()) == 0 || global::java.lang.String.instancehelper_equals("#", (object)infoObjectMember.getValue(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY))) && iterable.size() > 1)
                infoObjectMember = (global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember)(object)iterable.@get(1);
            // The chosen member goes through a single-member component only to obtain its input
            // string. The sample is then applied to the real selection as text, so that
            // selection's own parsing applies.
            global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.ISingleMember componentCandidate = (global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.ISingleMember)(object)((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject)this.getCharacteristic()).createSelectionComponent(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.SINGLE_MEMBER);
            componentCandidate.set((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember)infoObjectMember);
            ((global::dramevel.ip.bi.@base.application.@base.IInputEnabled)this.getSelection()).setInputString(componentCandidate.getInputString());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            160, 234, 108, 107, 141, 107, 151, 101, 127, 8,
            118, 159, 14
        })]
        public override void setValue(global::dramevel.ip.bi.@base.application.variables.IVariable referenceVariable)
        {
            // A processor wrapper is unwrapped to its underlying variable. Content is copied only
            // when that variable is another characteristic member variable; a compatible variable
            // of another kind leaves the selection unchanged.
            if (this.isCompatible(referenceVariable))
            {
                if (referenceVariable is global::dramevel.ip.bi.@base.application.variableprocessor.IProcessorVariable)
                    referenceVariable = ((global::dramevel.ip.bi.@base.application.variableprocessor.IProcessorVariable)(object)referenceVariable).getVariable();
                if (referenceVariable is global::dramevel.ip.bi.bics.dataaccess.consumer.selector.variableprocessor.ICharacteristicMemberVariable)
                    this.getSelection().copyContent(((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.variableprocessor.ICharacteristicMemberVariable)(object)referenceVariable).getSelection());
            }
            else
            {
                // An incompatible variable does not throw. It adds an "IncompatibleVariables"
                // warning naming both variables, with CartesianProduct given as the message's
                // source class.
                string name = !(referenceVariable is global::dramevel.ip.bi.@base.application.variableprocessor.IProcessorVariable) ? referenceVariable.getName() : ((global::dramevel.ip.bi.@base.application.variableprocessor.IProcessorVariable)(object)referenceVariable).getVariable().getName();
                global::dramevel.ip.bi.@base.application.message.IMessageManagerBase messageManager = (global::dramevel.ip.bi.@base.application.message.IMessageManagerBase)(object)this.getProcessor().getApplication().getMessageManager();
                ((global::dramevel.ip.bi.@base.application.message.IMessageProducer)messageManager).addMessage(global::dramevel.ip.bi.@base.application.message.Level.WARNING, global::ikvm.runtime.Util.getClassFromTypeHandle(typeof (dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.CartesianProduct).TypeHandle), "IncompatibleVariables", new object[] { name, this.getName() });
            }
        }

        [LineNumberTable(new byte[] { 160, 250, 112, 147 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool containsNonUniqueMembers()
        {
            // Returns true only when the provider variable implements the non-unique-members
            // interface and reports such members; otherwise it returns false.
            return (object)this.providerProcessorVariable is global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.variableprocessor.IProviderNonUniqueMembersSupport && ((global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.variableprocessor.IProviderNonUniqueMembersSupport)(object)this.providerProcessorVariable).containsNonUniqueMembers();
        }
    }
}
