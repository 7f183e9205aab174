/*
 * Applies selection state commands to the characteristics of one selector, and builds the same
 * commands from members, ranges and component lists. processCommand matches the command type
 * without regard to case and hands work to setSelectionStates, setSelectionStateSimple or clear;
 * each branch reports PROCESSED only when some characteristic was changed. Parsing runs
 * getSelections, then createComponent, then createInterval or createRange, with resolveMember at
 * the leaves, and every choice is read through getChosen, which takes the first child. The
 * builders write each choice through wrap so the chosen option is its only child, the shape the
 * parser reads back.
 */
using System;
using System.Runtime.CompilerServices;

using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.command;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.@base.command;
using dramevel.ip.bi.@base.parameter;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.web.metadata.v070;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.command
{
    /// <summary>
    /// Processes the selection state commands (SET_SELECTION_STATE, ADD_SELECTION_STATE,
    /// SET_SELECTION_STATE_SIMPLE, CLEAR_SELECTION_STATE, CLEAR_SELECTION_STATES and
    /// CLEAR_ALL_SELECTION_STATES) against the characteristics of one selector, and builds such
    /// commands for callers.
    /// <para>
    /// A selection is read from an ordered SELECTIONS list whose SELECTION entries are choices:
    /// the first child of a SELECTION names the chosen kind. Supported kinds are
    /// SINGLE_MEMBER_SELECTION, INTERVAL_SELECTION and RANGE_SELECTION (with the operators
    /// EQUAL, GREATER_THAN, GREATER_EQUAL, LESS_THAN, LESS_EQUAL and INTERVAL). A member is given
    /// as MEMBER_NAME (looked up by key) or LITERAL_MEMBER (used as a literal key). Other kinds
    /// (SELECTION_INPUT_STRING, HIERARCHY_LEVEL_SELECTION, PATTERN_SELECTION, attribute members,
    /// member exits) are skipped.
    /// </para>
    /// <para>
    /// SET_SELECTION_STATE_BY_FILTER and SET_SELECTION_STATE_BY_BINDING are not handled here and
    /// are reported as not processed.
    /// </para>
    /// </summary>
    public class SelectionStateCommands : java.lang.Object, ISelectionStateCommandFactory, ICommandProcessor, ICommandProcessorIdentifier, ISessionBoundObject
    {
        /// <summary>
        /// The selector whose characteristics every processed command looks up and changes, and
        /// whose session anchor this object reports.
        /// </summary>
        internal ISelector selectionObject;

        public SelectionStateCommands(ISelector selectionObject)
        {
            this.selectionObject = selectionObject;
        }

        public virtual ISessionAnchor getSessionAnchor()
        {
            return this.selectionObject.getSessionAnchor();
        }

        public virtual string getName()
        {
            return null;
        }

        // ------------------------------------------------------------------ processing

        public virtual ICommandResult processCommand(ICommandParameterList command)
        {
            // A type matching none of the names below falls through to NOT_PROCESSED; SET and ADD
            // share one method and differ only in the replace flag.
            string type = command.getCommandType();
            if (String.Equals(SharedMetadataCommands.SET_SELECTION_STATE.getName(), type, StringComparison.OrdinalIgnoreCase))
            {
                return setSelectionStates(command, true);
            }
            if (String.Equals(SharedMetadataCommands.ADD_SELECTION_STATE.getName(), type, StringComparison.OrdinalIgnoreCase))
            {
                return setSelectionStates(command, false);
            }
            if (String.Equals(SharedMetadataCommands.SET_SELECTION_STATE_SIMPLE.getName(), type, StringComparison.OrdinalIgnoreCase))
            {
                return setSelectionStateSimple(command);
            }
            if (String.Equals(SharedMetadataCommands.CLEAR_SELECTION_STATE.getName(), type, StringComparison.OrdinalIgnoreCase))
            {
                // A missing or empty CHARACTERISTIC makes getCharacteristic return null; the
                // command counts as processed only when the named characteristic had at least one
                // component to remove.
                ICharacteristic characteristic = getCharacteristic(command.getValueWithDefault(SharedMetadataParameter.CHARACTERISTIC.getName(), ""));
                return result(characteristic != null && clear(characteristic));
            }
            if (String.Equals(SharedMetadataCommands.CLEAR_SELECTION_STATES.getName(), type, StringComparison.OrdinalIgnoreCase))
            {
                // Names that find no characteristic are skipped, and the result is PROCESSED when
                // at least one listed characteristic lost components. Example: listing A with two
                // components and B already empty clears A and reports PROCESSED.
                bool processed = false;
                if (command.exists(SharedMetadataParameter.CHARACTERISTIC_LIST.getName()) && command.getParameter(SharedMetadataParameter.CHARACTERISTIC_LIST.getName()).hasChildren())
                {
                    ParameterEnumeration names = command.getParameter(SharedMetadataParameter.CHARACTERISTIC_LIST.getName()).getChildList().getParameters(SharedMetadataParameter.CHARACTERISTIC.getName());
                    while (names.hasMoreElements())
                    {
                        ICharacteristic characteristic = getCharacteristic(names.nextElement().getValueWithDefault(""));
                        if (characteristic != null && clear(characteristic))
                        {
                            processed = true;
                        }
                    }
                }
                return result(processed);
            }
            if (String.Equals(SharedMetadataCommands.CLEAR_ALL_SELECTION_STATES.getName(), type, StringComparison.OrdinalIgnoreCase))
            {
                // Visits every characteristic of the selector; clear gives false for those without
                // selection state support or with an empty selection, so a selector with nothing
                // selected reports NOT_PROCESSED.
                bool processed = false;
                dramevel.ip.bi.@base.application.@base.IUnmodifiableList characteristics = this.selectionObject.getCharacteristics();
                for (int i = 0, n = characteristics.size(); i < n; i++)
                {
                    if (clear((ICharacteristic)characteristics.get(i)))
                    {
                        processed = true;
                    }
                }
                return result(processed);
            }
            return CommandFactory.createCommandResult(ICommandResult.NOT_PROCESSED);
        }

        // Each CHARACTERISTIC_SELECTIONS entry names a characteristic and its SELECTIONS. With
        // replace the new components take the place of the current selection; otherwise they are
        // appended to it.
        private ICommandResult setSelectionStates(ICommandParameterList command, bool replace)
        {
            // Turns true once any entry reaches its characteristic, even when none of that entry's
            // SELECTIONS resolve.
            bool processed = false;
            // Without a CHARACTERISTICS_SELECTIONS parameter, or with one that has no children, no
            // state is touched.
            if (!command.exists(SharedMetadataParameter.CHARACTERISTICS_SELECTIONS.getName()))
            {
                return result(false);
            }
            IParameter all = command.getParameter(SharedMetadataParameter.CHARACTERISTICS_SELECTIONS.getName());
            if (!all.hasChildren())
            {
                return result(false);
            }
            ParameterEnumeration entries = all.getChildList().getParameters(SharedMetadataParameter.CHARACTERISTIC_SELECTIONS.getName());
            while (entries.hasMoreElements())
            {
                IParameter entry = entries.nextElement();
                // Entries without children cannot carry a CHARACTERISTIC and are passed over, as
                // are names finding no characteristic or one without selection state support;
                // later entries still run.
                if (!entry.hasChildren())
                {
                    continue;
                }
                IParameterList entryList = entry.getChildList();
                ICharacteristic characteristic = getCharacteristic(entryList.getValueWithDefault(SharedMetadataParameter.CHARACTERISTIC.getName(), ""));
                if (characteristic == null || !characteristic.supportsSelectionState())
                {
                    continue;
                }
                // Unresolvable SELECTION entries are already dropped here, so this list may be
                // shorter than the request, or empty.
                IComponentList selections = getSelections(characteristic, entryList.getParameter(SharedMetadataParameter.SELECTIONS.getName()));
                IComponentList state = characteristic.getSelectionState();
                // With replace the whole parsed list takes the state's place, so an entry whose
                // selections all failed to resolve leaves the characteristic with an empty
                // selection; in append mode the same entry adds nothing.
                if (replace)
                {
                    state.replaceComponents((IComponent)selections);
                }
                else
                {
                    // The parsed list only carries the components: they are appended one by one,
                    // in order, behind those already in the state.
                    dramevel.ip.bi.@base.application.@base.IModifiableList components = selections.getComponents();
                    for (int i = 0, n = components.size(); i < n; i++)
                    {
                        state.getComponents().add(components.get(i));
                    }
                }
                processed = true;
            }
            return result(processed);
        }

        // CHARACTERISTIC plus a RANGE_SELECTION_SIGN and RANGE_SELECTION_OPERATOR at top level;
        // the resulting single range replaces the selection.
        private ICommandResult setSelectionStateSimple(ICommandParameterList command)
        {
            ICharacteristic characteristic = getCharacteristic(command.getValueWithDefault(SharedMetadataParameter.CHARACTERISTIC.getName(), ""));
            if (characteristic == null || !characteristic.supportsSelectionState())
            {
                return result(false);
            }
            // The command itself serves as the parameter list from which createRange reads the
            // sign and the operator choice.
            IComponent range = createRange(characteristic, command);
            // A missing operator choice, an unknown operator or an unresolved member makes
            // createRange return null, and the current selection is left as it is.
            if (range == null)
            {
                return result(false);
            }
            // A fresh list from the characteristic holds the single range; replacing with it drops
            // every earlier component.
            IComponentList list = characteristic.createSelectionComponentList();
            list.getComponents().add(range);
            characteristic.getSelectionState().replaceComponents((IComponent)list);
            return result(true);
        }

        /// <summary>
        /// Gives true only when something was removed, which is how the clear branches choose
        /// between PROCESSED and NOT_PROCESSED.
        /// </summary>
        private bool clear(ICharacteristic characteristic)
        {
            if (!characteristic.supportsSelectionState())
            {
                return false;
            }
            dramevel.ip.bi.@base.application.@base.IModifiableList components = characteristic.getSelectionState().getComponents();
            // An already empty selection counts as unchanged.
            if (components.size() == 0)
            {
                return false;
            }
            components.clear();
            return true;
        }

        private ICharacteristic getCharacteristic(string name)
        {
            // Null and empty names return null without asking the selector.
            if (name == null || name.Length == 0)
            {
                return null;
            }
            return this.selectionObject.getCharacteristic(name);
        }

        /// <summary>
        /// Maps the change flag onto the two result codes used by every processing branch.
        /// </summary>
        private static ICommandResult result(bool processed)
        {
            return CommandFactory.createCommandResult(processed ? ICommandResult.PROCESSED : ICommandResult.NOT_PROCESSED);
        }

        // ------------------------------------------------------------------ static parsing

        /// <summary>
        /// Builds a component list for the characteristic from an ordered list of SELECTION
        /// entries (the SELECTIONS parameter or any parameter of the same shape). Entries of an
        /// unsupported kind, or whose members cannot be resolved, are skipped. A null or empty
        /// parameter gives an empty list.
        /// </summary>
        public static IComponentList getSelections(ICharacteristic characteristic, IParameter selectionsParameter)
        {
            // The list comes from the characteristic even when there is nothing to parse, so the
            // caller receives a list rather than null.
            IComponentList list = characteristic.createSelectionComponentList();
            if (selectionsParameter == null || !selectionsParameter.hasChildren())
            {
                return list;
            }
            // Only children named SELECTION are read, other children are ignored, and request
            // order is kept minus the skipped entries.
            ParameterEnumeration entries = selectionsParameter.getChildList().getParameters(SharedMetadataParameter.SELECTION.getName());
            while (entries.hasMoreElements())
            {
                IComponent component = createComponent(characteristic, entries.nextElement());
                if (component != null)
                {
                    list.getComponents().add(component);
                }
            }
            return list;
        }

        /// <summary>
        /// Applies a SELECTION_BINDING_TYPE choice to the characteristic's selection state. Only
        /// the SELECTIONS kind (fixed selections) is supported; the other binding kinds need the
        /// surrounding application and give false. With strict set, nothing is changed when any
        /// SELECTION entry cannot be resolved. Returns true when the selection state was set.
        /// </summary>
        public static bool getSelectionFromBindingType(IParameter bindingType, ICharacteristic characteristic, bool strict)
        {
            // Any missing input, a binding without children or a characteristic without selection
            // state support leaves the state unchanged.
            if (bindingType == null || characteristic == null || !bindingType.hasChildren() || !characteristic.supportsSelectionState())
            {
                return false;
            }
            IParameter chosen = getChosen(bindingType);
            if (chosen == null || !String.Equals(SharedMetadataParameter.SELECTIONS.getName(), chosen.getName(), StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }
            // The chosen option itself is handed to getSelections, since a SELECTIONS option has
            // the same shape as the SELECTIONS parameter.
            IComponentList selections = getSelections(characteristic, chosen);
            // Strict mode counts the SELECTION children and compares that count with the parsed
            // components. Example: three entries, one naming an unknown key, parse to two
            // components; 3 differs from 2, so false is returned and the old state stays.
            if (strict && chosen.hasChildren())
            {
                int requested = 0;
                ParameterEnumeration entries = chosen.getChildList().getParameters(SharedMetadataParameter.SELECTION.getName());
                while (entries.hasMoreElements())
                {
                    entries.nextElement();
                    requested++;
                }
                if (requested != selections.getComponents().size())
                {
                    return false;
                }
            }
            // Outside strict mode the state is replaced with whatever resolved, possibly an empty
            // list.
            characteristic.getSelectionState().replaceComponents((IComponent)selections);
            return true;
        }

        // The first child of a choice parameter is the chosen option.
        private static IParameter getChosen(IParameter choice)
        {
            // A choice without children, or with an empty child list, has no chosen option.
            if (choice == null || !choice.hasChildren() || choice.getChildList().isEmpty())
            {
                return null;
            }
            ParameterEnumeration children = choice.getChildList().getParameters();
            // getParameters() enumerates children regardless of name, so the first child in list
            // order is the option; the builders put exactly one child under each choice through
            // wrap.
            return children.hasMoreElements() ? children.nextElement() : null;
        }

        private static IComponent createComponent(ICharacteristic characteristic, IParameter selection)
        {
            // Each SELECTION holds its kind as first child; a SELECTION without children yields
            // null and getSelections skips it.
            IParameter chosen = getChosen(selection);
            if (chosen == null)
            {
                return null;
            }
            string kind = chosen.getName();
            if (String.Equals(SharedMetadataParameter.SINGLE_MEMBER_SELECTION.getName(), kind, StringComparison.OrdinalIgnoreCase))
            {
                // resolveMember reads the member choice under SINGLE_MEMBER_SELECTION, whose first
                // child is MEMBER_NAME or LITERAL_MEMBER.
                IInfoObjectMember member = resolveMember(characteristic, chosen);
                if (member == null)
                {
                    return null;
                }
                ISingleMember single = (ISingleMember)characteristic.createSelectionComponent(Selection.ComponentType.SINGLE_MEMBER);
                single.set(member);
                return single;
            }
            if (String.Equals(SharedMetadataParameter.INTERVAL_SELECTION.getName(), kind, StringComparison.OrdinalIgnoreCase))
            {
                // The interval component is created before its bounds are read; when a bound
                // fails, it is discarded and null is returned.
                return createInterval(characteristic, chosen, (IInterval)characteristic.createSelectionComponent(Selection.ComponentType.INTERVAL));
            }
            if (String.Equals(SharedMetadataParameter.RANGE_SELECTION.getName(), kind, StringComparison.OrdinalIgnoreCase))
            {
                // A RANGE_SELECTION's children are read as a parameter list, the same layout
                // setSelectionStateSimple reads at the command's top level.
                return chosen.hasChildren() ? createRange(characteristic, chosen.getChildList()) : null;
            }
            // Any other kind is dropped.
            return null;
        }

        // Reads the low and high members of an INTERVAL_SELECTION into the given interval.
        private static IComponent createInterval(ICharacteristic characteristic, IParameter interval, IInterval target)
        {
            if (!interval.hasChildren())
            {
                return null;
            }
            IParameterList children = interval.getChildList();
            // Bounds are found by name, not by position, and each is itself a member choice.
            IInfoObjectMember low = resolveMember(characteristic, children.getParameter(SharedMetadataParameter.INTERVAL_SELECTION_LOW_MEMBER.getName()));
            IInfoObjectMember high = resolveMember(characteristic, children.getParameter(SharedMetadataParameter.INTERVAL_SELECTION_HIGH_MEMBER.getName()));
            // Both bounds must resolve, otherwise no component is returned.
            if (low == null || high == null)
            {
                return null;
            }
            // target is typed as IInterval, and createRange passes an IRange here, so the same
            // code fills low and high of a BETWEEN range.
            target.setLow(low);
            target.setHigh(high);
            return (IComponent)target;
        }

        // RANGE_SELECTION_SIGN (INCLUDING by default) and the RANGE_SELECTION_OPERATOR choice.
        private static IComponent createRange(ICharacteristic characteristic, IParameterList parameters)
        {
            IParameter operatorParameter = parameters.getParameter(SharedMetadataParameter.RANGE_SELECTION_OPERATOR.getName());
            // Without an operator choice there is no range, whatever sign is given.
            IParameter chosen = getChosen(operatorParameter);
            if (chosen == null)
            {
                return null;
            }
            IRange range = (IRange)characteristic.createSelectionComponent(Selection.ComponentType.RANGE);
            // Any sign other than EXCLUDING, ignoring case, gives INCLUDING: "excluding" gives
            // EXCLUDING, while "XYZ" gives INCLUDING.
            string sign = parameters.getValueWithDefault(SharedMetadataParameter.RANGE_SELECTION_SIGN.getName(), "INCLUDING");
            range.setSign(String.Equals("EXCLUDING", sign, StringComparison.OrdinalIgnoreCase) ? Selection.RangeSign.EXCLUDING : Selection.RangeSign.INCLUDING);
            string op = chosen.getName();
            // An INTERVAL_SELECTION operator sets BETWEEN and reuses createInterval on the range,
            // which fills both low and high.
            if (String.Equals(SharedMetadataParameter.INTERVAL_SELECTION.getName(), op, StringComparison.OrdinalIgnoreCase))
            {
                range.setOperator(Selection.RangeOperator.BETWEEN);
                return createInterval(characteristic, chosen, range);
            }
            // For the single-value operators the member is read from the operator parameter
            // itself, whose first child is the member choice; only low is set and high stays
            // untouched.
            Selection.RangeOperator rangeOperator;
            if (String.Equals(SharedMetadataParameter.EQUAL_SELECTION.getName(), op, StringComparison.OrdinalIgnoreCase))
            {
                rangeOperator = Selection.RangeOperator.EQUAL;
            }
            else if (String.Equals(SharedMetadataParameter.GREATER_THAN_SELECTION.getName(), op, StringComparison.OrdinalIgnoreCase))
            {
                rangeOperator = Selection.RangeOperator.GREATER_THAN;
            }
            else if (String.Equals(SharedMetadataParameter.GREATER_EQUAL_SELECTION.getName(), op, StringComparison.OrdinalIgnoreCase))
            {
                rangeOperator = Selection.RangeOperator.GREATER_EQUAL;
            }
            else if (String.Equals(SharedMetadataParameter.LESS_THAN_SELECTION.getName(), op, StringComparison.OrdinalIgnoreCase))
            {
                rangeOperator = Selection.RangeOperator.LESS_THAN;
            }
            else if (String.Equals(SharedMetadataParameter.LESS_EQUAL_SELECTION.getName(), op, StringComparison.OrdinalIgnoreCase))
            {
                rangeOperator = Selection.RangeOperator.LESS_EQUAL;
            }
            else
            {
                // Unknown operator names end here, before any member lookup.
                return null;
            }
            IInfoObjectMember member = resolveMember(characteristic, chosen);
            if (member == null)
            {
                return null;
            }
            range.setOperator(rangeOperator);
            range.setLow(member);
            return range;
        }

        // A member choice: MEMBER_NAME is looked up by key, LITERAL_MEMBER becomes a literal
        // member with that key. The parameter may also carry the name directly as its value.
        private static IInfoObjectMember resolveMember(ICharacteristic characteristic, IParameter memberParameter)
        {
            if (memberParameter == null)
            {
                return null;
            }
            IParameter chosen = getChosen(memberParameter);
            if (chosen == null)
            {
                // A parameter without children counts only when it is itself named MEMBER_NAME and
                // has a value, which is then looked up as a key.
                if (String.Equals(SharedMetadataParameter.MEMBER_NAME.getName(), memberParameter.getName(), StringComparison.OrdinalIgnoreCase) && memberParameter.hasValue())
                {
                    return characteristic.getMember(memberParameter.getValue(), Presentation.KEY);
                }
                return null;
            }
            if (String.Equals(SharedMetadataParameter.MEMBER_NAME.getName(), chosen.getName(), StringComparison.OrdinalIgnoreCase))
            {
                // An empty MEMBER_NAME gives null without a lookup.
                string key = chosen.getValueWithDefault("");
                return key.Length == 0 ? null : characteristic.getMember(key, Presentation.KEY);
            }
            if (String.Equals(SharedMetadataParameter.LITERAL_MEMBER.getName(), chosen.getName(), StringComparison.OrdinalIgnoreCase))
            {
                // LITERAL_MEMBER needs no lookup: a new literal member gets the value as its key,
                // so it is returned even when the characteristic has no member with that key.
                ILiteralMember literal = characteristic.createPresentationLiteralMember();
                literal.setValue(Presentation.KEY, chosen.getValueWithDefault(""));
                return literal;
            }
            // Any other first child gives null.
            return null;
        }

        // ------------------------------------------------------------------ command building

        public virtual ICommandParameterList setSelectionState(ICharacteristicMember member)
        {
            // A null member is accepted: the array overload skips nulls, leaving a command with no
            // entry.
            return setSelectionState(new ICharacteristicMember[] { member });
        }

        /// <summary>
        /// One SET_SELECTION_STATE command; members of the same characteristic are grouped into
        /// one CHARACTERISTIC_SELECTIONS entry, in the order given.
        /// </summary>
        public virtual ICommandParameterList setSelectionState(ICharacteristicMember[] members)
        {
            dramevel.ip.bi.@base.command.impl.Command command = new dramevel.ip.bi.@base.command.impl.Command(SharedMetadataCommands.SET_SELECTION_STATE.getName());
            IParameterList all = ParameterFactory.createParameterList();
            // LinkedHashMap keeps characteristics in first-seen order. Example: members given as
            // A1, B1, A2, where A1 and A2 belong to A and B1 to B, become entry 0 for A with keys
            // A1, A2 and entry 1 for B with key B1.
            java.util.Map byCharacteristic = new java.util.LinkedHashMap();
            for (int i = 0; i < members.Length; i++)
            {
                if (members[i] == null)
                {
                    continue;
                }
                string name = members[i].getCharacteristic().getName();
                java.util.List keys = (java.util.List)byCharacteristic.get(name);
                if (keys == null)
                {
                    keys = new java.util.ArrayList();
                    byCharacteristic.put(name, keys);
                }
                // Only the KEY presentation is written; processing looks the member up again by
                // that key.
                keys.add(members[i].getValue(Presentation.KEY));
            }
            int index = 0;
            java.util.Iterator it = byCharacteristic.keySet().iterator();
            while (it.hasNext())
            {
                string name = (string)it.next();
                java.util.List keys = (java.util.List)byCharacteristic.get(name);
                IParameterList selections = ParameterFactory.createParameterList();
                for (int i = 0; i < keys.size(); i++)
                {
                    // Each key becomes a SELECTION holding SINGLE_MEMBER_SELECTION with
                    // MEMBER_NAME, at position i within its characteristic's SELECTIONS.
                    selections.set(createSingleMemberSelection((string)keys.get(i)), i);
                }
                all.set(createCharacteristicSelections(name, selections), index++);
            }
            IParameter allParameter = ParameterFactory.createParameter(SharedMetadataParameter.CHARACTERISTICS_SELECTIONS.getName(), null);
            allParameter.setChildList(all);
            command.set(allParameter);
            return command;
        }

        public virtual ICommandParameterList clearSelectionState()
        {
            // Carries no parameters; processing clears every characteristic of the selector.
            return new dramevel.ip.bi.@base.command.impl.Command(SharedMetadataCommands.CLEAR_ALL_SELECTION_STATES.getName());
        }

        public virtual ICommandParameterList clearSelectionState(ICharacteristic characteristic)
        {
            dramevel.ip.bi.@base.command.impl.Command command = new dramevel.ip.bi.@base.command.impl.Command(SharedMetadataCommands.CLEAR_SELECTION_STATE.getName());
            command.set(SharedMetadataParameter.CHARACTERISTIC.getName(), characteristic.getName());
            return command;
        }

        public virtual ICommandParameterList clearSelectionState(java.util.Collection characteristics)
        {
            dramevel.ip.bi.@base.command.impl.Command command = new dramevel.ip.bi.@base.command.impl.Command(SharedMetadataCommands.CLEAR_SELECTION_STATES.getName());
            IParameterList names = ParameterFactory.createParameterList();
            int index = 0;
            java.util.Iterator it = characteristics.iterator();
            while (it.hasNext())
            {
                // Names are written in the collection's iteration order at positions 0, 1, 2 and
                // so on, as CHARACTERISTIC children that the CLEAR_SELECTION_STATES branch reads.
                names.set(SharedMetadataParameter.CHARACTERISTIC.getName(), ((ICharacteristic)it.next()).getName(), index++);
            }
            IParameter list = ParameterFactory.createParameter(SharedMetadataParameter.CHARACTERISTIC_LIST.getName(), null);
            list.setChildList(names);
            command.set(list);
            return command;
        }

        /// <summary>
        /// Processed through the append path of setSelectionStates, so the range is added behind
        /// the current components.
        /// </summary>
        public virtual ICommandParameterList addRange(IRange range)
        {
            return createRangeCommand(SharedMetadataCommands.ADD_SELECTION_STATE.getName(), range);
        }

        /// <summary>
        /// Processed through the replace path, so the range becomes the characteristic's only
        /// component.
        /// </summary>
        public virtual ICommandParameterList setRange(IRange range)
        {
            return createRangeCommand(SharedMetadataCommands.SET_SELECTION_STATE.getName(), range);
        }

        /// <summary>
        /// SET_SELECTION_STATE for one characteristic. Single members, intervals and ranges of the
        /// list are written; other component kinds are left out.
        /// </summary>
        public virtual ICommandParameterList createSetSelectionStateCommand(ICharacteristic characteristic, IComponentList components)
        {
            dramevel.ip.bi.@base.command.impl.Command command = new dramevel.ip.bi.@base.command.impl.Command(SharedMetadataCommands.SET_SELECTION_STATE.getName());
            IParameterList selections = ParameterFactory.createParameterList();
            int index = 0;
            dramevel.ip.bi.@base.application.@base.IModifiableList list = components.getComponents();
            for (int i = 0, n = list.size(); i < n; i++)
            {
                // The index grows only for written components, so positions stay gapless: a list
                // of single member, another kind, range is written at 0 and 1.
                IParameter selection = createSelection(list.get(i));
                if (selection != null)
                {
                    selections.set(selection, index++);
                }
            }
            IParameterList all = ParameterFactory.createParameterList();
            // Exactly one CHARACTERISTIC_SELECTIONS entry, named by the characteristic passed in
            // rather than by the members.
            all.set(createCharacteristicSelections(characteristic.getName(), selections), 0);
            IParameter allParameter = ParameterFactory.createParameter(SharedMetadataParameter.CHARACTERISTICS_SELECTIONS.getName(), null);
            allParameter.setChildList(all);
            command.set(allParameter);
            return command;
        }

        private ICommandParameterList createRangeCommand(string commandName, IRange range)
        {
            dramevel.ip.bi.@base.command.impl.Command command = new dramevel.ip.bi.@base.command.impl.Command(commandName);
            IParameterList selections = ParameterFactory.createParameterList();
            // A range whose operator createSelection cannot write leaves SELECTIONS empty.
            IParameter selection = createSelection(range);
            if (selection != null)
            {
                selections.set(selection, 0);
            }
            IInfoObjectMember low = range.getLow();
            // The name comes from the range's low member: its characteristic when it is a
            // characteristic member, else its info object; with no low member the name is empty,
            // and processing skips the entry because getCharacteristic returns null for an empty
            // name.
            string name = low is ICharacteristicMember ? ((ICharacteristicMember)low).getCharacteristic().getName() : (low != null ? low.getInfoObject().getName() : "");
            IParameterList all = ParameterFactory.createParameterList();
            all.set(createCharacteristicSelections(name, selections), 0);
            IParameter allParameter = ParameterFactory.createParameter(SharedMetadataParameter.CHARACTERISTICS_SELECTIONS.getName(), null);
            allParameter.setChildList(all);
            command.set(allParameter);
            return command;
        }

        private static IParameter createCharacteristicSelections(string characteristicName, IParameterList selections)
        {
            // Builds CHARACTERISTIC_SELECTIONS with CHARACTERISTIC and SELECTIONS children, the
            // layout setSelectionStates reads.
            IParameterList entry = ParameterFactory.createParameterList();
            entry.set(SharedMetadataParameter.CHARACTERISTIC.getName(), characteristicName);
            IParameter selectionsParameter = ParameterFactory.createParameter(SharedMetadataParameter.SELECTIONS.getName(), null);
            selectionsParameter.setChildList(selections);
            entry.set(selectionsParameter);
            IParameter result = ParameterFactory.createParameter(SharedMetadataParameter.CHARACTERISTIC_SELECTIONS.getName(), null);
            result.setChildList(entry);
            return result;
        }

        private static IParameter wrap(string name, IParameter child)
        {
            // Makes name a choice whose only child is child, so getChosen on the result returns
            // child.
            IParameterList list = ParameterFactory.createParameterList();
            list.set(child);
            IParameter parameter = ParameterFactory.createParameter(name, null);
            parameter.setChildList(list);
            return parameter;
        }

        private static IParameter createMemberChoice(string choiceName, string key)
        {
            // Produces a choice holding MEMBER_NAME with the key, the form resolveMember reads
            // through its first child.
            return wrap(choiceName, ParameterFactory.createParameter(SharedMetadataParameter.MEMBER_NAME.getName(), key));
        }

        private static IParameter createSingleMemberSelection(string key)
        {
            // Nests SELECTION, SINGLE_MEMBER_SELECTION and MEMBER_NAME, matching what
            // createComponent reads.
            return wrap(SharedMetadataParameter.SELECTION.getName(), createMemberChoice(SharedMetadataParameter.SINGLE_MEMBER_SELECTION.getName(), key));
        }

        private static string keyOf(IInfoObjectMember member)
        {
            // A missing member is written as an empty key; resolveMember turns an empty
            // MEMBER_NAME into null, so that component drops out when the command is processed.
            return member == null ? "" : member.getValue(Presentation.KEY);
        }

        // Writes one component as a SELECTION choice; null for unsupported kinds.
        private static IParameter createSelection(object component)
        {
            // IRange is tested before IInterval because an IRange can also be used as an
            // IInterval, as createRange does; testing IInterval first would write a range without
            // its sign and operator.
            if (component is IRange)
            {
                IRange range = (IRange)component;
                IParameterList rangeList = ParameterFactory.createParameterList();
                rangeList.set(SharedMetadataParameter.RANGE_SELECTION_SIGN.getName(), range.getSign() == Selection.RangeSign.EXCLUDING ? "EXCLUDING" : "INCLUDING");
                Selection.RangeOperator op = range.getOperator();
                IParameter opChoice;
                if (op == Selection.RangeOperator.BETWEEN)
                {
                    // BETWEEN is written as INTERVAL_SELECTION with low and high, the operator
                    // createRange checks first when reading.
                    opChoice = createIntervalParameter(range);
                }
                else
                {
                    string opName;
                    if (op == Selection.RangeOperator.EQUAL) opName = SharedMetadataParameter.EQUAL_SELECTION.getName();
                    else if (op == Selection.RangeOperator.GREATER_THAN) opName = SharedMetadataParameter.GREATER_THAN_SELECTION.getName();
                    else if (op == Selection.RangeOperator.GREATER_EQUAL) opName = SharedMetadataParameter.GREATER_EQUAL_SELECTION.getName();
                    else if (op == Selection.RangeOperator.LESS_THAN) opName = SharedMetadataParameter.LESS_THAN_SELECTION.getName();
                    else if (op == Selection.RangeOperator.LESS_EQUAL) opName = SharedMetadataParameter.LESS_EQUAL_SELECTION.getName();
                    else return null;
                    // Single-value operators get the low member's key as a MEMBER_NAME child, read
                    // back by createRange through resolveMember; any other operator returns null
                    // above and the range is left out.
                    opChoice = ParameterFactory.createParameter(opName, null);
                    IParameterList memberList = ParameterFactory.createParameterList();
                    memberList.set(SharedMetadataParameter.MEMBER_NAME.getName(), keyOf(range.getLow()));
                    opChoice.setChildList(memberList);
                }
                // Wraps the operator choice so the chosen operator is its only child, then nests
                // RANGE_SELECTION inside SELECTION as createComponent expects.
                rangeList.set(wrap(SharedMetadataParameter.RANGE_SELECTION_OPERATOR.getName(), opChoice));
                IParameter rangeParameter = ParameterFactory.createParameter(SharedMetadataParameter.RANGE_SELECTION.getName(), null);
                rangeParameter.setChildList(rangeList);
                return wrap(SharedMetadataParameter.SELECTION.getName(), rangeParameter);
            }
            if (component is IInterval)
            {
                return wrap(SharedMetadataParameter.SELECTION.getName(), createIntervalParameter((IInterval)component));
            }
            if (component is ISingleMember)
            {
                IInfoObjectMember member = ((ISingleMember)component).get();
                // A single member component that holds no member is left out.
                return member == null ? null : createSingleMemberSelection(keyOf(member));
            }
            return null;
        }

        private static IParameter createIntervalParameter(IInterval interval)
        {
            IParameterList bounds = ParameterFactory.createParameterList();
            // Bounds are stored as LOW_MEMBER and HIGH_MEMBER choices each holding MEMBER_NAME,
            // found again by name in createInterval.
            bounds.set(createMemberChoice(SharedMetadataParameter.INTERVAL_SELECTION_LOW_MEMBER.getName(), keyOf(interval.getLow())));
            bounds.set(createMemberChoice(SharedMetadataParameter.INTERVAL_SELECTION_HIGH_MEMBER.getName(), keyOf(interval.getHigh())));
            IParameter parameter = ParameterFactory.createParameter(SharedMetadataParameter.INTERVAL_SELECTION.getName(), null);
            parameter.setChildList(bounds);
            return parameter;
        }
    }
}
