/*
 * Applies named commands to the conditions and exceptions of one query view, and builds those same
 * commands from model objects. processCommand picks a handler by command type. The state handlers
 * switch an existing object on or off. The set handlers find an object by name, or create a new
 * one and register it, then copy the description, flags and nested lists from the parameter tree
 * into it. The public build methods write parameter trees in the layout these handlers read, and
 * the OperationParser subclasses parse the numeric comparisons in data cell conditions and
 * thresholds.
 */
using ikvm.runtime;
using java.lang;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.message;
using dramevel.ip.bi.@base.command;
using dramevel.ip.bi.@base.command.impl;
using dramevel.ip.bi.@base.parameter;
using dramevel.ip.bi.@base.service.formatter;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.command;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.condition;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.command;
using IKVM.Attributes;
using dramevel.ip.bi.web.metadata;
using dramevel.ip.bi.web.metadata.v070;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.command {
    [Implements(new[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.command.IQvConditionExceptionCommandFactory", "dramevel.ip.bi.base.command.ICommandProcessor" })]
    public partial class QvConditionExceptionCommands : Object, IQvConditionExceptionCommandFactory, ICommandProcessor, ICommandProcessorIdentifier {
        // Query view whose conditions, exceptions and characteristics every handler looks up and
        // changes; it is set once by the constructor.
        internal IQueryView queryView;
        // State codes returned by getStateCommandType. UNKNOWN_COMMAND matches no case in either
        // state handler, so a command carrying it ends NOT_PROCESSED and changes nothing.
        private const int UNKNOWN_COMMAND = 0;
        private const int TOGGLE = 1;
        private const int ACTIVATE = 2;
        private const int DEACTIVATE = 3;

        // Handles SET_CONDITION_STATE by switching a named condition on or off according to
        // OBJECT_STATE. Activation is guarded by the condition's own validity check.
        private ICommandResult setConditionState(ICommandParameterList command) {
            CommandResultType result = ICommandResult.NOT_PROCESSED;
            // A missing CONDITION parameter becomes the empty name. If no condition is stored
            // under the name, nothing changes and the result stays NOT_PROCESSED.
            string conditionName = command.getValueWithDefault(SharedMetadataParameter.CONDITION.getName(), "");
            IQvCondition condition = (IQvCondition)queryView.getConditions().get(conditionName);
            if (condition != null) {
                int stateCommandType = getStateCommandType(command);
                bool wasActive = condition.isActive();
                // ACTIVATE and TOGGLE share one branch. An inactive condition is switched on only
                // when hasValidTerms holds; otherwise a warning is queued and it stays off. For an
                // active condition, TOGGLE switches it off and ACTIVATE leaves it alone. Example:
                // TOGGLE on an active condition leaves it inactive, while ACTIVATE on the same
                // condition changes nothing but still reports PROCESSED.
                switch (stateCommandType) {
                    case TOGGLE:
                    case ACTIVATE:
                        if (!wasActive) {
                            if (condition.hasValidTerms()) {
                                condition.setActive(true);
                                // Switching a condition on also resets the result set sorting to
                                // its default. The deactivating paths leave the sorting as it is.
                                condition.setDefaultResultSetSorting();
                            } else {
                                // The warning goes through the query view's message manager, with
                                // the condition text as its one argument. The command still counts
                                // as PROCESSED even though the condition stayed inactive.
                                queryView.getMessageManagerBase().addMessage(Level.WARNING, Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.Localization).TypeHandle), "condition_invalid_disabled", new object[] { condition.getText() });
                            }
                        } else if (stateCommandType == TOGGLE) {
                            condition.setActive(false);
                        }

                        result = ICommandResult.PROCESSED;
                        break;
                    // Deactivation needs no validity check, so a known condition is always
                    // switched off here.
                    case DEACTIVATE:
                        condition.setActive(false);
                        result = ICommandResult.PROCESSED;
                        break;
                }
            }

            return CommandFactory.createCommandResult(result);
        }

        // Handles SET_EXCEPTION_STATE. Unlike conditions, exceptions are switched with no validity
        // check and no message. Each recognised state code marks the command PROCESSED, and an
        // unknown code or unknown name leaves it NOT_PROCESSED.
        private ICommandResult setExceptionState(ICommandParameterList command) {
            CommandResultType result = ICommandResult.NOT_PROCESSED;
            string exceptionName = command.getValueWithDefault(SharedMetadataParameter.EXCEPTION.getName(), "");
            IQvException exception = (IQvException)queryView.getExceptions().get(exceptionName);
            if (exception != null) {
                switch (getStateCommandType(command)) {
                    case TOGGLE:
                        // TOGGLE flips the state the exception has at processing time. Example: an
                        // inactive exception becomes active.
                        exception.setActive(!exception.isActive());
                        result = ICommandResult.PROCESSED;
                        break;
                    case ACTIVATE:
                        exception.setActive(true);
                        result = ICommandResult.PROCESSED;
                        break;
                    case DEACTIVATE:
                        exception.setActive(false);
                        result = ICommandResult.PROCESSED;
                        break;
                }
            }

            return CommandFactory.createCommandResult(result);
        }

        // Handles SET_CONDITION by updating the condition stored under CONDITION, or by creating
        // one when the name matches nothing.
        private ICommandResult setCondition(ICommandParameterList command) {
            CommandResultType result = ICommandResult.NOT_PROCESSED;
            bool isNew = false;
            string conditionName = command.getValueWithDefault(SharedMetadataParameter.CONDITION.getName(), "");
            IQvCondition condition = (IQvCondition)queryView.getConditions().get(conditionName);
            // An existing condition that is not changeable ends the command at once with
            // NOT_PROCESSED. No field is touched and nothing is registered.
            if (condition != null) {
                if (!condition.isChangeable()) {
                    return CommandFactory.createCommandResult(result);
                }
            } else {
                // A name that matches nothing, including the empty default, leads to a fresh
                // condition from the query view. isNew records that it still has to be registered.
                condition = queryView.createCondition();
                isNew = true;
            }

            // DESCRIPTION is read without a default; when it is absent the field-copy step below
            // is skipped.
            string description = command.getValue(SharedMetadataParameter.DESCRIPTION.getName());
            IParameter drillContextParameter = command.getParameter(SharedMetadataParameter.DRILL_CONTEXT.getName());
            // The drill context type is the first child of DRILL_CONTEXT and is identified by its
            // name. For the characteristics type, that same child also holds the CHARACTERISTIC
            // entries read later.
            IParameter drillContextTypeParameter = drillContextParameter.getChildList().getParameters().nextElement();
            Condition.DrillContext drillContext = null;
            if (drillContextTypeParameter != null) {
                drillContext = Condition.DrillContext.get(drillContextTypeParameter.getName());
            }

            // Fields are written only when both a description and a known drill context name are
            // present. Otherwise the condition keeps its current values and the result stays
            // NOT_PROCESSED.
            if (condition != null && description != null && drillContext != null) {
                condition.setText(description);
                condition.setDrillContext(drillContext);
                // ACTIVE is read here without an exists check, whereas setException applies ACTIVE
                // only when the parameter is present.
                condition.setActive(command.getBooleanValue(SharedMetadataParameter.ACTIVE.getName()));
                this.processDataCellConditions(condition, command.getParameter(SharedMetadataParameter.DATA_CELL_CONDITIONS.getName()));
                // Drill-context characteristics are read only for the CHARACTERISTICS context; for
                // any other context that list is not touched.
                if (drillContext.Equals(Condition.DrillContext.CHARACTERISTICS)) {
                    this.processDrillContextCharacteristics(condition, drillContextTypeParameter);
                }

                result = ICommandResult.PROCESSED;
            }

            // A newly created condition is registered with the query view after the field-copy
            // step.
            if (isNew) {
                queryView.addCondition(condition);
            }

            return CommandFactory.createCommandResult(result);
        }

        // Handles SET_EXCEPTION. An existing, changeable exception is updated in place, or a new
        // one is created and registered.
        private ICommandResult setException(ICommandParameterList command) {
            CommandResultType result = ICommandResult.NOT_PROCESSED;
            bool isNew = false;
            string exceptionName = command.getValueWithDefault(SharedMetadataParameter.EXCEPTION.getName(), "");
            IQvException exception = (IQvException)queryView.getExceptions().get(exceptionName);
            // A non-changeable exception returns NOT_PROCESSED before any parameter is read.
            if (exception != null) {
                if (!exception.isChangeable()) {
                    return CommandFactory.createCommandResult(result);
                }
            } else {
                exception = queryView.createException();
                isNew = true;
            }

            string description = command.getValue(SharedMetadataParameter.DESCRIPTION.getName());
            // The default context operator and the alert axis are looked up by name, with the
            // empty name as default. Both lookups must give a value, and a description must be
            // present, before anything is written to the exception.
            QvException.CharacteristicContextOperator contextOperator = QvException.CharacteristicContextOperator.get(command.getValueWithDefault(SharedMetadataParameter.CHARACTERISTIC_CONTEXT_OPT.getName(), ""));
            QvException.AxisToApplyAlertLevels axisToApplyAlertLevels = QvException.AxisToApplyAlertLevels.get(command.getValueWithDefault(SharedMetadataParameter.AXIS_TO_APPLY_ALERT_LEVELS.getName(), ""));
            if (exception != null && description != null && axisToApplyAlertLevels != null && contextOperator != null) {
                exception.setText(description);
                // ACTIVE, EVALUATION_AFTER_CALCULATION and APPLY_ALERT_LVL_TO_DATA_CELLS are
                // applied only when present, so an update may leave them out to keep the current
                // settings.
                if (command.exists(SharedMetadataParameter.ACTIVE.getName())) {
                    exception.setActive(command.getBooleanValue(SharedMetadataParameter.ACTIVE.getName()));
                }

                if (command.exists(SharedMetadataParameter.EVALUATION_AFTER_CALCULATION.getName())) {
                    exception.setEvaluationAfterCalculations(command.getBooleanValue(SharedMetadataParameter.EVALUATION_AFTER_CALCULATION.getName()));
                }

                exception.setAxisToApplyAlertLevels(axisToApplyAlertLevels);
                exception.setDefaultCharacteristicContextOperator(contextOperator);
                if (command.exists(SharedMetadataParameter.APPLY_ALERT_LVL_TO_DATA_CELLS.getName())) {
                    exception.setApplyAlertLevelToDataCells(command.getBooleanValue(SharedMetadataParameter.APPLY_ALERT_LVL_TO_DATA_CELLS.getName()));
                }

                // Each nested list is handled only when its parameter exists. Inside the list,
                // thresholds and characteristic contexts are replaced only if at least one entry
                // arrives.
                if (command.exists(SharedMetadataParameter.EXCEPTION_THRESHOLD_LIST.getName())) {
                    this.processThresholdListElement(exception, command.getParameter(SharedMetadataParameter.EXCEPTION_THRESHOLD_LIST.getName()));
                }

                if (command.exists(SharedMetadataParameter.CHARACTERISTIC_CONTEXT_LIST.getName())) {
                    this.processCharacteristicContextListElement(exception, command.getParameter(SharedMetadataParameter.CHARACTERISTIC_CONTEXT_LIST.getName()));
                }

                if (command.exists(SharedMetadataParameter.STRUCTURE_CONTEXT_LIST.getName())) {
                    this.processStructureContextListElement(exception, command.getParameter(SharedMetadataParameter.STRUCTURE_CONTEXT_LIST.getName()));
                }

                result = ICommandResult.PROCESSED;
            }

            // A newly created exception is registered with the query view after the field-copy
            // step.
            if (isNew) {
                queryView.addException(exception);
            }

            return CommandFactory.createCommandResult(result);
        }

        // Builds a command of the given type that names the object under the given parameter and
        // sets OBJECT_STATE to F4_ACTIVE or F4_INACTIVE. getStateCommandType maps these values
        // back to ACTIVATE and DEACTIVATE.
        private static ICommandParameterList buildSetStateCommand(IMetadataCommand metadataCommand, IMetadataParameter metadataParameter, string name, bool
            isActive) {
            Command command = new Command(metadataCommand.getName());
            command.set(metadataParameter.getName(), name);
            command.set(SharedMetadataParameter.OBJECT_STATE.getName(), !isActive
                    ? SharedMetadataParameter.OBJECT_STATE_Value.F4_INACTIVE.getName()
                    : SharedMetadataParameter.OBJECT_STATE_Value.F4_ACTIVE.getName());
            return command;
        }

        // F4_TOGGLE maps back to TOGGLE, so the receiving handler flips the object relative to its
        // state when the command is processed, not when it is built.
        private static ICommandParameterList buildToggleStateCommand(IMetadataCommand metadataCommand, IMetadataParameter metadataParameter, string name) {
            Command command = new Command(metadataCommand.getName());
            command.set(metadataParameter.getName(), name);
            command.set(SharedMetadataParameter.OBJECT_STATE.getName(), SharedMetadataParameter.OBJECT_STATE_Value.F4_TOGGLE.getName());
            return command;
        }

        // Maps the OBJECT_STATE value to one of the state codes. A missing or unrecognised value
        // gives UNKNOWN_COMMAND, which the state handlers ignore.
        private static int getStateCommandType(ICommandParameterList command) {
            SharedMetadataParameter.OBJECT_STATE_Value objectState = SharedMetadataParameter.OBJECT_STATE_Value.get(command.getValue(SharedMetadataParameter.OBJECT_STATE.getName()));
            if (objectState != null) {
                if (objectState == SharedMetadataParameter.OBJECT_STATE_Value.F4_ACTIVE) {
                    return ACTIVATE;
                }

                if (objectState == SharedMetadataParameter.OBJECT_STATE_Value.F4_INACTIVE) {
                    return DEACTIVATE;
                }

                if (objectState == SharedMetadataParameter.OBJECT_STATE_Value.F4_TOGGLE) {
                    return TOGGLE;
                }
            }

            return UNKNOWN_COMMAND;
        }

        /// <summary>
        /// Builds the operation as processComparisonOperation reads it: a parameter named after the
        /// operator, holding the value, or LOW_VALUE and HIGH_VALUE for a range operator.
        /// </summary>
        private IParameter buildComaprisonOperation(NumberOperator numberOperator, double value, double lowValue, double highValue) {
            IParameter operation = ParameterFactory.createParameter(numberOperator.getName());
            // Only one set of arguments is used. For a two-parameter operator, low 10 and high 20
            // become children LOW_VALUE=10 and HIGH_VALUE=20 and the value argument is ignored.
            // Any other operator stores value on the operator parameter itself and ignores the
            // bounds.
            if (numberOperator.getNumberOfParameters() == 2) {
                operation.setChildList(ParameterFactory.createParameterList());
                operation.getChildList().set(SharedMetadataParameter.LOW_VALUE.getName(), lowValue);
                operation.getChildList().set(SharedMetadataParameter.HIGH_VALUE.getName(), highValue);
            } else {
                operation.setValue(value);
            }
            return operation;
        }

        // Writes one data cell condition as a DATA_CELL_CONDITION element holding two children:
        // the data cell element made by Tools, and a DATA_CELL_CONDITION_OPERATION wrapper around
        // the operator element. This is the layout processDataCellConditions and the parser read
        // back.
        private IParameter buildDataCellConditionElement(IQvDataCellCondition dataCellCondition) {
            IParameter element = Tools.buildParameterElementWithChildList(SharedMetadataParameter.DATA_CELL_CONDITION, true);
            element.getChildList().set(Tools.buildDataCellElement(dataCellCondition.getDataCell()));
            IParameter operation = Tools.buildParameterElementWithChildList(SharedMetadataParameter.DATA_CELL_CONDITION_OPERATION, true);
            operation.getChildList().set(this.buildComaprisonOperation(dataCellCondition.getOperator(), dataCellCondition.getValue(), dataCellCondition.getLowValue(), dataCellCondition.getHighValue()));
            element.getChildList().set(operation);
            return element;
        }

        // Replaces the condition's data cell conditions with those in the DATA_CELL_CONDITIONS
        // parameter, parsing each operation with DataCellConditionOperationParser.
        private void processDataCellConditions(IQvCondition condition, IParameter parameter) {
            DataCellConditionOperationParser parser = new DataCellConditionOperationParser(queryView.getApplication());
            ParameterEnumeration elements = parameter.getChildList().getParameters(SharedMetadataParameter.DATA_CELL_CONDITION.getName());
            // The stored list is cleared only when at least one DATA_CELL_CONDITION entry arrives,
            // so an empty DATA_CELL_CONDITIONS element keeps the current data cell conditions.
            if (elements.hasMoreElements()) {
                condition.getDataCellConditions().clear();
            }

            while (elements.hasMoreElements()) {
                IParameter element = elements.nextElement();
                IQvDataCell dataCell = Tools.findDataCell(element.getChildList(), queryView);
                // An entry whose data cell cannot be found, or whose operation does not parse, is
                // dropped without a message. Example: three entries with one unreadable number
                // leave two data cell conditions.
                if (dataCell != null) {
                    IQvDataCellCondition dataCellCondition = condition.createDataCellCondition();
                    dataCellCondition.setDataCell(dataCell);
                    bool parsed = parser.processComparisonOperation(dataCellCondition, element, SharedMetadataParameter.DATA_CELL_CONDITION_OPERATION);
                    if (parsed) {
                        condition.getDataCellConditions().add(dataCellCondition);
                    }
                }
            }
        }

        // Adds to the condition each characteristic whose name appears as a CHARACTERISTIC value
        // under the drill context type element. Names the query view does not know are skipped.
        private void processDrillContextCharacteristics(IQvCondition condition, IParameter parameter) {
            ParameterEnumeration elements = parameter.getChildList().getParameters(SharedMetadataParameter.CHARACTERISTIC.getName());
            while (elements.hasMoreElements()) {
                IParameter element = elements.nextElement();
                IQvCharacteristic characteristic = queryView.getCharacteristic(element.getValue());
                if (characteristic != null) {
                    condition.getDrillContextCharacteristics().add(characteristic);
                }
            }
        }

        // Writes a threshold as an EXCEPTION_THRESHOLD element. The alert level is stored by name
        // and the operator under COMPARISON_OPERATION, which is the layout
        // processThresholdListElement reads.
        private IParameter buildExceptionThresholdElement(IQvThreshold threshold) {
            IParameter element = Tools.buildParameterElementWithChildList(SharedMetadataParameter.EXCEPTION_THRESHOLD, true);
            element.getChildList().set(SharedMetadataParameter.ALERT_LEVEL.getName(), threshold.getAlertLevel().getName());
            IParameter operation = Tools.buildParameterElementWithChildList(SharedMetadataParameter.COMPARISON_OPERATION, true);
            operation.getChildList().set(this.buildComaprisonOperation(threshold.getOperator(), threshold.getValue(), threshold.getLowValue(), threshold.getHighValue()));
            element.getChildList().set(operation);
            return element;
        }

        // Writes a characteristic context with the characteristic name and a
        // CHARACTERISTIC_CONTEXT_TYPE element whose single child names the operator.
        private IParameter buildCharacteristicContextElement(IQvCharacteristicContext characteristicContext) {
            IParameter element = Tools.buildParameterElementWithChildList(SharedMetadataParameter.CHARACTERISTIC_CONTEXT, true);
            element.getChildList().set(SharedMetadataParameter.CHARACTERISTIC.getName(), characteristicContext.getCharacteristic().getName());
            IParameter contextType = Tools.buildParameterElementWithChildList(SharedMetadataParameter.CHARACTERISTIC_CONTEXT_TYPE, true);
            element.getChildList().set(contextType);
            // RESULT and ANY are written as marker elements without children. LEVEL carries the
            // level number under HIERARCHY_LEVEL_SELECTION, and the reader resolves that number in
            // the characteristic's hierarchy.
            if (characteristicContext.getOperator() == QvException.CharacteristicContextOperator.RESULT) {
                contextType.getChildList().set(Tools.buildParameterElementWithChildList(SharedMetadataParameter.CHARACTERISTIC_CONTEXT_RESULT, false));
            } else if (characteristicContext.getOperator() == QvException.CharacteristicContextOperator.ANY) {
                contextType.getChildList().set(Tools.buildParameterElementWithChildList(SharedMetadataParameter.CHARACTERISTIC_CONTEXT_ANY, false));
            } else {
                IParameter operatorElement;
                if (characteristicContext.getOperator() == QvException.CharacteristicContextOperator.LEVEL) {
                    operatorElement = Tools.buildParameterElementWithChildList(SharedMetadataParameter.CHARACTERISTIC_CONTEXT_LEVEL, true);
                    contextType.getChildList().set(operatorElement);
                    operatorElement.getChildList().set(SharedMetadataParameter.HIERARCHY_LEVEL_SELECTION.getName(), characteristicContext.getLevel().getLevelNumber());
                } else if (characteristicContext.getOperator() == QvException.CharacteristicContextOperator.SINGLE_MEMBER) {
                    // The SINGLE_MEMBER element is added with an empty child list.
                    operatorElement = Tools.buildParameterElementWithChildList(SharedMetadataParameter.CHARACTERISTIC_CONTEXT_SINGLE_MEMBER, true);
                    contextType.getChildList().set(operatorElement);
                }
            }

            return element;
        }

        // Writes a structure context as a STRUCTURE_CONTEXT element with the structure name, a
        // member element and a target element.
        private IParameter buildStructureContextElement(IQvStructureContext structureContext) {
            IParameter element = Tools.buildParameterElementWithChildList(SharedMetadataParameter.STRUCTURE_CONTEXT, true);
            // The structure's name goes under CHARACTERISTIC, which is the key
            // processStructureContextListElement looks up.
            element.getChildList().set(SharedMetadataParameter.CHARACTERISTIC.getName(), structureContext.getStructure().getName());
            IParameter memberElement = Tools.buildParameterElementWithChildList(SharedMetadataParameter.STRUCTURE_CONTEXT_MEMBER, true);
            // All members is written as ALL_MEMBERS true in place of a member name, and the reader
            // checks ALL_MEMBERS before MEMBER_NAME.
            if (structureContext.isAllMembers()) {
                memberElement.getChildList().set(SharedMetadataParameter.ALL_MEMBERS.getName(), true);
            } else {
                memberElement.getChildList().set(SharedMetadataParameter.MEMBER_NAME.getName(), structureContext.getMember().getName());
            }

            element.getChildList().set(memberElement);
            IParameter targetElement = Tools.buildParameterElementWithChildList(SharedMetadataParameter.STRUCTURE_CONTEXT_TARGET, true);
            // The target element is added in both branches. With no target it holds a NONE marker,
            // which processStructureContextTargetElem turns into resetTarget.
            if (structureContext.hasTarget()) {
                if (structureContext.isTargetAllMembers()) {
                    targetElement.getChildList().set(SharedMetadataParameter.ALL_MEMBERS.getName(), true);
                } else {
                    targetElement.getChildList().set(SharedMetadataParameter.MEMBER_NAME.getName(), structureContext.getTargetMember().getName());
                }

                element.getChildList().set(targetElement);
            } else {
                targetElement.getChildList().set(Tools.buildParameterElementWithChildList(SharedMetadataParameter.NONE, false));
                element.getChildList().set(targetElement);
            }

            return element;
        }

        // Replaces the exception's thresholds with those listed under EXCEPTION_THRESHOLD. Returns
        // false only for a null parameter.
        private bool processThresholdListElement(IQvException exception, IParameter parameter) {
            if (parameter == null) {
                return false;
            }

            ThresholdOperationParser parser = new ThresholdOperationParser(queryView.getApplication());
            ParameterEnumeration elements = parameter.getChildList().getParameters(SharedMetadataParameter.EXCEPTION_THRESHOLD.getName());
            // Existing thresholds are cleared only when at least one EXCEPTION_THRESHOLD entry
            // arrives, so an empty list element keeps them.
            if (elements.hasMoreElements()) {
                exception.getThresholds().clear();
            }

            while (elements.hasMoreElements()) {
                IParameter element = elements.nextElement();
                // The threshold is created before it is validated, and it is added only when both
                // its alert level and its operation are read. Example: an entry with an unknown
                // alert level name is parsed but then discarded.
                IQvThreshold threshold = exception.createThreshold();
                QvException.AlertLevel alertLevel = QvException.AlertLevel.get(element.getChildList().getValueWithDefault(SharedMetadataParameter.ALERT_LEVEL.getName(), ""));
                bool parsed = parser.processComparisonOperation(threshold, element, SharedMetadataParameter.COMPARISON_OPERATION);
                if (parsed && alertLevel != null) {
                    threshold.setAlertLevel(alertLevel);
                    exception.getThresholds().add(threshold);
                }
            }

            return true;
        }

        // Replaces the exception's characteristic contexts with those under
        // CHARACTERISTIC_CONTEXT. Each entry names a characteristic and one context operator.
        private bool processCharacteristicContextListElement(IQvException exception, IParameter parameter) {
            if (parameter == null) {
                return false;
            }

            ParameterEnumeration elements = parameter.getChildList().getParameters(SharedMetadataParameter.CHARACTERISTIC_CONTEXT.getName());
            if (elements.hasMoreElements()) {
                // Clearing happens before any entry is checked, so a first entry that fails leaves
                // the exception with no characteristic contexts.
                exception.getCharacteristicContext().clear();
            }

            while (elements.hasMoreElements()) {
                IParameter element = elements.nextElement();
                string characteristicName = element.getChildList().getValueWithDefault(SharedMetadataParameter.CHARACTERISTIC.getName(), "");
                IQvCharacteristic characteristic = queryView.getCharacteristic(characteristicName);
                // Processing stops with false at the first entry with an unknown characteristic, a
                // missing or empty context type, or an unknown operator. Contexts added from
                // earlier entries stay, and later entries are not read.
                if (characteristic == null || !(characteristic is IQvCharacteristic)) {
                    return false;
                }

                IParameter contextType = element.getChildList().getParameter(SharedMetadataParameter.CHARACTERISTIC_CONTEXT_TYPE.getName());
                if (contextType == null || contextType.getChildList() == null || contextType.getChildList().isEmpty()) {
                    return false;
                }

                // Only the first child of CHARACTERISTIC_CONTEXT_TYPE is used, and its name
                // selects the operator.
                IParameter operatorElement = contextType.getChildList().getParameters().nextElement();
                QvException.CharacteristicContextOperator contextOperator = QvException.CharacteristicContextOperator.get(operatorElement.getName());
                if (contextOperator == null) {
                    return false;
                }

                IQvCharacteristicContext characteristicContext = exception.createCharacteristicContext((IQvCharacteristic)characteristic);
                bool valid;
                if (contextOperator == QvException.CharacteristicContextOperator.RESULT) {
                    characteristicContext.setOperator(contextOperator);
                    valid = true;
                } else if (contextOperator == QvException.CharacteristicContextOperator.ANY) {
                    characteristicContext.setOperator(contextOperator);
                    valid = true;
                } else if (contextOperator == QvException.CharacteristicContextOperator.LEVEL) {
                    // LEVEL reads an int from HIERARCHY_LEVEL_SELECTION and resolves it in the
                    // characteristic's hierarchy. A number the hierarchy does not have ends
                    // processing with false.
                    int levelNumber = operatorElement.getChildList().getIntValue(SharedMetadataParameter.HIERARCHY_LEVEL_SELECTION.getName());
                    ILevel
                        level = ((ICharacteristic)characteristic).getHierarchy().getLevel(levelNumber);
                    if (level == null) {
                        return false;
                    }

                    characteristicContext.setOperator(contextOperator);
                    characteristicContext.setLevel(level);
                    valid = true;
                } else if (contextOperator == QvException.CharacteristicContextOperator.SINGLE_MEMBER) {
                    // SINGLE_MEMBER takes its member selection from the SELECTIONS child, which
                    // SelectionStateCommands.getSelections converts for this characteristic.
                    IParameter
                        selectionsElement = operatorElement.getChildList().getParameter(SharedMetadataParameter.SELECTIONS.getName());
                    IComponentList selection = SelectionStateCommands.getSelections(characteristic, selectionsElement);
                    characteristicContext.setOperator(contextOperator);
                    characteristicContext.setSelection(selection);
                    valid = true;
                } else {
                    valid = false;
                }

                if (valid) {
                    exception.getCharacteristicContext().add(characteristicContext);
                }
            }

            return true;
        }

        // Applies each STRUCTURE_CONTEXT entry to the context the exception returns for the named
        // structure. No list is cleared here, so structures not listed keep their contexts.
        private bool processStructureContextListElement(IQvException exception, IParameter parameter) {
            if (parameter == null) {
                return false;
            }

            ParameterEnumeration elements = parameter.getChildList().getParameters(SharedMetadataParameter.STRUCTURE_CONTEXT.getName());
            while (elements.hasMoreElements()) {
                IParameter element = elements.nextElement();
                string characteristicName = element.getChildList().getValue(SharedMetadataParameter.CHARACTERISTIC.getName());
                IQvCharacteristic characteristic = queryView.getCharacteristic(characteristicName);
                // The named characteristic must exist and be a structure. Otherwise processing
                // stops with false, leaving earlier entries applied and later ones unread.
                if (characteristic == null || !(characteristic is IQvStructure)) {
                    return false;
                }

                IQvStructureContext structureContext = exception.getStructureContext((IQvStructure)characteristic);
                // A member element that is missing or cannot be resolved also stops processing,
                // and the target of that entry is then not read.
                if (!this.processStructureContextMemberElem(element, (IQvStructure)characteristic, structureContext)) {
                    return false;
                }

                this.processStructureContextTargetElem(element, (IQvStructure)characteristic, structureContext);
            }

            return true;
        }

        // Sets the context's member from STRUCTURE_CONTEXT_MEMBER. Returns false when the element
        // is absent or names a member the structure lacks.
        private bool processStructureContextMemberElem(IParameter element, IQvStructure structure, IQvStructureContext structureContext) {
            IParameter memberElement = element.getChildList().getParameter(SharedMetadataParameter.STRUCTURE_CONTEXT_MEMBER.getName());
            if (memberElement == null) {
                return false;
            }

            // ALL_MEMBERS true takes precedence, and any MEMBER_NAME alongside it is ignored.
            if (memberElement.getChildList().getBooleanValueWithDefault(SharedMetadataParameter.ALL_MEMBERS.getName(), false)) {
                structureContext.setAllMembers();
                return true;
            }

            string memberName = memberElement.getChildList().getValueWithDefault(SharedMetadataParameter.MEMBER_NAME.getName(), "");
            IQvStructureMember member = structure.getMember(memberName);
            if (member == null) {
                return false;
            }

            structureContext.setMember(member);
            return true;
        }

        private bool processStructureContextTargetElem(IParameter element, IQvStructure structure, IQvStructureContext structureContext) {
            // A missing STRUCTURE_CONTEXT_TARGET returns false and leaves the context's current
            // target unchanged.
            if (!element.getChildList().exists(SharedMetadataParameter.STRUCTURE_CONTEXT_TARGET.getName())) {
                return false;
            }

            IParameter targetElement = element.getChildList().getParameter(SharedMetadataParameter.STRUCTURE_CONTEXT_TARGET.getName());
            // NONE is checked before ALL_MEMBERS, so a target element carrying both resets the
            // target.
            if (targetElement.getChildList().exists(SharedMetadataParameter.NONE.getName())) {
                structureContext.resetTarget();
                return true;
            }

            if (targetElement.getChildList().getBooleanValueWithDefault(SharedMetadataParameter.ALL_MEMBERS.getName(), false)) {
                structureContext.setTargetAllMembers();
                return true;
            }

            // An unknown or missing target member name returns false without changing the target.
            string memberName = targetElement.getChildList().getValueWithDefault(SharedMetadataParameter.MEMBER_NAME.getName(), "");
            IQvStructureMember member = structure.getMember(memberName);
            if (member == null) {
                return false;
            }

            structureContext.setTargetMember(member);
            return true;
        }

        // Binds the command set to one query view; every handler reads and modifies that view.
        internal QvConditionExceptionCommands(IQueryView queryView) {
            this.queryView = queryView;
        }

        // Command types are matched against the four names without regard to case. Any other type
        // yields a NOT_PROCESSED result rather than null.
        public virtual ICommandResult processCommand(ICommandParameterList command) {
            ICommandResult result = null;
            string commandType = command.getCommandType();
            if (String.instancehelper_equalsIgnoreCase(SharedMetadataCommands.SET_CONDITION_STATE.getName(), commandType)) {
                result = this.setConditionState(command);
            } else if (String.instancehelper_equalsIgnoreCase(SharedMetadataCommands.SET_EXCEPTION_STATE.getName(), commandType)) {
                result = this.setExceptionState(command);
            } else if (String.instancehelper_equalsIgnoreCase(SharedMetadataCommands.SET_CONDITION.getName(), commandType)) {
                result = this.setCondition(command);
            } else if (String.instancehelper_equalsIgnoreCase(SharedMetadataCommands.SET_EXCEPTION.getName(), commandType)) {
                result = this.setException(command);
            }

            if (result != null) {
                return result;
            }

            return CommandFactory.createCommandResult(ICommandResult.NOT_PROCESSED);
        }

        // The factory methods below only build commands. The query view is changed only when such
        // a command goes through processCommand.
        public virtual ICommandParameterList setConditionState(IQvCondition condition, bool isActive) {
            return buildSetStateCommand(SharedMetadataCommands.SET_CONDITION_STATE, SharedMetadataParameter.CONDITION,
                condition.getName(), isActive);
        }

        // The toggle command names the condition and carries F4_TOGGLE, so setConditionState
        // decides the new state from the condition's state at that time.
        public virtual ICommandParameterList toggleConditionState(IQvCondition condition) {
            return buildToggleStateCommand(SharedMetadataCommands.SET_CONDITION_STATE, SharedMetadataParameter.CONDITION, condition.getName());
        }

        public virtual ICommandParameterList setExceptionState(IQvException exception, bool isActive) {
            return buildSetStateCommand(SharedMetadataCommands.SET_EXCEPTION_STATE, SharedMetadataParameter.EXCEPTION,
                exception.getName(), isActive);
        }

        // The exception counterpart of toggleConditionState, handled by setExceptionState.
        public virtual ICommandParameterList toggleExceptionState(IQvException exception) {
            return buildToggleStateCommand(SharedMetadataCommands.SET_EXCEPTION_STATE, SharedMetadataParameter.EXCEPTION, exception.getName());
        }

        // Builds a SET_CONDITION command with description, ACTIVE, drill context and data cell
        // conditions. No CONDITION parameter is written, so setCondition looks up the empty name
        // and creates a new condition when nothing is stored under it.
        public virtual ICommandParameterList setCondition(string description, bool isAcvtive, Condition.DrillContext
            drillContext, IQvDataCellCondition[] dataCellConditions, IQvCharacteristic[] characteristics) {
            Command
                command = new Command(SharedMetadataCommands.SET_CONDITION.getName());
            command.set(SharedMetadataParameter.DESCRIPTION.getName(), description);
            command.set(SharedMetadataParameter.ACTIVE.getName(), isAcvtive);
            IParameter
                drillContextElement = Tools.buildParameterElementWithChildList(SharedMetadataParameter.DRILL_CONTEXT, true);
            command.set(drillContextElement);
            // Exactly one child names the drill context. A context matching none of the five cases
            // leaves DRILL_CONTEXT empty, and processing then finds no drill context and skips the
            // field copy.
            if (drillContext.Equals(Condition.DrillContext.EACH_INDEPENDENT)) {
                drillContextElement.getChildList().set(ParameterFactory.createParameter(SharedMetadataParameter.DRILL_CONTEXT_INDEPENDENT.getName()));
            } else if (drillContext.Equals(Condition.DrillContext.DETAILS_ON_COLUMNS)) {
                drillContextElement.getChildList().set(ParameterFactory.createParameter(SharedMetadataParameter.DRILL_CONTEXT_DETAILS_ON_COLUMNS.getName()));
            } else if (drillContext.Equals(Condition.DrillContext.DETAILS_ON_ROWS)) {
                drillContextElement.getChildList().set(ParameterFactory.createParameter(SharedMetadataParameter.DRILL_CONTEXT_DETAILS_ON_ROWS.getName()));
            } else if (drillContext.Equals(Condition.DrillContext.ALL_COMBINED)) {
                drillContextElement.getChildList().set(ParameterFactory.createParameter(SharedMetadataParameter.DRILL_CONTEXT_ALL_COMBINED.getName()));
            } else if (drillContext.Equals(Condition.DrillContext.CHARACTERISTICS)) {
                IParameter
                    characteristicsElement = Tools.buildParameterElementWithChildList(SharedMetadataParameter.DRILL_CONTEXT_CHARACTERISTICS, true);
                drillContextElement.getChildList().set(characteristicsElement);
                // Characteristic names are written at positions 0 to n-1 under CHARACTERISTIC. A
                // null array leaves the CHARACTERISTICS element empty.
                if (characteristics != null) {
                    int index = 0;
                    while (index < characteristics.Length) {
                        characteristicsElement.getChildList().set(SharedMetadataParameter.CHARACTERISTIC.getName(), characteristics[index].getName(), index);
                        index += 1;
                    }
                }
            }

            IParameter dataCellConditionsElement = Tools.buildParameterElementWithChildList(SharedMetadataParameter.DATA_CELL_CONDITIONS, true);
            command.set(dataCellConditionsElement);
            int position = 0;
            // dataCellConditions must not be null. An empty array gives an empty
            // DATA_CELL_CONDITIONS element.
            while (position < dataCellConditions.Length) {
                dataCellConditionsElement.getChildList().set(this.buildDataCellConditionElement(dataCellConditions[position]), position);
                position += 1;
            }

            return command;
        }

        // Builds a SET_EXCEPTION command. All three flags are written, so processing overwrites
        // each of them, and the three list elements are added even when their arrays are null or
        // empty.
        public virtual ICommandParameterList setException(string description, bool isAcvtive, bool evaluationAfterCalculation,
            QvException.AxisToApplyAlertLevels axisToApplyAlertLevels, IQvThreshold[] thresholds,
            IQvCharacteristicContext[] characteristicContexts, QvException.CharacteristicContextOperator
                defaultCharacteristicContextOperator, IQvStructureContext[] structureContexts, bool applyAlertLevelsToDataCells) {
            Command
                command = new Command(SharedMetadataCommands.SET_EXCEPTION.getName());
            command.set(SharedMetadataParameter.DESCRIPTION.getName(), description);
            command.set(SharedMetadataParameter.ACTIVE.getName(), isAcvtive);
            command.set(SharedMetadataParameter.EVALUATION_AFTER_CALCULATION.getName(), evaluationAfterCalculation);
            command.set(SharedMetadataParameter.AXIS_TO_APPLY_ALERT_LEVELS.getName(), axisToApplyAlertLevels.getName());
            command.set(SharedMetadataParameter.CHARACTERISTIC_CONTEXT_OPT.getName(), defaultCharacteristicContextOperator.getName());
            command.set(SharedMetadataParameter.APPLY_ALERT_LVL_TO_DATA_CELLS.getName(), applyAlertLevelsToDataCells);
            IParameter
                thresholdList = Tools.buildParameterElementWithChildList(SharedMetadataParameter.EXCEPTION_THRESHOLD_LIST, true);
            command.set(thresholdList);
            int thresholdIndex;
            // A null or empty threshold array yields an empty list element, which
            // processThresholdListElement treats as leaving the current thresholds in place.
            if (thresholds != null) {
                for (thresholdIndex = 0; thresholdIndex < thresholds.Length; thresholdIndex++) {
                    thresholdList.getChildList().set(this.buildExceptionThresholdElement(thresholds[thresholdIndex]), thresholdIndex);
                }
            }

            IParameter characteristicContextList = Tools.buildParameterElementWithChildList(SharedMetadataParameter.CHARACTERISTIC_CONTEXT_LIST, true);
            command.set(characteristicContextList);
            int contextIndex;
            if (characteristicContexts != null) {
                for (contextIndex = 0; contextIndex < characteristicContexts.Length; contextIndex++) {
                    characteristicContextList.getChildList().set(this.buildCharacteristicContextElement(characteristicContexts[contextIndex]), contextIndex);
                }
            }

            // Structure contexts are written at positions 0 to n-1. The handler matches them to
            // structures by name, not by position.
            IParameter structureContextList = Tools.buildParameterElementWithChildList(SharedMetadataParameter.STRUCTURE_CONTEXT_LIST, true);
            command.set(structureContextList);
            if (structureContexts != null) {
                for (int structureIndex = 0; structureIndex < structureContexts.Length; structureIndex++) {
                    structureContextList.getChildList().set(this.buildStructureContextElement(structureContexts[structureIndex]), structureIndex);
                }
            }

            return command;
        }

        public virtual string getName() {
            return null;
        }

        [SourceFile("QvConditionExceptionCommands.java")]
        [InnerClass(null, Modifiers.Abstract | Modifiers.Static)]
        internal abstract partial class OperationParser : Object {
            [Modifiers(Modifiers.Private | Modifiers.Final)]
            private INumberFormatter numberFormat;

            /// <summary>
            /// Subclasses write the parsed operator and bounds into the target they are given. The
            /// cast in each override fixes which target type that parser accepts.
            /// </summary>
            abstract internal void setInterval(object target, NumberOperator numberOperator, double lowValue, double highValue);

            abstract internal void setValue(object target, NumberOperator numberOperator, double value);

            /// <summary>
            /// The number formatter is taken once, at construction, from the application passed in.
            /// </summary>
            internal OperationParser(IApplication application) {
                this.numberFormat = application.getNumberFormatter();
            }

            /// <summary>
            /// Reads the operation the element holds under the given parameter: one child named
            /// after the operator, with a value, or with LOW_VALUE and HIGH_VALUE for a range.
            /// Returns false when no known operator or no readable number is found.
            /// </summary>
            internal virtual bool processComparisonOperation(object target, IParameter element, IMetadataParameter operationParameter) {
                // A missing operation parameter, or one without children, means there is no
                // operator to read.
                if (!element.hasChildren() || !element.getChildList().exists(operationParameter.getName())) {
                    return false;
                }
                IParameter operation = element.getChildList().getParameter(operationParameter.getName());
                if (!operation.hasChildren()) {
                    return false;
                }
                ParameterEnumeration choices = operation.getChildList().getParameters();
                // Children whose names are not operators are skipped, and the first known operator
                // decides the result, so later children are not examined. Example: children named
                // foo and then a one-value operator holding 5 give that operator with value 5.
                while (choices.hasMoreElements()) {
                    IParameter choice = choices.nextElement();
                    NumberOperator numberOperator = NumberOperator.get(choice.getName());
                    if (numberOperator == null) {
                        continue;
                    }
                    try {
                        if (numberOperator.getNumberOfParameters() == 2) {
                            // A range operator without children fails at once rather than moving
                            // on to the next child.
                            if (!choice.hasChildren()) {
                                return false;
                            }
                            IParameterList bounds = choice.getChildList();
                            this.setInterval(target, numberOperator, this.toDouble(bounds.getParameter(SharedMetadataParameter.LOW_VALUE.getName())), this.toDouble(bounds.getParameter(SharedMetadataParameter.HIGH_VALUE.getName())));
                        } else {
                            this.setValue(target, numberOperator, this.toDouble(choice));
                        }
                    } catch (ParseException) {
                        return false;
                    }
                    return true;
                }
                return false;
            }

            /// <summary>
            /// A value already stored as a double is used as is, and text is parsed with the
            /// application's number formatter. A null parameter, such as an absent HIGH_VALUE,
            /// throws ParseException so the caller reports the operation as unparsed.
            /// </summary>
            private double toDouble(IParameter parameter) {
                if (parameter == null) {
                    throw new ParseException("Missing value");
                }
                return parameter.hasDoubleValue() ? parameter.getDoubleValue() : this.numberFormat.parseDouble(parameter.getValue());
            }
        }

        [SourceFile("QvConditionExceptionCommands.java")]
        [InnerClass(null, Modifiers.Static)]
        internal sealed partial class DataCellConditionOperationParser : OperationParser {
            internal DataCellConditionOperationParser(IApplication application) : base(application) {
            }

            /// <summary>
            /// Writes the operator and both bounds into a data cell condition. The target must be
            /// an IQvDataCellCondition or the cast throws.
            /// </summary>
            internal override void setInterval(object target, NumberOperator numberOperator, double lowValue, double highValue) {
                IQvDataCellCondition condition = (IQvDataCellCondition)target;
                condition.setOperator(numberOperator);
                condition.setIntervall(lowValue, highValue);
            }

            /// <summary>
            /// Single-value form: sets the operator and the one comparison value on the data cell
            /// condition.
            /// </summary>
            internal override void setValue(object target, NumberOperator numberOperator, double value) {
                IQvDataCellCondition condition = (IQvDataCellCondition)target;
                condition.setOperator(numberOperator);
                condition.setValue(value);
            }
        }

        [SourceFile("QvConditionExceptionCommands.java")]
        [InnerClass(null, Modifiers.Static)]
        internal sealed partial class ThresholdOperationParser : OperationParser {
            internal ThresholdOperationParser(IApplication application) : base(application) {
            }

            /// <summary>
            /// Same as the data cell parser, but writes into an IQvThreshold. It is used by
            /// processThresholdListElement under COMPARISON_OPERATION.
            /// </summary>
            internal override void setInterval(object target, NumberOperator numberOperator, double lowValue, double highValue) {
                IQvThreshold threshold = (IQvThreshold)target;
                threshold.setOperator(numberOperator);
                threshold.setIntervall(lowValue, highValue);
            }

            /// <summary>
            /// Single-value form for thresholds: sets the operator and the one comparison value.
            /// </summary>
            internal override void setValue(object target, NumberOperator numberOperator, double value) {
                IQvThreshold threshold = (IQvThreshold)target;
                threshold.setOperator(numberOperator);
                threshold.setValue(value);
            }
        }
    }
}
