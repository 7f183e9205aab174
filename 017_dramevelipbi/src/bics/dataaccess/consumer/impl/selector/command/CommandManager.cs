/*
 * Runs commands against one selector. Three command types are handled here: saving a view,
 * replacing presentation lists and replacing attribute lists. Every other command is offered, in
 * turn, to the selection-state, hierarchy, sort and 3.x processors, and the first result that is
 * not NOT_PROCESSED is returned. Each processor is built on first use, holds the selector given to
 * the constructor, and is reused afterwards. The class also works as a factory: the public
 * saveView builds a SAVE_VIEW command that processCommand can run later, and the accessors return
 * the same lazy processors cast to their factory interfaces.
 */
using System;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.@base.parameter;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.command;
using dramevel.ip.bi.bics.persistence.views;
using dramevel.ip.bi.bics.exceptions;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.command;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.command {
	public class CommandManager : java.lang.Object, dramevel.ip.bi.@base.command.ICommandProcessor, dramevel.ip.bi.@base.command.ICommandProcessorIdentifier, dramevel.ip.bi.bics.dataaccess.consumer.selector.command.ICommandFactory {
		
		/// <summary>
		/// Stays null until a command has been turned down by the selection-state, hierarchy and
		/// sort processors; it is created at that point in processCommand.
		/// </summary>
		internal Command3xProcessor command3xProcessor;
		
		/// <summary>
		/// Set once by the constructor. Each lazily created processor receives it, and the view
		/// persistence service saves it.
		/// </summary>
		internal dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector selectionObject;
		
		/// <summary>
		/// Filled by getSelectionState. selectionStateCommands returns this same object, so the
		/// factory and the processor share state.
		/// </summary>
		internal SelectionStateCommands selectionState;
		
		internal HierarchyCommands hierarchy;
		
		internal SortCommands sort;
		
		/// <summary>
		/// Used as the default for missing string parameters. An empty technical name makes
		/// saveView return NOT_PROCESSED.
		/// </summary>
		public const string EMPTY = "";
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private dramevel.ip.bi.@base.command.ICommandResult saveView(dramevel.ip.bi.@base.command.ICommandParameterList command) {
			// Missing parameters get these defaults: description becomes empty, overwrite becomes
			// false and SAVE_VARIABLE_VALUES becomes true.
			string techName = command.getValueWithDefault(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.TECH_NAME.getName(), EMPTY);
			string description = command.getValueWithDefault(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DESCRIPTION.getName(), EMPTY);
			bool overwrite = command.getBooleanValueWithDefault(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.OVERWRITE.getName(), false);
			bool saveVariableValues = command.getBooleanValueWithDefault("SAVE_VARIABLE_VALUES", true);
			// Without a technical name nothing is saved, and no persistence service is created.
			if ((techName.Length == 0)) {
				return dramevel.ip.bi.@base.command.CommandFactory.createCommandResult(dramevel.ip.bi.@base.command.ICommandResult.NOT_PROCESSED);
			}
			// The service is created for the selector's application with this manager as its
			// owner. After a normal return it is released with the same owner.
			dramevel.ip.bi.bics.persistence.views.IViewPersistenceService service = (dramevel.ip.bi.bics.persistence.views.IViewPersistenceService) dramevel.ip.bi.bics.persistence.views.IViewPersistenceService.SERVICE_TYPE.createService(selectionObject.getApplication(), this);
			dramevel.ip.bi.@base.command.ICommandResult result;
			try {
				// The service's boolean decides the result: true gives PROCESSED and false gives
				// NOT_PROCESSED. No exception is raised when it returns false.
				if (service.saveView(techName, description, overwrite, selectionObject, saveVariableValues)) {
					result = dramevel.ip.bi.@base.command.CommandFactory.createCommandResult(dramevel.ip.bi.@base.command.ICommandResult.PROCESSED);
				}else {
					result = dramevel.ip.bi.@base.command.CommandFactory.createCommandResult(dramevel.ip.bi.@base.command.ICommandResult.NOT_PROCESSED);
				}
			} catch (java.io.IOException exception) 
						{
				BicsBaseRuntimeException.dky();
				// The checked IOException is wrapped, so callers of processCommand only see a
				// BicsBaseRuntimeException.
				throw new BicsBaseRuntimeException(exception);
			}
			selectionObject.getApplication().releaseService(service, this);
			return result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private dramevel.ip.bi.@base.command.ICommandResult setPresentation(dramevel.ip.bi.@base.command.ICommandParameterList command) {
			dramevel.ip.bi.@base.command.CommandResultType resultType = dramevel.ip.bi.@base.command.ICommandResult.NOT_PROCESSED;
			string characteristicName = command.getValueWithDefault(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.CHARACTERISTIC.getName(), EMPTY);
			dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic characteristic = selectionObject.getCharacteristic(characteristicName);
			object target = characteristic;
			string parameterValue = null;
			// When no characteristic comes back, the target stays null. The command then returns
			// NOT_PROCESSED and no list is touched.
			if ((characteristic != null)) {
				if ((command.exists(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.HIERARCHY_NODE_TYPE.getName()) && characteristic.isHierarchyAssigned())) {
					target = characteristic.getHierarchy().getNodeType(command.getValueWithDefault(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.HIERARCHY_NODE_TYPE.getName(), EMPTY));
				}
				if (command.exists(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.ATTRIBUTE.getName())) {
					parameterValue = command.getValueWithDefault(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.ATTRIBUTE.getName(), EMPTY);
					// A null attribute leaves the target null, which also ends in NOT_PROCESSED.
					// There is no CUSTOM_ fallback for this lookup, unlike in setAttributes.
					target = characteristic.getAttribute(parameterValue);
				}
			}
			parameterValue = command.getValue(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PRESENTATION_AREA.getName());
			dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PRESENTATION_AREA_Value area = dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PRESENTATION_AREA_Value.@get(parameterValue);
			// Both a target and a known presentation area are needed before any list is changed.
			if ((target != null && (object) area != null)) {
				dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableList memberAccessList = null;
				dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableList resultSetList = null;
				dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableList selectionList = null;
				// The area picks the lists to rewrite. CHARACTERISTIC picks member access only.
				// RESULT picks the result set, and only when the target is an IQvInfoObject.
				// CHARACTERISTIC_AND_RESULT picks all three, with the result set again needing
				// IQvInfoObject. SELECTION picks selection only. If no list is picked, the loop
				// still runs and the command reports PROCESSED.
				if (area.Equals(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PRESENTATION_AREA_Value.F4_PA_CHARACTERISTIC)) {
					memberAccessList = ((dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject) target).getMemberAccessPresentations();
				}else if ((area.Equals(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PRESENTATION_AREA_Value.F4_PA_RESULT) && (target is dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvInfoObject))) {
					resultSetList = ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvInfoObject) target).getResultSetPresentations();
				}else if (area.Equals(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PRESENTATION_AREA_Value.F4_PA_CHARACTERISTIC_AND_RESULT)) {
					memberAccessList = ((dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject) target).getMemberAccessPresentations();
					if ((target is dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvInfoObject)) {
						resultSetList = ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvInfoObject) target).getResultSetPresentations();
					}
					selectionList = ((dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject) target).getSelectionPresentations();
				}else if (area.Equals(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PRESENTATION_AREA_Value.F4_PA_SELECTION)) {
					selectionList = ((dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject) target).getSelectionPresentations();
				}
				// The chosen lists are cleared before they are refilled, so the command replaces
				// them rather than appending. An empty presentation list leaves them empty.
				if ((memberAccessList != null)) {
					memberAccessList.clear();
				}
				if ((resultSetList != null)) {
					resultSetList.clear();
				}
				if ((selectionList != null)) {
					selectionList.clear();
				}
				// Each MEMBER_PRESENTATION child of MEMBER_PRESENTATION_LIST names one
				// presentation. They are applied in the order given.
				dramevel.ip.bi.@base.parameter.ParameterEnumeration presentationParameters = command.getParameter(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.MEMBER_PRESENTATION_LIST.getName()).getChildList().getParameters(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.MEMBER_PRESENTATION.getName());
				while (presentationParameters.hasMoreElements()) {
					string presentationName = presentationParameters.nextElement().getValueWithDefault(EMPTY);
					// The exact name is tried first, then the name with a CUSTOM_ prefix. For
					// example, "KEY" falls back to "CUSTOM_KEY". A name that matches neither is
					// skipped without an error.
					dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation = (dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation) ((dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject) target).getPresentations().@get(presentationName);
					if ((object) presentation == null) {
						presentation = (dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation) ((dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject) target).getPresentations().@get("CUSTOM_" + presentationName);
					}
					// The same presentation is appended to every chosen list, so those lists end
					// up with identical contents.
					if ((object) presentation != null) {
						if ((memberAccessList != null)) {
							memberAccessList.add(presentation);
						}
						if ((resultSetList != null)) {
							resultSetList.add(presentation);
						}
						if ((selectionList != null)) {
							selectionList.add(presentation);
						}
					}
				}
				// PROCESSED is reported once target and area were valid, even when no listed
				// presentation was found.
				resultType = dramevel.ip.bi.@base.command.ICommandResult.PROCESSED;
			}
			return dramevel.ip.bi.@base.command.CommandFactory.createCommandResult(resultType);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private dramevel.ip.bi.@base.command.ICommandResult setAttributes(dramevel.ip.bi.@base.command.ICommandParameterList command) {
			dramevel.ip.bi.@base.command.CommandResultType resultType = dramevel.ip.bi.@base.command.ICommandResult.NOT_PROCESSED;
			string characteristicName = command.getValueWithDefault(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.CHARACTERISTIC.getName(), EMPTY);
			dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic characteristic = selectionObject.getCharacteristic(characteristicName);
			object target = characteristic;
			string parameterValue;
			dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttribute targetAttribute;
			if ((characteristic != null)) {
				parameterValue = command.getValueWithDefault(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.ATTRIBUTE.getName(), EMPTY);
				// A missing ATTRIBUTE parameter gives an empty name. When neither "" nor "CUSTOM_"
				// resolves, the characteristic's own attribute lists are edited.
				targetAttribute = characteristic.getAttribute(parameterValue);
				if ((targetAttribute == null)) {
					targetAttribute = characteristic.getAttribute("CUSTOM_" + parameterValue);
				}
				if ((targetAttribute != null)) {
					target = targetAttribute;
				}
			}
			parameterValue = command.getValue(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PRESENTATION_AREA.getName());
			dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PRESENTATION_AREA_Value area = dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PRESENTATION_AREA_Value.@get(parameterValue);
			// As in setPresentation, an unknown area or a missing characteristic returns
			// NOT_PROCESSED with all lists untouched.
			if ((target != null && (object) area != null)) {
				dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableList memberAccessList = null;
				// The result-set list has the broader IModifiableList type because
				// getResultSetAttributes returns that type.
				dramevel.ip.bi.@base.application.@base.IModifiableList resultSetList = null;
				dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableList selectionList = null;
				// The area mapping matches setPresentation. The difference is that RESULT only
				// fills the result-set list when the target is an IQvAttributeContainer; otherwise
				// no list is picked.
				if (area.Equals(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PRESENTATION_AREA_Value.F4_PA_CHARACTERISTIC)) {
					memberAccessList = ((dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeContainer) target).getMemberAccessAttributes();
				}else if (area.Equals(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PRESENTATION_AREA_Value.F4_PA_RESULT)) {
					if ((target is dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttributeContainer)) {
						resultSetList = ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttributeContainer) target).getResultSetAttributes();
					}
				}else if (area.Equals(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PRESENTATION_AREA_Value.F4_PA_CHARACTERISTIC_AND_RESULT)) {
					memberAccessList = ((dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeContainer) target).getMemberAccessAttributes();
					selectionList = ((dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeContainer) target).getSelectionAttributes();
					if ((target is dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttributeContainer)) {
						resultSetList = ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttributeContainer) target).getResultSetAttributes();
					}
				}else if (area.Equals(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PRESENTATION_AREA_Value.F4_PA_SELECTION)) {
					selectionList = ((dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeContainer) target).getSelectionAttributes();
				}
				// Clearing first makes ATTRIBUTE_LIST the complete new contents of each chosen
				// list.
				if ((memberAccessList != null)) {
					memberAccessList.clear();
				}
				if ((resultSetList != null)) {
					resultSetList.clear();
				}
				if ((selectionList != null)) {
					selectionList.clear();
				}
				// Attribute names come from the ATTRIBUTE children of ATTRIBUTE_LIST, in their
				// given order.
				dramevel.ip.bi.@base.parameter.ParameterEnumeration attributeParameters = command.getParameter(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.ATTRIBUTE_LIST.getName()).getChildList().getParameters(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.ATTRIBUTE.getName());
				while (attributeParameters.hasMoreElements()) {
					string attributeName = attributeParameters.nextElement().getValueWithDefault(EMPTY);
					// Names are looked up on the target, with a CUSTOM_ fallback. For example,
					// "COLOR" tries "CUSTOM_COLOR" next, and a name that matches neither is
					// skipped.
					dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttribute attribute = ((dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeContainer) target).getAttribute(attributeName);
					if ((attribute == null)) {
						attribute = ((dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeContainer) target).getAttribute("CUSTOM_" + attributeName);
					}
					if ((attribute != null)) {
						if ((memberAccessList != null)) {
							memberAccessList.add(attribute);
						}
						if ((selectionList != null)) {
							selectionList.add(attribute);
						}
						if ((resultSetList != null)) {
							resultSetList.add(attribute);
						}
					}
				}
				// PROCESSED is reported even when none of the listed attributes resolved.
				resultType = dramevel.ip.bi.@base.command.ICommandResult.PROCESSED;
			}
			return dramevel.ip.bi.@base.command.CommandFactory.createCommandResult(resultType);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal dramevel.ip.bi.@base.command.ICommandProcessor getSelectionState() {
			if ((selectionState == null)) {
				selectionState = createSelectionState();
			}
			return selectionState;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal dramevel.ip.bi.@base.command.ICommandProcessor getHierarchy() {
			if ((hierarchy == null)) {
				hierarchy = createHierarchy();
			}
			return hierarchy;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal dramevel.ip.bi.@base.command.ICommandProcessor getSort() {
			if ((sort == null)) {
				sort = createSort();
			}
			return sort;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual SelectionStateCommands createSelectionState() {
			return new SelectionStateCommands(selectionObject);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual HierarchyCommands createHierarchy() {
			return new HierarchyCommands(selectionObject);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual SortCommands createSort() {
			SortCommands.gkt();
			return new SortCommands(selectionObject);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CommandManager(dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector selectionObject) {
			command3xProcessor = null;
			this.selectionObject = selectionObject;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.@base.command.ICommandResult processCommand(dramevel.ip.bi.@base.command.ICommandParameterList command) {
			string commandType = command.getCommandType();
			if (string.Equals(dramevel.ip.bi.web.metadata.v070.SharedMetadataCommands.SAVE_VIEW.getName(), commandType, StringComparison.OrdinalIgnoreCase)) {
				return saveView(command);
			}else if (string.Equals(dramevel.ip.bi.web.metadata.v070.SharedMetadataCommands.SET_PRESENTATION.getName(), commandType, StringComparison.OrdinalIgnoreCase)) {
				return setPresentation(command);
			}else if (string.Equals(dramevel.ip.bi.web.metadata.v070.SharedMetadataCommands.SET_ATTRIBUTES.getName(), commandType, StringComparison.OrdinalIgnoreCase)) {
				return setAttributes(command);
			}
			// Order matters in this chain. A command type that the selection-state processor
			// accepts never reaches the hierarchy, sort or 3.x processors.
			dramevel.ip.bi.@base.command.ICommandResult result = getSelectionState().processCommand(command);
			if ((result.getResult() != dramevel.ip.bi.@base.command.ICommandResult.NOT_PROCESSED)) {
				return result;
			}
			result = getHierarchy().processCommand(command);
			if ((result.getResult() != dramevel.ip.bi.@base.command.ICommandResult.NOT_PROCESSED)) {
				return result;
			}
			result = getSort().processCommand(command);
			if ((result.getResult() != dramevel.ip.bi.@base.command.ICommandResult.NOT_PROCESSED)) {
				return result;
			}
			// The 3.x processor is created only after the first three processors have all turned a
			// command down.
			if ((command3xProcessor == null)) {
				command3xProcessor = new Command3xProcessor(selectionObject);
			}
			result = command3xProcessor.processCommand(command);
			if ((result.getResult() != dramevel.ip.bi.@base.command.ICommandResult.NOT_PROCESSED)) {
				return result;
			}
			// When every processor declines, a new NOT_PROCESSED result is returned rather than
			// the last processor's result.
			return dramevel.ip.bi.@base.command.CommandFactory.createCommandResult(dramevel.ip.bi.@base.command.ICommandResult.NOT_PROCESSED);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.@base.command.ICommandParameterList saveView(string name, string description, bool overwrite) {
			dramevel.ip.bi.@base.command.impl.Command.euu();
			dramevel.ip.bi.@base.command.impl.Command saveCommand = new dramevel.ip.bi.@base.command.impl.Command(dramevel.ip.bi.web.metadata.v070.SharedMetadataCommands.SAVE_VIEW.getName());
			saveCommand.@set(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.TECH_NAME.getName(), name);
			saveCommand.@set(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DESCRIPTION.getName(), description);
			saveCommand.@set(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.OVERWRITE.getName(), overwrite);
			return saveCommand;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public dramevel.ip.bi.bics.dataaccess.consumer.selector.command.IHierarchyCommandFactory hierarchyCommands() {
			return (dramevel.ip.bi.bics.dataaccess.consumer.selector.command.IHierarchyCommandFactory) getHierarchy();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public dramevel.ip.bi.bics.dataaccess.consumer.selector.command.ISortCommandFactory sortCommands() {
			return (dramevel.ip.bi.bics.dataaccess.consumer.selector.command.ISortCommandFactory) getSort();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.selector.command.ISelectionStateCommandFactory selectionStateCommands() {
			return (dramevel.ip.bi.bics.dataaccess.consumer.selector.command.ISelectionStateCommandFactory) getSelectionState();
		}
		
		/// <summary>
		/// No identifier is given for this processor; the method always returns null.
		/// </summary>
		public virtual string getName() {
			return null;
		}
	}
}
