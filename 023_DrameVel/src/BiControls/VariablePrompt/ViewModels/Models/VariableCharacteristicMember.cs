/*
 * Keeps the editable rows (single members or ranges) of a characteristic-member variable and
 * writes their combined selection back to the linked variable. The variable-based constructor
 * first calls Init to load _componentList from the variable's current selection, then the
 * subclass's FillComponentCollection builds the rows. When a row changes,
 * VariableInput_SetVariableValue calls CollectLocalComponents to merge every row into a fresh
 * _componentList. It then uses WriteValueToBicsVariable to choose a write strategy from MassMode
 * and the two flags set during that merge. The class also acts as a selector's context provider
 * and receiver, so _componentList is shared state that both the row edits and
 * applySelectionComponents can replace.
 */
using java.util;
using DrameVel.Cof.FrameworkExt.UI.Utilities;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using dramevel.ip.bi.bics.dataaccess;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.variableprocessor;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.messagehandling;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.shared;
using dramevel.ip.bi.pioneer.core.selector;
using dramevel.ip.bi.pioneer.core.selector.context;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.controls.main;

namespace BiControls.VariablePrompt.ViewModels.Models
{
    public abstract class VariableCharacteristicMember : Variable, ICrSelectorMemberContextProvider, ICrSelectorMemberReceiver
    {
        #region Variables
        /// <summary>
        /// Rows shown to the user; created on first read of ComponentCollection so constructors can
        /// add to it before any assignment.
        /// </summary>
        private ObservableCollectionWithRanges<VariableSingleComponent> _componentCollection;

        /// <summary>
        /// Rows that CollectLocalComponents actually merges; AppendSingleComponent and
        /// RemoveSingleComponent update it together with ComponentCollection, but the two
        /// placeholder rows added by the name-only constructor go only into ComponentCollection.
        /// </summary>
        private List<VariableSingleComponent> _allComponentCollection;

        /// <summary>
        /// Indicates whether the variable accepts values that are not valid for the characteristic.
        /// </summary>
        private bool _allowInvalidValues;

        /// <summary>
        /// Holds the entered value if the variable was accepted due to _allowInvalidValue.
        /// Used to keep invalid values from suppressing a re-submit
        /// </summary>
        private string _lastInvalidValue;

        /// <summary>
        /// Indicates whether the components should ALWAYS be collected via a WriteValueToBicsVariable_CompleteList call
        /// </summary>
        protected bool MassMode { get; set; }

        /// <summary>
        /// Determines if a mass set was already performed for KeepComponents purpose
        /// </summary>
        private bool _keepComponents { get; set; }
        /// <summary>
        /// Determines if there are components with unsupported operator that need delta update
        /// </summary>
        private bool _unsupportedOperator { get; set; }

        /// <summary>
        /// The merged selection that the write methods read. Init sets it, CollectLocalComponents
        /// rebuilds it unless MassMode is on, and applySelectionComponents replaces it.
        /// </summary>
        protected IComponentList _componentList { get; set; }
        #endregion

        #region constructor

        /// <summary>
        /// Creates a new Variable.
        /// </summary>
        /// <param name="name">name of the variable</param>
        /// <param name="mandatory">if mandatory the variable must be filled</param>
        /// <param name="visibility">if false the variable will not be shown</param>
        protected VariableCharacteristicMember(string name, bool mandatory, bool visibility)
            : base(name, mandatory, visibility)
        {
            // Seeds two empty rows, the second one flagged as the tail; with no linked variable,
            // there is no _componentList to fill from.
            ComponentCollection.Add(new VariableSingleComponent());
            ComponentCollection.Add(new VariableSingleComponent()
            {
                LastComponent = true
            });
        }

        /// <summary>
        /// Creates a new Variable with a name and a providertext.
        /// </summary>
        /// <param name="name">name of the variable</param>
        /// <param name="mandatory">if mandatory the variable must be filled</param>
        /// <param name="visibility">if false the variable will not be shown</param>
        /// <param name="providertext">providertext</param>
        protected VariableCharacteristicMember(string name, bool mandatory, bool visibility, string providertext)
            : base(name, mandatory, visibility, providertext)
        {
        }

        /// <summary>
        /// Creates a new Variable and connects it to a variable of the PioneerModel.
        /// </summary>
        /// <param name="variable">link to the variable</param>
        /// <param name="allowInvalidValues">Indicates whether the variable accepts values that are not valid for the characteristic.</param>
        protected VariableCharacteristicMember(CrVariable variable, bool allowInvalidValues)
            : base(variable)
        {
            _allowInvalidValues = allowInvalidValues;
            _keepComponents = false;
            _unsupportedOperator = false;
            Init(); //here because FillComponentCollection() needs it
            FillComponentCollection();
        }

        /// <summary>
        /// Loads _componentList from the variable's current selection; when that selection is null,
        /// _componentList keeps its previous value, which is null during construction.
        /// </summary>
        private void Init()
        {
            ICharacteristic characteristic = _variable.CharacteristicMemberVariable.getCharacteristic();
            IComponent compList = _variable.CharacteristicMemberVariable.getSelection();
            if (compList != null)
            {
                // A lone member is wrapped in a new selection list so that _componentList is
                // always a list; any other selection is cast and used as the same object, so later
                // changes to _componentList act on the variable's own selection.
                if (compList.isSingleMemberSelection())
                {
                    _componentList = characteristic.createSelectionComponentList();
                    _componentList.addMember(compList.getSingleMember());
                }
                else
                {
                    _componentList = (IComponentList)compList;
                }
            }
        }
        #endregion

        #region propertys
        public ObservableCollectionWithRanges<VariableSingleComponent> ComponentCollection
        {
            get
            {
                // The collection is created lazily, so the getter never returns null unless the
                // setter was given null.
                if (_componentCollection == null)
                {
                    _componentCollection = new ObservableCollectionWithRanges<VariableSingleComponent>();
                }
                return _componentCollection;
            }
            set
            {
                _componentCollection = value;
            }
        }

        /// <summary>
        /// list of component actions to filter them when switching between singlecomponents and ranges when already filled in
        /// </summary>
        public List<VariableSingleComponent> AllComponentCollection
        {
            get
            {
                if (_allComponentCollection == null)
                {

                    // Same lazy creation as ComponentCollection, so callers can Add or Clear
                    // without a null check.
                    _allComponentCollection = new List<VariableSingleComponent>();
                }
                return _allComponentCollection;
            }
            set
            {
                _allComponentCollection = value;
            }
        }

        #endregion

        #region methods


        /// <summary>
        /// Fills the ComponentCollection with all single members/ranges
        /// Is different for every characteristic type
        /// </summary>
        protected abstract void FillComponentCollection();


        /// <summary>
        /// Adds a single component to ComponentCollection.
        /// The component has to add itself to ComponentList, when the user enters a value.
        /// </summary>
        public virtual void AppendSingleComponent()
        {
            // Moves the LastComponent flag from the old tail to the new row so that the flag
            // follows the end of the list; on an empty collection there is no old tail to clear.
            VariableSingleComponent oldLast = ComponentCollection.LastOrDefault();
            if (oldLast != null)
            {
                oldLast.LastComponent = false;
            }
            // Passing null gives an empty row; the row adds its own value to the list once the
            // user types.
            VariableSingleComponent newLast = CreateSingleComponent(null);
            newLast.LastComponent = true;
            ComponentCollection.Add(newLast);
            AllComponentCollection.Add(newLast);
        }

        public virtual void RemoveSingleComponent(VariableSingleComponent variableSingleComponent)
        {
            // Dropping a row triggers a full merge and write with a null sender, so removing the
            // last filled row clears the variable through the empty-input branch.
            ComponentCollection.Remove(variableSingleComponent);
            AllComponentCollection.Remove(variableSingleComponent);
            VariableInput_SetVariableValue(null);
        }

        /// <summary>
        /// Unlike Update, this re-runs Init, so the rows are rebuilt from the variable's current
        /// selection instead of from whatever _componentList last held.
        /// </summary>
        public override void Reset()
        {
            ComponentCollection.Clear();
            AllComponentCollection.Clear();
            Init();
            FillComponentCollection();
            VariableInput_SetVariableValue(null);
        }

        /// <summary>
        /// Removes all variable components and then fills all components again
        /// </summary>
        public void Update()
        {
            // Skips Init, so FillComponentCollection works on the existing _componentList, which
            // may hold selector results or the last merge.
            ComponentCollection.Clear();
            AllComponentCollection.Clear();
            FillComponentCollection();
            VariableInput_SetVariableValue(null);
        }

        /// <summary>
        /// Constructs the VariableSingleComponent for the ComponentCollection.
        /// </summary>
        /// <returns></returns>
        protected virtual VariableSingleComponent CreateSingleComponent(IComponent singleMember)
        {
            // A null member passes the cast and gives an empty row; a component that is not a
            // single member makes the cast throw, which is why range-capable subclasses override
            // this method.
            return new VariableSingleComponent(this, (ISingleMember)singleMember);
        }

        /// <summary>
        /// Returns the description of the variable value
        /// </summary>
        /// <returns>variablevalue as string</returns>
        protected override String VariableValueDescription()
        {
            // The description comes from the selection rendered in the characteristic's result-set
            // presentation, and falls back to the raw input string.
            String description = null;
            var characteristicMemberVariable = _variable.BicsVariable as ICharacteristicMemberVariable;
            if (characteristicMemberVariable != null)
            {
                // When keys are configured for compounds and the selection has members that are
                // not unique, the raw input string is returned and the presentation work is
                // skipped.
                if (VariableConfiguration.Instance.DisplayCompoundAsKeys.Value && characteristicMemberVariable.containsNonUniqueMembers())
                {
                    return characteristicMemberVariable.getInputString();
                }
                var characteristic = characteristicMemberVariable.getCharacteristic();
                var rsPresentation = CrBicsTextHelper.GetResultSetPresentation(characteristic);
                Presentation presentation = null;
                if (rsPresentation != null) presentation = rsPresentation.Presentation;
                // Rebinding SELECTION to exactly the result-set presentation changes the
                // characteristic's presentation settings for every later user, not only for this
                // description.
                if (presentation != null)
                {
                    characteristic.bindPresentationType(PresentationType.SELECTION, null);
                    characteristic.getPresentationsForType(PresentationType.SELECTION).clear();
                    characteristic.getPresentationsForType(PresentationType.SELECTION).add(presentation);
                    description = characteristicMemberVariable.getSelection().getDisplayString(PresentationType.SELECTION);
                }
            }
            // Also covers variables that are not characteristic-member variables, a missing
            // presentation, and an empty rendered string.
            if (string.IsNullOrEmpty(description))
            {
                description = _variable.BicsVariable.getInputString();
            }
            return description;
        }

        /// <summary>
        /// Creates and returns a IComponentList for the underlaying Characteristic.
        /// </summary>
        /// <returns></returns>
        public IComponentList CreateComponentList()
        {
            // The cast throws for a variable of another kind, unlike the
            // CharacteristicMemberVariable property, which returns null.
            return ((ICharacteristicMemberVariable)_variable.BicsVariable).getCharacteristic().createSelectionComponentList();
        }

        /// <summary>
        /// Creates and returns a IComponentList from the given input.
        /// Forces strict validation.
        /// See <see cref="CreateComponentListFromString(string, bool)">Full overloaded method</see>
        /// </summary>
        /// <param name="iInput"></param>
        /// <returns></returns>
        public IComponentList CreateComponentListFromString(string iInput)
        {
            // Strict validation is on by default, so a parse that only succeeds with warnings is
            // still rejected.
            return CreateComponentListFromString(iInput, true);
        }


        /// <summary>
        /// Creates and returns a IComponentList from the given input.
        /// </summary>
        /// <param name="iInput">string of input (e.g. [MARA=ABCDE])</param>
        /// <param name="iForceStrictValidation"></param>
        /// <returns></returns>
        public IComponentList CreateComponentListFromString(string iInput, bool iForceStrictValidation)
        {
            bool success = false;
            // Empty input uses the variable's characteristic directly; non-empty input goes
            // through the Characteristic property, which also runs the hierarchy-node handling
            // before the list is built.
            ICharacteristic chara = string.IsNullOrEmpty(iInput) ? CharacteristicMemberVariable.getCharacteristic() : Characteristic.Characteristic;
            IComponentList compList = chara.createSelectionComponentList();
            if (!compList.supportsStringInput())
            {
                CoLogger.Write(Characteristic.GetName() + " does not support direct input!", CoLogger.Severity.Warning);
            }
            else
            {
                // Lenient parsing is requested exactly when invalid values are allowed, so with
                // _allowInvalidValues true, an unknown member can still return success here.
                success = compList.setInputString(iInput, !_allowInvalidValues);

                // Example: "X" is rejected, so _lastInvalidValue becomes "X"; a second call with
                // "X" then fails even if it now parses, while a different input that succeeds
                // clears the stored value.
                if (!string.IsNullOrEmpty(_lastInvalidValue) && _lastInvalidValue == iInput)
                {
                    // last time it was invalid (using _allowInvalidValue), so it should remain invalid
                    success = false;
                }

                if (success && iForceStrictValidation)
                {
                    CrMessenger messenger = CnSession.Instance.Messenger;
                    List<CoMessage> messages;
                    int messageIndex;
                    // Validation runs inside the messenger so that its new messages are captured.
                    // Any warning or error among them rejects the input.
                    if (!messenger.GetNewMessages(
                        delegate () {
                            return compList.validate(((ICharacteristic)compList.getInfoObject()).getSelectionStateCapabilities(), true, false);
                        },
                        out messages, out messageIndex))
                    {
                        foreach (CoMessage message in messages)
                        {
                            if (message.Severity == CoeMessageType.Warning || message.Severity == CoeMessageType.Error)
                            {
                                success = false;
                                break;
                            }
                        }
                        // On acceptance, the captured range is removed from the queue, so valid
                        // input leaves no validation messages behind.
                        if (success) messenger.DeleteMessages(messageIndex, messageIndex + messages.Count);
                    }
                }
            }

            if (success)
            {
                _lastInvalidValue = null;
                return compList;
            }

            // Every failure path stores the input, including characteristics without string input,
            // so the same text keeps failing until another input succeeds.
            _lastInvalidValue = iInput;
            return null;
        }

        /// <summary>
        /// Returns null for other variable kinds, and several members below dereference it without
        /// a check.
        /// </summary>
        public ICharacteristicMemberVariable CharacteristicMemberVariable
        {
            get
            {
                if (_variable.IsCharacteristicMemberVariable)
                {
                    return (ICharacteristicMemberVariable)_variable.BicsVariable;
                }
                return null;
            }
        }

        private void CollectLocalComponents()
        {
            try
            {
                // In MassMode the merge is skipped entirely, so _componentList and both flags keep
                // the values from Init, a selector apply or an earlier merge.
                if (MassMode) return;
                _componentList = CreateComponentList();
                // Both flags are reset on each merge and then OR-ed across rows, so a single row
                // that keeps components or uses an unsupported operator is enough to change the
                // write strategy.
                _keepComponents = false;
                _unsupportedOperator = false;
                foreach (VariableSingleComponent varComponent in AllComponentCollection)
                {
                    IComponent localComponent = varComponent.LocalComponent;

                    IComponentList compList = localComponent as IComponentList;
                    bool keepComponents = varComponent.KeepComponents;
                    _keepComponents |= keepComponents;
                    bool unsupportedOperator = false;
                    VariableSingleRange range;
                    if ((range = varComponent as VariableSingleRange) != null)
                    {
                        unsupportedOperator = range.UnsupportedOperator;
                        _unsupportedOperator |= unsupportedOperator;
                    }
                    if (compList != null)
                    {

                        // A row that keeps its components and uses an unsupported operator is
                        // added as one nested list. Other list rows are flattened into their
                        // members, and only if they have input text, so empty list rows add
                        // nothing.
                        if (keepComponents && unsupportedOperator)
                        {
                            _componentList.getComponents().add(localComponent);
                        }
                        else
                        {
                            if (compList.hasInputString())
                            {
                                _componentList.getComponents().addAll(compList.getComponents());
                            }
                        }
                    }
                    else
                    {
                        // Rows without a local component, such as untouched empty rows, are
                        // skipped.
                        if (localComponent != null)
                        {
                            _componentList.getComponents().add(localComponent);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CoLogger.Write("Error when merging local components for variable: "
                    + CrVariable.BicsVariable.getTechnicalName(), e, CoLogger.Severity.Error);
                // The error is logged and rethrown; VariableInput_SetVariableValue catches it and
                // treats the write as failed.
                throw;
            }
        }

        public override void VariableInput_SetVariableValue(Object sender)
        {
            VariableSingleComponent variableSender = sender as VariableSingleComponent;
            bool success = false;
            try
            {
                CollectLocalComponents();
                if (_componentList != null)
                {
                    // An empty merge clears the variable when the change came from no particular
                    // row (reset, update, removal) or from a row that is itself empty; a row
                    // holding text that produced no component leaves the result as failure.
                    if (_componentList.getInputString() == "")
                    {
                        if (variableSender == null)
                        {
                            success = ((ICharacteristicMemberVariable)CrVariable.BicsVariable).setInputString("");
                        }
                        else if (string.IsNullOrEmpty(variableSender.Value))
                        {
                            success = ((ICharacteristicMemberVariable)CrVariable.BicsVariable).setInputString("");
                        }
                        else
                        {
                            success = false;
                        }
                    }
                    else
                    {
                        CrMessenger messenger = CrSession.Instance.Messenger;
                        List<CoMessage> messages;
                        int messageIndex;
                        // The write runs inside the messenger so that its messages are captured
                        // and can be inspected.
                        success = messenger.GetNewMessages(
                            WriteValueToBicsVariable,
                            out messages, out messageIndex);
                        if (success)
                        {
                            foreach (CoMessage message in messages)
                            {
                                // Only this one message ID turns a successful write into failure.
                                if (message.Id == "BRAIN-599")
                                {
									//we don not delete this message here, but leave it in the output
                                    success = false;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // Messages from the start of the capture to the end of the queue are
                            // dropped. The container then rechecks the values for this data
                            // provider, and a second write outside the capture decides the result.
                            messenger.DeleteMessages(messageIndex, messenger.GetMessageQueue(true).Count);
                            CrVariable.ModelApplication.VariableContainer.CheckValues(CrVariable.DataProvider, false);
                            success = WriteValueToBicsVariable();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only logged; success stays false, so CheckValue is cleared and
                // the base handler still runs.
                CoLogger.Write(ex);
            }

            // prevent incomplete input (e.g. a single value starting with a < (or >))to be remembered as checked value (bug 63X)
            if (success)
            {
                CrVariable.CacheCheckValue();
            }
            else
            {
                CrVariable.CheckValue = false;
            }
            // The base handler runs for every outcome, including exceptions.
            base.VariableInput_SetVariableValue(sender);
        }

        private bool WriteValueToBicsVariable()
        {
            // Example: one range row with an unsupported operator and no kept components gives
            // _keepComponents false and _unsupportedOperator true, so the delta update is chosen;
            // with no such rows, the input-string path is taken.
            if (MassMode || _keepComponents)
            {
                // Mass adjust always or entered Include or Interval range in Multiselection
                return WriteValueToBicsVariable_CompleteList();
            }
            else if (!_unsupportedOperator)
            {
                return WriteValueToBicsVariable_InputString();
            }
            else
            {
                return WriteValueToBicsVariable_DeltaUpdateComponentList();
            }
        }

        private void ClearSelectionForRangeWithSameInputString()
        {
            // Only when the variable already shows the same text and its selection is a list whose
            // single entry is a range; that entry is cleared in place, so the following
            // setInputString starts from an empty selection.
            if (CrVariable.GetInputString() == _componentList.getInputString())
            {
                IComponent sel = ((ICharacteristicMemberVariable)CrVariable.BicsVariable).getSelection();
                if (sel.getType().Equals(Selection.ComponentType.CHARACTERISTIC_SELECTION))
                {
                    List comp = ((IComponentList)sel).getComponents();
                    if (comp.size() == 1 && ((IComponent)comp.get(0)).getType().Equals(Selection.ComponentType.RANGE))
                    {
                        comp.clear();
                    }
                }
            }
        }

        private bool WriteValueToBicsVariable_InputString()
        {
            ClearSelectionForRangeWithSameInputString();
            // The flattened merge is written as text, with strictness again being the negation of
            // _allowInvalidValues.
            return ((ICharacteristicMemberVariable)CrVariable.BicsVariable).setInputString(_componentList.getInputString(), !_allowInvalidValues);
        }

        private bool WriteValueToBicsVariable_CompleteList()
        {
            IComponent tbSelComp = ((ICharacteristicMemberVariable)CrVariable.BicsVariable).getSelection();
            IModifiableList tbComponents = null;
            // The target is the selection's component list. If the selection is not a list, the
            // selection state is used instead and a warning is logged.
            if (tbSelComp.getType() == Selection.ComponentType.CHARACTERISTIC_SELECTION)
            {
                tbComponents = ((IComponentList)tbSelComp).getComponents();
            }
            else
            {
                tbComponents = ((ICharacteristicMemberVariable)CrVariable.BicsVariable).getSelectionState();
                CoLogger.Write("Unsupported Operator: Variable Components should always be a list. Ask BICS why we get here.",
                    CoLogger.Severity.Warning);
            }
            // This is a reference check: if the target is the very list being written, clearing it
            // first would also empty the source, so the write is reported as done.
            if (MassMode && tbComponents == _componentList)
            {
                // Mass adjustment of SIngle member list: Avoid clearing the members
                return true;
            }
            // Replaces the whole target content, so the entries match _componentList instead of
            // being merged with the old ones.
            tbComponents.clear();
            return tbComponents.addAll(_componentList);
        }

        /// <summary>
        /// Update with delta in ToBeSelectionState for only those collected components
        /// </summary>
        /// <returns></returns>
        private bool WriteValueToBicsVariable_DeltaUpdateComponentList()
        {
            // Brings the target in line with the merged components in three passes and keeps going
            // after a failed add or remove; any single failure makes the result false.
            bool success = true;
            IComponent component = null;
            List deletedList = new ArrayList();
            IComponent tbSelComp = ((ICharacteristicMemberVariable)CrVariable.BicsVariable).getSelection();
            IModifiableList tbComponents = null;
            if (tbSelComp.getType() == Selection.ComponentType.CHARACTERISTIC_SELECTION)
            {
                tbComponents = ((IComponentList)tbSelComp).getComponents();
            }
            else
            {
                tbComponents = ((ICharacteristicMemberVariable)CrVariable.BicsVariable).getSelectionState();
                CoLogger.Write("Unsupported Operator: Variable Components should always be a list. Ask BICS why we get here.",
                    CoLogger.Severity.Warning);
            }
            IModifiableList components = _componentList.getComponents();

            // Action1: add new components
            for (int index = 0; index < components.size(); index++)
            {
                component = (IComponent)components.get(index);
                if (!tbComponents.contains(component))
                {
                    if (!tbComponents.add(component))
                    {
                        success = false;
                    }
                }
            }

            // Action2: prepare removal list (otherwise index changes while removing)
            for (int index = 0; index < tbComponents.size(); index++)
            {
                component = (IComponent)tbComponents.get(index);
                if (!components.contains(component))
                {
                    deletedList.add(component);
                }
            }

            // Action3: do removal
            for (int index = 0; index < deletedList.size(); index++)
            {
                if (!tbComponents.remove(deletedList.get(index)))
                {
                    success = false;
                }
            }

            return success;
        }

        private IComponentList SetComponents(IComponentList iComponentList)
        {
            try
            {
                // Builds a fresh flattened copy, so the selector never gets _componentList itself:
                // nested lists with input text give their members, and other entries are copied as
                // they are.
                IComponentList newComponent = CreateComponentList();
                for (int index = 0; index < iComponentList.getComponents().size(); index++)
                {
                    try
                    {
                        IComponent newMember = (IComponent)iComponentList.getComponents().get(index);
                        IComponentList newComponentList = newMember as IComponentList;
                        if (newComponentList != null)
                        {
                            if (newComponentList.getInputString() != "")
                            {
                                newComponent.getComponents().addAll(newComponentList.getComponents());
                            }
                        }
                        else
                        {
                            newComponent.getComponents().add(newMember);
                        }
                    }
                    catch (Exception e)
                    {
                        // A failing entry is logged and skipped, and the rest are still copied.
                        CoLogger.Write(e);
                    }
                }
                return newComponent;
            }
            catch (Exception e)
            {
                // A null argument fails at the loop condition and ends up here: it is logged and
                // rethrown.
                CoLogger.Write("Error when setting local components for variable: "
                    + CrVariable.BicsVariable.getTechnicalName(), e, CoLogger.Severity.Error);
                throw;
            }
        }

        public ICrCharacteristic Characteristic
        {
            get
            {
                // A new wrapper is built and the hierarchy-node handling runs on every read;
                // nothing is cached, and a variable of another kind causes a null dereference.
                ICrCharacteristic iCrCharacteristic = new CrCharacteristic();
                ICharacteristic characteristic = CharacteristicMemberVariable.getCharacteristic();
                iCrCharacteristic.BicsObject = characteristic;
                iCrCharacteristic.DataProvider = CrVariable.DataProvider;
                CrHierarchyNodeVariableHelper.PerformSpecialHandlingForHierarchyNodeVariable(
                    characteristic);
                return iCrCharacteristic;
            }
        }

        public CrSelectorCachedMembers SelectorCachedMembers
        {
            // No cached members, space restriction or context object are provided to the selector.
            get { return null; }
        }

        public ICrSelectorSelectionCapabilities SelectionCapabilities
        {
            get
            {
                // Null for variables that are not characteristic-member variables; otherwise the
                // characteristic's selection-state capabilities are wrapped.
                if (CrVariable.IsCharacteristicMemberVariable)
                {
                    ISelectionCapabilities capabilities =
                        ((ICharacteristicMemberVariable)CrVariable.BicsVariable).
                        getCharacteristic().getSelectionStateCapabilities();
                    return new CrSelectorSelectionCapabilities(capabilities);
                }
                return null;
            }
        }

        public IComponentList ComponentList
        {
            get
            {
                // Each read re-merges the rows, resetting _componentList and both flags unless
                // MassMode is on, and then returns a flattened copy.
                CollectLocalComponents();
                return SetComponents(_componentList);
            }
        }
        public ISelection SpaceRestriction
        {
            get { return null; }
        }

        public string SearchString { get; set; }

        public bool UseRangeSelector { get; set; }

        public object ContextObject
        {
            get { return null; }
        }

        public ICrSelectorMemberReceiver Receiver
        {
            // The selector returns its result to this instance, through applySelectionComponents.
            get { return this; }
        }

        public bool validateComponentsBeforeApply(IComponentList iComponents)
        {
            // Every component list is accepted, so the selector applies without any pre-check.
            return true;
        }

        public void applySelectionComponents(IComponentList iComponents, object iContextObject)
        {
            // Only stores the list and writes nothing to the variable. Outside MassMode, the next
            // CollectLocalComponents replaces it with the merged rows, so it reaches a write
            // unchanged only in MassMode.
            _componentList = iComponents;
        }
        #endregion
    }
}
