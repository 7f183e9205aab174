/*
 * Keeps a server-side variable container in step with a local list of variable objects, through
 * remote function calls keyed by a container handle. The first call to getVariables,
 * getInputVariables, hasInputVariables, contains or checkValues runs setup, which fetches metadata
 * and state and builds the typed variable objects. Each variable reports changes back through
 * onEvent, which marks the container out of sync. syncronizeWithServer then pushes the input
 * variables' state and applies the returned state, and submitVariables commits the values and
 * rebuilds the variables. The flags setupDone, serverInSync, badValueCombination, dkt and dku are
 * shared by all these paths, and resetVariables clears them so that the next access rebuilds
 * everything.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.variableprocessor
{
	using java;
	using IKVM.Attributes;
	using System.Runtime.CompilerServices;

	/// <summary>
	/// Variable processor for one provider's variable container. It holds no XML state and supports
	/// no command processing: the serializer, DOM and command methods throw
	/// UnsupportedOperationException. It is not shareable, and each instance owns its own event
	/// source helper and requestor list.
	/// </summary>
	[ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.resource.bi.selector.variableprocessor.IProviderVariableContainer" })]
	[SignatureAttribute("Lcom/sap/ip/bi/base/application/service/RfcService<Lcom/sap/ip/bi/bics/dataaccess/resource/bi/selector/variableprocessor/IProviderVariableContainer;>;Lcom/sap/ip/bi/bics/dataaccess/resource/bi/selector/variableprocessor/IProviderVariableContainer;")]
	public class ProviderVariableContainer : dramevel.ip.bi.@base.application.service.RfcService, dramevel.ip.bi.bics.dataaccess.resource.bi.selector.variableprocessor.IProviderVariableContainer, dramevel.ip.bi.@base.application.variableprocessor.IExternalVariableContainer, dramevel.ip.bi.@base.application.variableprocessor.IVariableContainerBase, dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor, dramevel.ip.bi.@base.application.service.IService, dramevel.ip.bi.@base.service.session.ISessionBoundObject, dramevel.ip.bi.@base.@event.IEventSource, dramevel.ip.bi.@base.service.xml.IStateSerializer, dramevel.ip.bi.@base.service.xml.IStateDomReader, dramevel.ip.bi.@base.service.xml.IStateDomWriter, dramevel.ip.bi.@base.command.ICommandProcessor, dramevel.ip.bi.@base.command.ICommandProcessorIdentifier, dramevel.ip.bi.@base.@event.IEventSourceBase, dramevel.ip.bi.@base.@event.IEventListener, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderServerSynchronizationSupport, dramevel.ip.bi.@base.application.service.ISystemService, dramevel.ip.bi.@base.application.service.IServiceBase
	{
		// True once setupVariables has filled the lists. setup does nothing while it is set, and
		// resetVariables clears it to force a new server read.
		bool setupDone;
		// Value sent as I_MERGE_VARIABLES when variables are fetched or cancelled. Changing it
		// through setMergeVariables discards the current variables.
		bool merge;

		// Requestors in the order they were registered. Duplicates are kept. It is walked in
		// preparation mode during submitVariables.
		[ModifiersAttribute(Modifiers.Private | Modifiers.Final), SignatureAttribute("Ljava/util/List<Lcom/sap/ip/bi/base/application/variableprocessor/IVariableRequestor;>;")]
		java.util.List requestorList;
		// Created in setupService. Every raiseEvent, registration and enumeration call goes
		// through it, so those calls throw NullReferenceException until setupService has run.
		dramevel.ip.bi.@base.@event.IEventSourceHelperBase eventSourceHelper;
		// Cached by getContainerHandle on first use. doPreProcessing reads the field directly.
		string handle;
		// Filled only when the server returns E_ABAP_VERSION, otherwise it stays 0. It is passed
		// to every characteristic member variable built in setupVariables.
		int abapVersion;
		// Mirrors the server's E_INPUT_NECESSARY flag. While it is true, syncronizeWithServer
		// returns false and submitVariables stops before submitting. resetVariables sets it to
		// true.
		bool badValueCombination;
		// All variables in server order. The same list object is cleared and refilled on each
		// rebuild, so a reference from getVariables shows later rebuilds.
		dramevel.ip.bi.@base.application.@base.IModifiableListBase variables;
		// Subset of variables that report isInputEnabled. Only these are sent to the server when
		// synchronizing.
		java.util.List inputVariables;
		// Subset of variables that report isStateVariable. It stays null until the first
		// setupVariables call.
		java.util.List stateVariables;
		// Set when any variable of type "5" was built. Only then does onEvent walk the variables
		// to reset hierarchy object caches.
		bool hasHierarchyVariables;
		// False after a local variable change or a reset, true after any server round trip that
		// applied state.
		bool serverInSync;
		// Returned by isSubmitted. Set true by a successful submitVariables and false by
		// notifyNewContent, synchronizeStateVariables and hierarchy variable changes.
		// Synchronizing and cancelling may change it from E_SUBMIT_REQUIRED.
		bool dkt;
		// Re-entry guard. While a synchronization or cancel is applying server state, a nested
		// syncronizeWithServer returns false at once.
		bool inServerSync;
		// Returned by hasChangedValues. Set by any VARIABLE_CHANGE event and cleared by reset and
		// by a successful submit.
		bool dku;

		// Set by a VARIABLE_REFRESH_MODE event. It is sent with the next submit, when the function
		// declares that field, and is then cleared.
		bool isVariableRefreshMode;



		// Pushes pending local changes with messages suppressed, unless the caller skips that, and
		// then always discards the variables. If nothing changed, the sync is skipped and only the
		// reset runs.
		[LineNumberTableAttribute(new byte[] { 159, 19, 131, 113, 136, 102 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void notifyVariableSetupChange(bool skipVariableSyncronization)
		{
			if (!skipVariableSyncronization && hasChangedValues())
			{
				syncronizeWithServer(true);
			}
			resetVariables();
		}

		// Lazily reads the handle from the service description and caches it. The cast throws if
		// the service description is of another type.
		[LineNumberTableAttribute(new byte[] { 59, 107, 108, 140 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getContainerHandle()
		{
			if (handle == null)
			{
				dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.variableprocessor.ProviderVariableContainerServiceDescription providerVariableContainerServiceDescription = (ProviderVariableContainerServiceDescription)getServiceDescription();
				handle = providerVariableContainerServiceDescription.getVariableContainerHandle();
			}
			return handle;
		}


		// Returns true when the server accepts the current value combination. Example: with
		// serverInSync true and noMessages true, no call is made and the result is
		// !badValueCombination. With serverInSync true, noMessages false, input variables present
		// and badValueCombination true, the call is repeated so the server can produce its
		// messages.
		[LineNumberTableAttribute(new byte[] { 159, 52, 67, 124, 147, 118, 194, 107, 130, 167, 113, 103, 113, 112, 204, 103, 109, 109, 109, 136, 119, 105, 13, 233, 70, 167, 168, 107, 104, 113, 126, 133, 199, 103, 135 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool syncronizeWithServer(bool noMessages)
		{
			// hasInputVariables may run setup here, which fetches the variables if they are not
			// built yet.
			if (serverInSync && (noMessages || !hasInputVariables()))
			{
				return !badValueCombination;
			}
			// Already in sync with a valid combination, so there is nothing to re-check.
			if (serverInSync && !badValueCombination)
			{
				return true;
			}
			// A nested call made while state is being applied reports failure instead of starting
			// a second round trip.
			if (inServerSync)
			{
				return false;
			}
			inServerSync = true;
			try
			{
			dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction rfcFunction = getRfcProxy().createFunctionWithoutGracefulFailure("BICS_PROV_VAR_SET_VARIABLES");
			dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure importingParameters = rfcFunction.getImportingParameters();
			importingParameters.set("I_VARIABLE_CONTAINER_HANDLE", getContainerHandle());
			// I_NO_MESSAGES is set only when the function declares it, so servers without the
			// field still accept the call.
			if (importingParameters.hasField("I_NO_MESSAGES"))
			{
				importingParameters.set("I_NO_MESSAGES", noMessages);
			}
			dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure tablesParameters = rfcFunction.getTablesParameters();
			dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable table = tablesParameters.getTable("I_T_STATE_VARIABLE");
			dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable table2 = importingParameters.getTable("I_TH_STATE_CHARACTERISTIC");
			dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable table3 = importingParameters.getTable("I_TSX_SELECTION");
			// Each input variable adds its rows to the state variable, state characteristic and
			// selection tables before execution.
			java.util.List list = getInputVariables();
			java.util.Iterator iterator = list.iterator();
			while (iterator.hasNext())
			{
				object element = iterator.next();
				dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.variableprocessor.ProviderVariableBase providerVariableBase = (dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.variableprocessor.ProviderVariableBase)element;
				providerVariableBase.addState(table, table2, table3);
			}
			rfcFunction.execute();
			// Not in popup mode. This refreshes every variable from the returned tables and
			// updates badValueCombination.
			applyServerState(rfcFunction, false);
			// dkt is only ever lowered here. Example: dkt true and E_SUBMIT_REQUIRED true gives
			// num 0, so dkt becomes false. E_SUBMIT_REQUIRED false keeps it true, and a missing
			// field clears it.
			if (dkt)
			{
				dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure exportingParameters = rfcFunction.getExportingParameters();
				if (exportingParameters.hasField("E_SUBMIT_REQUIRED"))
				{
					int num;
					if (exportingParameters.getBoolean("E_SUBMIT_REQUIRED"))
					{
						num = 0;
					}
					else
					{
						num = 1;
					}
					dkt = num != 0;
				}
				else
				{
					dkt = false;
				}
			}
			serverInSync = true;
			}
			finally
			{
				// Cleared even when execute or applying the state throws, so later
				// synchronizations are not blocked. In that case serverInSync keeps its old value.
				inServerSync = false;
			}
			// Example: badValueCombination true gives num2 0 and a false result.
			int num2;
			if (badValueCombination)
			{
				num2 = 0;
			}
			else
			{
				num2 = 1;
			}
			return num2 != 0;
		}

		public virtual bool getMergeVariables()
		{
			return merge;
		}



		// Rebuilds the three variable lists from the fetched tables and registers this container
		// as each variable's change listener. Callers pass all table pairs for the same variable
		// IDs. On return the container counts as set up and in sync, but badValueCombination is
		// left to the caller.
		[LineNumberTableAttribute(new byte[] { 160, 81, 107, 107, 101, 145, 107, 107, 101, 145, 107, 107, 101, 215, 103, 98, 98, 135, 109, 141, 103, 101, 63, 5, 233, 70, 103, 102, 133, 108, 109, 173, 99, 127, 10, 110, 103, 101, 110, 29, 233, 70, 200, 98, 113, 145, 123, 133, 110, 111, 157, 150, 110, 111, 127, 3, 150, 123, 150, 123, 150, 123, 103, 101, 223, 7, 110, 108, 142, 108, 174, 237, 4, 235, 160, 64, 103, 103 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void setupVariables(dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable metaVariables, dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable metaCharacteristics, dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable stateVariableTable, dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable stateCharacteristics, 
			dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.selection.SelectionAccessor selectionAccess, 
			dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable supportedReadModes, 
			dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable readModeIndexCatalog)
		{
			// Lists are cleared in place rather than replaced, so references that callers hold
			// stay valid. New lists are sized to the number of metadata rows.
			if (inputVariables != null)
			{
				inputVariables.clear();
			}
			else
			{
				inputVariables = new java.util.ArrayList(((java.util.List)metaVariables).size());
			}
			if (stateVariables != null)
			{
				stateVariables.clear();
			}
			else
			{
				stateVariables = new java.util.ArrayList(((java.util.List)metaVariables).size());
			}
			if (variables != null)
			{
				((dramevel.ip.bi.@base.application.@base.IModifiableList)variables).clear();
			}
			else
			{
				variables = dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList(getSessionAnchor(), ((java.util.List)metaVariables).size());
			}
			// Read-mode objects are kept in server row order so the catalog's INDEX can address
			// them.
			java.util.ArrayList arrayList = new java.util.ArrayList(3);
			dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFieldAccessor fieldAccessor = null;
			dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFieldAccessor fieldAccessor2 = null;
			if (supportedReadModes != null)
			{
				fieldAccessor = readModeIndexCatalog.createFieldAccessor("CHARACTERISTIC_ID");
				fieldAccessor2 = readModeIndexCatalog.createFieldAccessor("INDEX");
				supportedReadModes.beforeFirstRow();
				while (supportedReadModes.nextRow())
				{
					arrayList.add(new dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.ProviderMemberAccessMode(supportedReadModes.getString("READ_MODE"), supportedReadModes.getString("TEXT")));
				}
			}
			hasHierarchyVariables = false;
			metaVariables.beforeFirstRow();
			while (metaVariables.nextRow())
			{
				int @int = metaVariables.getInt("ID");
				string @string = metaVariables.getString("VARTYP");
				string string2 = metaVariables.getString("VPARSEL");
				dramevel.ip.bi.@base.application.@base.IModifiableListBase modifiableListBase = null;
				// Only types "1" and "2" get a locked list of allowed read modes. The other types
				// receive no such list.
				if (readModeIndexCatalog != null && (java.lang.String.instancehelper_equals("1", @string) || java.lang.String.instancehelper_equals("2", @string)))
				{
					modifiableListBase = dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList(getSessionAnchor(), 3);
					readModeIndexCatalog.beforeFirstRow();
					while (readModeIndexCatalog.nextRow())
					{
						// INDEX is 1-based: a catalog row with CHARACTERISTIC_ID equal to this ID
						// and INDEX 2 adds arrayList.get(1), the second supported mode.
						if (readModeIndexCatalog.getInt(fieldAccessor) == @int)
						{
							((dramevel.ip.bi.@base.application.@base.IModifiableList)modifiableListBase).add((dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.ProviderMemberAccessMode)arrayList.get(readModeIndexCatalog.getInt(fieldAccessor2) - 1));
						}
					}
					// Locked after filling, so the variable gets a read-only set of modes.
					modifiableListBase.setLocked(true);
				}
				dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.variableprocessor.ProviderVariableBase providerVariableBase;
				// VARTYP selects the class. "1" with VPARSEL "T" gives a member set variable,
				// other "1" rows a characteristic member variable, "2" a hierarchy node
				// characteristic variable, "3" text, "4" number and "5" hierarchy. The
				// characteristic kinds also take their metadata and state characteristic rows by
				// the same ID.
				if (java.lang.String.instancehelper_equals("1", @string))
				{
					if (java.lang.String.instancehelper_equals("T", string2))
					{
						providerVariableBase = new dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.variableprocessor.ProviderMemberSetVariable(this, this, metaVariables.getTableRow(), stateVariableTable.getTableRowByFieldValue("ID", @int));
					}
					else
					{
						dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTableRow tableRowByFieldValue = metaCharacteristics.getTableRowByFieldValue("ID", @int);
						dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTableRow tableRowByFieldValue2 = stateCharacteristics.getTableRowByFieldValue("ID", @int);
						providerVariableBase = new dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.variableprocessor.ProviderCharacteristicMemberVariable((dramevel.ip.bi.@base.application.service.ISystemService)this, this, (dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure)metaVariables.getTableRow(), (dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure)tableRowByFieldValue, (dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure)tableRowByFieldValue2, selectionAccess, abapVersion, modifiableListBase);
					}
				}
				else if (java.lang.String.instancehelper_equals("2", @string))
				{
					dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTableRow tableRowByFieldValue = metaCharacteristics.getTableRowByFieldValue("ID", @int);
					dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTableRow tableRowByFieldValue2 = stateCharacteristics.getTableRowByFieldValue("ID", @int);
					providerVariableBase = new dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.variableprocessor.ProviderCharacteristicMemberVariable((dramevel.ip.bi.@base.application.service.ISystemService)this, this, (dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure)metaVariables.getTableRow(), (dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure)tableRowByFieldValue, (dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure)tableRowByFieldValue2, selectionAccess, abapVersion, modifiableListBase, dramevel.ip.bi.@base.application.variables.VariableSubType.HIERARCHY_NODE);
				}
				else if (java.lang.String.instancehelper_equals("3", @string))
				{
					providerVariableBase = new dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.variableprocessor.ProviderTextVariable(this, this, metaVariables.getTableRow(), stateVariableTable.getTableRowByFieldValue("ID", @int));
				}
				else if (java.lang.String.instancehelper_equals("4", @string))
				{
					providerVariableBase = new dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.variableprocessor.ProviderNumberVariable(this, this, metaVariables.getTableRow(), stateVariableTable.getTableRowByFieldValue("ID", @int));
				}
				else
				{
					// Any other VARTYP aborts the rebuild part way, leaving the variables already
					// added in the lists.
					if (!java.lang.String.instancehelper_equals("5", @string))
					{
						dramevel.ip.bi.@base.application.exceptions.ApplicationProgramErrorException.cvh();
						throw new dramevel.ip.bi.@base.application.exceptions.ApplicationProgramErrorException(new java.lang.StringBuilder("Unknown variable type: ").append(@string).ToString());
					}
					providerVariableBase = new dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.variableprocessor.ProviderHierarchyVariable(this, this, metaVariables.getTableRow(), stateVariableTable.getTableRowByFieldValue("ID", @int));
					hasHierarchyVariables = true;
				}
				((dramevel.ip.bi.@base.application.@base.IModifiableList)variables).add(providerVariableBase);
				// A variable can be in both subsets. Membership is fixed at build time.
				if (providerVariableBase.isInputEnabled())
				{
					inputVariables.add((object)providerVariableBase);
				}
				if (providerVariableBase.isStateVariable())
				{
					stateVariables.add((object)providerVariableBase);
				}
				// This registration routes every variable change into onEvent, which marks the
				// container out of sync.
				providerVariableBase.registerEventListener(dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor.VARIABLE_CHANGE, this);
			}
			// Both flags are set because the variables were just built from server data.
			setupDone = true;
			serverInSync = true;
		}


		// Attaches each requestor handle to the variable named in its row. Several rows may name
		// the same variable, and each adds one handle.
		[LineNumberTableAttribute(new byte[] { 123, 102, 101, 108, 108, 114, 231, 60, 232, 70 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void addRequestors(dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable requestors)
		{
			requestors.beforeFirstRow();
			while (requestors.nextRow())
			{
				string @string = requestors.getString("VAR_NAME");
				string string2 = requestors.getString("REQUESTOR_HANDLE");
				// Lookup is by technical name in the variables list, so it must run after
				// setupVariables.
				dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.variableprocessor.ProviderVariableBase providerVariableBase = (dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.variableprocessor.ProviderVariableBase)((dramevel.ip.bi.@base.application.@base.IUnmodifiableList)variables).get(@string);
				providerVariableBase.addBaseRequestorHandle(string2);
			}
		}



		// Builds the variables once per reset with BICS_PROV_VAR_GET_VARIABLES. Later calls return
		// at once until resetVariables clears setupDone.
		[LineNumberTableAttribute(new byte[] { 71, 107, 193, 113, 103, 113, 113, 103, 103, 167, 109, 109, 109, 109, 109, 112, 177, 99, 99, 112, 109, 173, 127, 4, 127, 4, 173, 148, 112, 109, 200, 145 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void setup()
		{
			if (setupDone)
			{
				return;
			}
			dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction rfcFunction = getRfcProxy().createFunctionWithoutGracefulFailure("BICS_PROV_VAR_GET_VARIABLES");
			dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure importingParameters = rfcFunction.getImportingParameters();
			importingParameters.set("I_VARIABLE_CONTAINER_HANDLE", getContainerHandle());
			importingParameters.set("I_MERGE_VARIABLES", getMergeVariables());
			rfcFunction.execute();
			dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure exportingParameters = rfcFunction.getExportingParameters();
			dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure tablesParameters = rfcFunction.getTablesParameters();
			dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable table = tablesParameters.getTable("E_T_META_VARIABLE");
			dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable table2 = tablesParameters.getTable("E_T_STATE_VARIABLE");
			dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable table3 = exportingParameters.getTable("E_TH_META_CHARACTERISTIC");
			dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable table4 = exportingParameters.getTable("E_TH_STATE_CHARACTERISTIC");
			dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable table5 = exportingParameters.getTable("E_TSX_SELECTION");
			// The version must be read before setupVariables, which hands it to the characteristic
			// variables.
			if (exportingParameters.hasField("E_ABAP_VERSION"))
			{
				abapVersion = exportingParameters.getInt("E_ABAP_VERSION");
			}
			dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable rfcTable = null;
			dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable rfcTable2 = null;
			// Both read-mode tables are fetched only when the supported-modes table exists,
			// otherwise both stay null and no variable gets read modes.
			if (tablesParameters.hasField("E_T_SUPPORTED_READ_MODES"))
			{
				rfcTable2 = tablesParameters.getTable("E_T_READ_MODE_INDEX_CATALOG");
				rfcTable = tablesParameters.getTable("E_T_SUPPORTED_READ_MODES");
			}
			dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable table6;
			// Member and presentation tables are optional, and null is passed to the
			// SelectionAccessor when they are absent.
			if (!exportingParameters.hasField("E_T_MEMBERS"))
			{
				table6 = null;
			}
			else
			{
				table6 = exportingParameters.getTable("E_T_MEMBERS");
			}
			dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable table7;
			if (!exportingParameters.hasField("E_T_MEMBER_PRESENTATION"))
			{
				table7 = null;
			}
			else
			{
				table7 = exportingParameters.getTable("E_T_MEMBER_PRESENTATION");
			}
			dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.selection.SelectionAccessor selectionAccessor = new dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.selection.SelectionAccessor(table5, table6, table7);
			setupVariables(table, table3, table2, table4, selectionAccessor, rfcTable, rfcTable2);
			// Requestor handles can only be attached after the variables exist.
			if (exportingParameters.hasField("E_T_REQUESTORS"))
			{
				dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable table8 = exportingParameters.getTable("E_T_REQUESTORS");
				addRequestors(table8);
			}
			// Taken from the server after the build, since setupVariables leaves this flag
			// untouched.
			badValueCombination = exportingParameters.getBoolean("E_INPUT_NECESSARY");
		}


		// Ensures the variables exist before synchronizing, then reports whether the server
		// accepts the values.
		[LineNumberTableAttribute(new byte[] { 159, 63, 99, 102 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool checkValues(bool noMessages)
		{
			setup();
			return syncronizeWithServer(noMessages);
		}

		// Triggers setup on first use and then returns the shared, in-place-updated list.
		[LineNumberTableAttribute(new byte[] { 161, 70, 102 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual java.util.List getVariables()
		{
			setup();
			return variables;
		}

		// Forwards to the helper created in setupService. The other raiseEvent overloads do the
		// same.
		[LineNumberTableAttribute(new byte[] { 161, 137, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void raiseEvent(dramevel.ip.bi.@base.@event.EventType eventType)
		{
			((dramevel.ip.bi.@base.@event.IEventSourceHelper)eventSourceHelper).raiseEvent(eventType);
		}

		// Runs setup first, so it can cause a server call. It reports whether any variable was
		// input enabled at build time.
		[LineNumberTableAttribute(new byte[] { 160, 191, 102 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool hasInputVariables()
		{
			setup();
			if (inputVariables.size() > 0)
			{
				return true;
			}
			return false;
		}

		[LineNumberTableAttribute(new byte[] { 161, 83, 102 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual java.util.List getInputVariables()
		{
			setup();
			return inputVariables;
		}

		// Pushes the state tables returned by a server call into each variable by ID, raises
		// VARIABLE_VALUE_CHANGE and takes the input-necessary flag. popupMode is passed through to
		// each variable. The cancel path passes true and the synchronize path passes false.
		[LineNumberTableAttribute(new byte[] { 159, 60, 67, 103, 135, 103, 103, 109, 109, 109, 127, 4, 255, 4, 70, 109, 117, 116, 117, 117, 238, 60, 236, 71, 103, 107, 145, 103 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual void applyServerState(dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction function, bool popupMode)
		{
			serverInSync = true;
			// dkt is saved and restored around the per-variable notifications, so a change to it
			// during them, such as onEvent clearing it, does not persist.
			int savedState = dkt ? 1 : 0;
			dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure exportingParameters = function.getExportingParameters();
			dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure tablesParameters = function.getTablesParameters();
			dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable table = tablesParameters.getTable("E_T_STATE_VARIABLE");
			dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable table2 = exportingParameters.getTable("E_TH_STATE_CHARACTERISTIC");
			dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable table3 = exportingParameters.getTable("E_TSX_SELECTION");
			dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable table4;
			if (!exportingParameters.hasField("E_T_MEMBERS"))
			{
				table4 = null;
			}
			else
			{
				table4 = exportingParameters.getTable("E_T_MEMBERS");
			}
			dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable table5;
			if (!exportingParameters.hasField("E_T_MEMBER_PRESENTATION"))
			{
				table5 = null;
			}
			else
			{
				table5 = exportingParameters.getTable("E_T_MEMBER_PRESENTATION");
			}
			dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.selection.SelectionAccessor selectionAccess = new dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.selection.SelectionAccessor(table3, table4, table5);
			int index = 0;
			// getVariables runs setup if needed, and the loop then reads the field list directly.
			int size = getVariables().size();
			while (index < size)
			{
				dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.variableprocessor.ProviderVariableBase providerVariableBase = (dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.variableprocessor.ProviderVariableBase)((java.util.List)variables).get(index);
				dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTableRow tableRowByFieldValue = table.getTableRowByFieldValue("ID", providerVariableBase.getId());
				dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTableRow tableRowByFieldValue2 = table2.getTableRowByFieldValue("ID", providerVariableBase.getId());
				providerVariableBase.notifyNewState(tableRowByFieldValue, tableRowByFieldValue2, selectionAccess, popupMode);
				index++;
			}
			// Restores the value saved before the notifications.
			dkt = (savedState != 0);
			raiseEvent(dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor.VARIABLE_VALUE_CHANGE);
			badValueCombination = exportingParameters.getBoolean("E_INPUT_NECESSARY");
			// Set again after the notifications, so the container ends up in sync even if a change
			// event cleared the flag meanwhile.
			serverInSync = true;
		}


		// Drops all variables and marks the container unsynchronized and not set up, so the next
		// access fetches everything anew. It then raises VARIABLE_SETUP_CHANGE.
		[LineNumberTableAttribute(new byte[] { 161, 50, 103, 107, 139, 107, 139, 103, 103, 107, 171, 103, 107 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void resetVariables()
		{
			// Until the next server read, the values count as an invalid combination.
			badValueCombination = true;
			if (inputVariables != null)
			{
				inputVariables.clear();
			}
			if (stateVariables != null)
			{
				stateVariables.clear();
			}
			serverInSync = false;
			// Clearing this makes the next getVariables, hasInputVariables or checkValues call
			// setup again.
			setupDone = false;
			if (variables != null)
			{
				((dramevel.ip.bi.@base.application.@base.IModifiableList)variables).clear();
			}
			dku = false;
			// Raised after all flags are reset, so listeners that read variables trigger a fresh
			// setup.
			raiseEvent(dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor.VARIABLE_SETUP_CHANGE);
		}

		// True after any variable change event since the last reset or successful submit.
		public virtual bool hasChangedValues()
		{
			return dku;
		}


		// Used when requestors are added or removed. It discards the variables and clears dkt, so
		// isSubmitted is false until the next submit.
		[LineNumberTableAttribute(new byte[] { 163, 13, 102, 103 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void notifyNewContent()
		{
			resetVariables();
			dkt = false;
		}


		// True only when the system's capability service exists and reports VARIABLE_CANCEL.
		// cancel throws otherwise.
		[LineNumberTableAttribute(new byte[] { 163, 92, 108, 118, 130 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool supportsVariableCancel()
		{
			dramevel.ip.bi.@base.application.environment.ICapabilityService capabilityService = getSystemDescription().getCapabilityService();
			if (capabilityService != null && capabilityService.isSupported((dramevel.ip.bi.@base.application.environment.SystemCapability)dramevel.ip.bi.bics.dataaccess.resource.bi.@base.BWProviderCapability.VARIABLE_CANCEL))
			{
				return true;
			}
			return false;
		}


		// Starts not set up and unmerged, with an empty requestor list. Event support still needs
		// setupService.
		[LineNumberTableAttribute(new byte[] { 8, 232, 70, 135, 231, 86, 236, 34 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ProviderVariableContainer()
		{
			setupDone = false;
			merge = false;
			requestorList = new java.util.ArrayList(5);
		}



		// Runs the base setup first, then creates the event helper bound to this object. Event
		// methods can be used only after this call.
		[SignatureAttribute("(Lcom/sap/ip/bi/base/application/service/IServiceDescription<*>;Lcom/sap/ip/bi/base/application/service/IServiceManagement;Lcom/sap/ip/bi/base/application/IApplicationBase;Lcom/sap/ip/bi/base/application/service/IServiceResourceDescription;)V")]
		[LineNumberTableAttribute(new byte[] { 47, 107, 146 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void setupService(dramevel.ip.bi.@base.application.service.IServiceDescription serviceDescription, dramevel.ip.bi.@base.application.service.IServiceManagement serviceManagement, dramevel.ip.bi.@base.application.IApplicationBase application, dramevel.ip.bi.@base.application.service.IServiceResourceDescription systemDescription)
		{
			base.setupService(serviceDescription, serviceManagement, application, systemDescription);
			eventSourceHelper = dramevel.ip.bi.@base.@event.impl.EventSourceHelperStandalone.createEventSourceHelper(getSessionAnchor(), this);
		}

		// Each consumer needs its own container instance.
		public override bool isShareable()
		{
			return false;
		}


		// Same as checkValues(false), so server messages are requested.
		[LineNumberTableAttribute(311)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool checkValues()
		{
			return checkValues(false);
		}


		// Called for its setup side effect before the name lookup.
		[LineNumberTableAttribute(new byte[] { 161, 76, 103 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.@base.application.variableprocessor.IProcessorVariable getVariable(string name)
		{
			getVariables();
			return (dramevel.ip.bi.@base.application.variableprocessor.IProcessorVariable)((dramevel.ip.bi.@base.application.@base.IUnmodifiableList)variables).get(name);
		}


		// Runs setup first, then checks membership in the full variables list.
		[LineNumberTableAttribute(new byte[] { 161, 90, 102 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool contains(object @object)
		{
			setup();
			return ((java.util.List)variables).contains(@object);
		}

		// This container is its own root processor.
		public virtual dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor getRootVariableProcessor()
		{
			return this;
		}


		[LineNumberTableAttribute(471)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getSystemAlias()
		{
			return getSystemDescription().getSystemAlias();
		}


		// Resets only on a real change. Example: merge false and setMergeVariables(true) stores
		// true and discards the variables, while a second setMergeVariables(true) does nothing.
		[LineNumberTableAttribute(new byte[] { 159, 22, 99, 108, 103, 134 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setMergeVariables(bool merge)
		{
			int doMerge = merge ? 1 : 0;
			if (doMerge != (getMergeVariables() ? 1 : 0))
			{
				this.merge = (doMerge != 0);
				resetVariables();
			}
		}

		[LineNumberTableAttribute(new byte[] { 161, 132, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void raiseEvent(dramevel.ip.bi.@base.@event.IEvent @event)
		{
			((dramevel.ip.bi.@base.@event.IEventSourceHelper)eventSourceHelper).raiseEvent(@event);
		}

		[LineNumberTableAttribute(new byte[] { 161, 142, 109 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void raiseEvent(dramevel.ip.bi.@base.@event.EventType eventType, object data)
		{
			((dramevel.ip.bi.@base.@event.IEventSourceHelper)eventSourceHelper).raiseEvent(eventType, data);
		}

		// Delegates to the helper. Variables register this container here for VARIABLE_CHANGE
		// during setupVariables.
		[LineNumberTableAttribute(new byte[] { 161, 147, 109 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void registerEventListener(dramevel.ip.bi.@base.@event.EventType eventType, dramevel.ip.bi.@base.@event.IEventListener listener)
		{
			eventSourceHelper.registerEventListener(eventType, listener);
		}

		[LineNumberTableAttribute(new byte[] { 161, 152, 109 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void unregisterEventListener(dramevel.ip.bi.@base.@event.EventType eventType, dramevel.ip.bi.@base.@event.IEventListener listener)
		{
			eventSourceHelper.unregisterEventListener(eventType, listener);
		}

		[LineNumberTableAttribute(527)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.@base.@event.EventRegistrationEnumeration getEventRegistrations()
		{
			return eventSourceHelper.getEventRegistrations();
		}


		// Receives events from the variables. Any VARIABLE_CHANGE descendant marks values as
		// changed and out of sync. A VARIABLE_REFRESH_MODE event sets the refresh flag. Every
		// event type is then re-raised to this container's own listeners, and its data is not
		// forwarded.
		[LineNumberTableAttribute(new byte[] { 161, 163, 117, 107, 135, 120, 98, 139, 235, 60, 232, 72, 103, 103, 117, 135, 140 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void onEvent(dramevel.ip.bi.@base.@event.IEvent @event)
		{
			if (@event.getType().isDescendant(dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor.VARIABLE_CHANGE))
			{
				// With hierarchy variables present, a change clears dkt and resets the object
				// cache of each hierarchy variable.
				if (hasHierarchyVariables)
				{
					dkt = false;
					java.util.Iterator iterator = ((java.util.List)variables).iterator();
					while (iterator.hasNext())
					{
						object listener = iterator.next();
						object target = listener;
						if (target is dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.variableprocessor.ProviderHierarchyVariable)
						{
							((dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.variableprocessor.ProviderHierarchyVariable)target).resetObjectCache();
						}
					}
				}
				// These flags make the next syncronizeWithServer call the server and make
				// submitVariables go through instead of returning early.
				dku = true;
				serverInSync = false;
			}
			else if (@event.getType() == dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor.VARIABLE_REFRESH_MODE)
			{
				// Matches only this exact type, not its descendants, unlike the check above.
				isVariableRefreshMode = true;
			}
			raiseEvent(@event.getType());
		}

		// Exposes serverInSync to other classes in this assembly.
		internal virtual bool isInSyncWithServer()
		{
			return serverInSync;
		}


		// Commits the values with BICS_PROV_SUBMIT_VARIABLES, rebuilds the variables from the
		// response and notifies requestors. It returns false when an earlier synchronization or
		// the submit itself reports missing input or no authority, and true after a complete
		// submit.
		[LineNumberTableAttribute(new byte[] { 161, 195, 118, 194, 139, 168, 107, 194, 203, 113, 103, 113, 112, 145, 103, 103, 167, 109, 109, 109, 109, 141, 99, 99, 112, 109, 205, 127, 4, 127, 4, 109, 180, 171, 127, 1, 162, 112, 109, 168, 103, 103, 135, 144, 109, 127, 1, 108, 105, 108, 239, 60, 233, 72, 199, 107, 139, 103, 103, 103, 103, 135 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool submitVariables()
		{
			// Already submitted with no changes since, so no server call is made.
			if (dkt && !dku)
			{
				return true;
			}
			// Validation runs only when variables were built. Otherwise the submit goes straight
			// to the server.
			if (setupDone)
			{
				syncronizeWithServer(false);
				if (badValueCombination)
				{
					return false;
				}
			}
			raiseEvent(dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor.BEFORE_VARIABLES_SUBMITTED);
			dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction rfcFunction = getRfcProxy().createFunctionWithoutGracefulFailure("BICS_PROV_SUBMIT_VARIABLES");
			dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure importingParameters = rfcFunction.getImportingParameters();
			importingParameters.set("I_VARIABLE_CONTAINER_HANDLE", getContainerHandle());
			// The refresh flag is sent only when the function declares it.
			if (importingParameters.hasField("I_VARIABLE_REFRESH_MODE"))
			{
				importingParameters.set("I_VARIABLE_REFRESH_MODE", isVariableRefreshMode);
			}
			rfcFunction.execute();
			dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure exportingParameters = rfcFunction.getExportingParameters();
			dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure tablesParameters = rfcFunction.getTablesParameters();
			dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable table = tablesParameters.getTable("E_T_META_VARIABLE");
			dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable table2 = tablesParameters.getTable("E_T_STATE_VARIABLE");
			dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable table3 = exportingParameters.getTable("E_TH_META_CHARACTERISTIC");
			dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable table4 = exportingParameters.getTable("E_TH_STATE_CHARACTERISTIC");
			dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable table5 = exportingParameters.getTable("E_TSX_SELECTION");
			dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable rfcTable = null;
			dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable rfcTable2 = null;
			if (tablesParameters.hasField("E_T_SUPPORTED_READ_MODES"))
			{
				rfcTable2 = tablesParameters.getTable("E_T_READ_MODE_INDEX_CATALOG");
				rfcTable = tablesParameters.getTable("E_T_SUPPORTED_READ_MODES");
			}
			dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable table6;
			if (!exportingParameters.hasField("E_T_MEMBERS"))
			{
				table6 = null;
			}
			else
			{
				table6 = exportingParameters.getTable("E_T_MEMBERS");
			}
			dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable table7;
			if (!exportingParameters.hasField("E_T_MEMBER_PRESENTATION"))
			{
				table7 = null;
			}
			else
			{
				table7 = exportingParameters.getTable("E_T_MEMBER_PRESENTATION");
			}
			dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.selection.SelectionAccessor selectionAccess = new dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.selection.SelectionAccessor(table5, table6, table7);
			// The submit response carries full metadata, so the variable lists are rebuilt in
			// place as in setup.
			setupVariables(table, table3, table2, table4, selectionAccess, rfcTable, rfcTable2);
			raiseEvent(dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor.VARIABLE_SETUP_CHANGE);
			// Returns before dkt is set, so the container is not marked submitted. The variables
			// were already rebuilt and VARIABLE_SETUP_CHANGE was already raised.
			if (exportingParameters.getBoolean("E_INPUT_NECESSARY") || exportingParameters.getBoolean("E_NO_AUTHORITY"))
			{
				return false;
			}
			// Requestors are added after the rebuild because they are looked up by variable name.
			if (exportingParameters.hasField("E_T_REQUESTORS"))
			{
				dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable table8 = exportingParameters.getTable("E_T_REQUESTORS");
				addRequestors(table8);
			}
			serverInSync = true;
			dkt = true;
			dku = false;
			// In preparation mode, each registered requestor that supports preparation is asked to
			// prepare, and the collected steps are executed before the submit events are raised.
			if (getApplication().isInPreparationMode())
			{
				dramevel.ip.bi.@base.application.preparation.impl.PreparationContext preparationContext = new dramevel.ip.bi.@base.application.preparation.impl.PreparationContext(getSessionAnchor());
				java.util.Iterator iterator = requestorList.iterator();
				while (iterator.hasNext())
				{
					dramevel.ip.bi.@base.application.variableprocessor.IVariableRequestor variableRequestor = (dramevel.ip.bi.@base.application.variableprocessor.IVariableRequestor)iterator.next();
					if (variableRequestor is dramevel.ip.bi.@base.application.preparation.IPreparationSupport)
					{
						dramevel.ip.bi.@base.application.preparation.IPreparationSupport preparationSupport = (dramevel.ip.bi.@base.application.preparation.IPreparationSupport)variableRequestor;
						if (preparationSupport.supportsPreparation())
						{
							preparationSupport.prepareForEvent(dramevel.ip.bi.@base.application.preparation.PreparationEvent.VARIABLE_CONTAINER_REQUESTOR_NOTIFICATION, preparationContext);
						}
					}
				}
				preparationContext.executePreparationSteps();
			}
			// The requestor notification is raised before the general VARIABLES_SUBMITTED event.
			raiseEvent(dramevel.ip.bi.@base.application.variableprocessor.IVariableRequestorBase.VARIABLES_SUBMITTED_REQUESTOR_NOTIFICATION);
			raiseEvent(dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor.VARIABLES_SUBMITTED);
			// The flags are set again after the events, so their final values do not depend on
			// what listeners changed. The result is therefore always true on this path.
			serverInSync = true;
			dkt = true;
			dku = false;
			badValueCombination = false;
			isVariableRefreshMode = false;
			return dkt;
		}

		// Returns dkt.
		public virtual bool isSubmitted()
		{
			return dkt;
		}


		// Adds the data provider handle to any outgoing function that declares that field, after
		// the base pre-processing. It uses the handle field that getContainerHandle fills.
		[LineNumberTableAttribute(new byte[] { 162, 40, 167, 103, 112, 145 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void doPreProcessing(dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction function)
		{
			base.doPreProcessing(function);
			dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure importingParameters = function.getImportingParameters();
			if (importingParameters.hasField("I_DATA_PROVIDER_HANDLE"))
			{
				importingParameters.set("I_DATA_PROVIDER_HANDLE", handle);
			}
		}

		// Goes through getVariables, so printing the container can trigger setup and a server
		// call.
		[LineNumberTableAttribute(677)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[NameSigAttribute("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			return ((java.lang.Object)getVariables()).ToString();
		}


		// This method, the other state-XML and DOM reader and writer methods, and processCommand
		// all throw UnsupportedOperationException.
		[LineNumberTableAttribute(687)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getStateXml(long mode)
		{
			throw new java.lang.UnsupportedOperationException();
		}

		[LineNumberTableAttribute(692)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void getStateXml(java.io.OutputStream outputStream, long mode)
		{
			throw new java.lang.UnsupportedOperationException();
		}

		[LineNumberTableAttribute(697)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.@base.service.xml.IDomReader getStateDomReader(long mode)
		{
			throw new java.lang.UnsupportedOperationException();
		}

		[LineNumberTableAttribute(702)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setStateByXml(string xml)
		{
			throw new java.lang.UnsupportedOperationException();
		}

		[LineNumberTableAttribute(707)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setStateByXml(java.io.InputStream inputStream)
		{
			throw new java.lang.UnsupportedOperationException();
		}

		[LineNumberTableAttribute(715)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setStateByXml(dramevel.ip.bi.@base.service.xml.IDomReader reader)
		{
			throw new java.lang.UnsupportedOperationException();
		}

		// Matches the unsupported setStateByXml methods.
		public virtual bool supportsSetState()
		{
			return false;
		}

		[LineNumberTableAttribute(731)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool readStateFromDom(dramevel.ip.bi.@base.service.xml.IDomReader domReader, bool defaultState)
		{
			throw new java.lang.UnsupportedOperationException();
		}

		[LineNumberTableAttribute(739)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void writeStateIntoDom(dramevel.ip.bi.@base.service.xml.IDomWriter domWriter, long mode, java.util.Collection ignoreVariables)
		{
			throw new java.lang.UnsupportedOperationException();
		}

		[LineNumberTableAttribute(747)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void writeStateIntoDom(dramevel.ip.bi.@base.service.xml.IDomWriter domWriter, long mode)
		{
			throw new java.lang.UnsupportedOperationException();
		}

		[LineNumberTableAttribute(755)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.@base.command.ICommandResult processCommand(dramevel.ip.bi.@base.command.ICommandParameterList command)
		{
			throw new java.lang.UnsupportedOperationException();
		}

		// Returns true, yet getVariantCatalog, applyVariant, getCurrentVariant and
		// applySampleValues throw UnsupportedOperationException.
		public virtual bool supportsVariants()
		{
			return true;
		}


		// Only the two document-bound context types depend on the VARIANT_CONTEXT_AO_DOCUMENT
		// capability and are false without a capability service. All other types return true.
		[LineNumberTableAttribute(new byte[] { 162, 142, 118, 108, 102, 152, 130 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool supportsVariantContextType(dramevel.ip.bi.@base.application.variableprocessor.variants.VariantContextType contextType)
		{
			if (contextType == dramevel.ip.bi.@base.application.variableprocessor.variants.VariantContextType.AO_DOCUMENT_MERGED || contextType == dramevel.ip.bi.@base.application.variableprocessor.variants.VariantContextType.AO_DOCUMENT_UNMERGED)
			{
				dramevel.ip.bi.@base.application.environment.ICapabilityService capabilityService = getSystemDescription().getCapabilityService();
				return capabilityService != null && getSystemDescription().getCapabilityService().isSupported((dramevel.ip.bi.@base.application.environment.SystemCapability)dramevel.ip.bi.bics.dataaccess.resource.bi.@base.BWProviderCapability.VARIANT_CONTEXT_AO_DOCUMENT);
			}
			return true;
		}

		[LineNumberTableAttribute(783)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.@base.application.variableprocessor.variants.IVariantCatalog getVariantCatalog()
		{
			throw new java.lang.UnsupportedOperationException();
		}

		[LineNumberTableAttribute(791)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool applyVariant(dramevel.ip.bi.@base.application.variableprocessor.variants.IVariant variant)
		{
			throw new java.lang.UnsupportedOperationException();
		}

		[LineNumberTableAttribute(799)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.@base.application.variableprocessor.variants.IVariant getCurrentVariant()
		{
			throw new java.lang.UnsupportedOperationException();
		}

		[LineNumberTableAttribute(808)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool applySampleValues(bool noMessages)
		{
			throw new java.lang.UnsupportedOperationException();
		}

		// Does not run setup, so it is false before the first build or after a reset clears the
		// list.
		[LineNumberTableAttribute(816)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool hasStateVariables()
		{
			if (stateVariables != null && stateVariables.size() > 0)
			{
				return true;
			}
			return false;
		}

		// Does not run setup. The result is null before the first build and is the same in-place
		// list afterwards.
		public virtual java.util.List getStateVariables()
		{
			return stateVariables;
		}


		// Pushes the current state with messages suppressed and tells requestors to synchronize.
		// It then clears dkt and, when any variables exist, discards them for a rebuild.
		[LineNumberTableAttribute(new byte[] { 162, 207, 104, 139, 103, 113, 102, 139 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void synchronizeStateVariables()
		{
			syncronizeWithServer(true);
			raiseEvent(dramevel.ip.bi.@base.application.variableprocessor.IVariableRequestorBase.VARIABLES_SYNCHRONIZE_STATE_VARIABLES);
			dkt = false;
			if (getVariables().size() > 0)
			{
				resetVariables();
				raiseEvent(dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor.VARIABLE_SETUP_CHANGE);
			}
		}


		// One line per variable, in list order, formatted as text, technical name in parentheses,
		// then the variable's display string. The builder is released by resolveAndRelease.
		[LineNumberTableAttribute(new byte[] { 162, 222, 112, 135, 98, 116, 105, 102, 108, 101, 130, 110, 108, 110, 108, 238, 53, 232, 77 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getDisplayString()
		{
			dramevel.ip.bi.util.builder.bi.BiStringBuilder nextAvailable = dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(ProviderVariableContainer).TypeHandle));
			java.util.List variables = getVariables();
			int count = 1;
			java.util.Iterator iterator = variables.iterator();
			while (iterator.hasNext())
			{
				object element = iterator.next();
				dramevel.ip.bi.@base.application.variables.IVariable variable = (dramevel.ip.bi.@base.application.variables.IVariable)element;
				// count acts as a first-line flag. Example: variables A and B give "A (a): x\nB
				// (b): y", with no leading or trailing newline.
				if (count == 0)
				{
					nextAvailable.append("\n");
				}
				else
				{
					count = 0;
				}
				nextAvailable.append(variable.getText());
				nextAvailable.append(" (");
				nextAvailable.append(variable.getTechnicalName());
				nextAvailable.append("): ");
				nextAvailable.append(variable.getDisplayString());
			}
			return nextAvailable.resolveAndRelease();
		}


		// Collects every variable whose technical name equals the argument exactly. Several
		// variables can share a name.
		[SignatureAttribute("(Ljava/lang/String;)Ljava/util/List<Lcom/sap/ip/bi/base/application/variableprocessor/IProcessorVariable;>;")]
		[LineNumberTableAttribute(new byte[] { 162, 247, 113, 136, 102, 130, 120, 103, 113, 102, 135, 232, 58, 232, 73, 102, 136 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual java.util.List getVariablesByTechnicalName(string name)
		{
			// A null or empty name returns the empty list without triggering setup.
			if (name == null || java.lang.String.instancehelper_length(name) == 0)
			{
				return java.util.Collections.emptyList();
			}
			setup();
			java.util.ArrayList arrayList = null;
			java.util.Iterator iterator = ((java.util.List)variables).iterator();
			while (iterator.hasNext())
			{
				object element = iterator.next();
				dramevel.ip.bi.@base.application.variableprocessor.IProcessorVariable processorVariable = (dramevel.ip.bi.@base.application.variableprocessor.IProcessorVariable)element;
				if (java.lang.String.instancehelper_equals(name, processorVariable.getTechnicalName()))
				{
					if (arrayList == null)
					{
						arrayList = new java.util.ArrayList(3);
					}
					arrayList.add(processorVariable);
				}
			}
			// With no match, the shared empty list is returned instead of a new one. The result
			// list is created only on the first match, with capacity 3.
			if (arrayList == null)
			{
				return java.util.Collections.emptyList();
			}
			return arrayList;
		}

		// Same as syncronizeWithServer(true), so messages are suppressed.
		[LineNumberTableAttribute(904)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool synchronizeServerState()
		{
			return syncronizeWithServer(true);
		}

		// Returns the live list, so changes made through it bypass notifyNewContent.
		[SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/base/application/variableprocessor/IVariableRequestor;>;")]
		public virtual java.util.List getVariableRequestors()
		{
			return requestorList;
		}


		// Every added requestor resets the container, so its variables are fetched again and
		// isSubmitted becomes false.
		[LineNumberTableAttribute(new byte[] { 163, 38, 109, 102 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void notifyNewVariableRequestor(dramevel.ip.bi.@base.application.variableprocessor.IVariableRequestor requestor)
		{
			requestorList.add(requestor);
			notifyNewContent();
		}


		// Removes the first equal entry, if any, and resets the container even when nothing was
		// removed.
		[LineNumberTableAttribute(new byte[] { 163, 47, 109, 102 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void notifyRemovalOfVariableRequestor(dramevel.ip.bi.@base.application.variableprocessor.IVariableRequestor requestor)
		{
			requestorList.remove(requestor);
			notifyNewContent();
		}

		// Always null.
		public virtual string getName()
		{
			return null;
		}

		// The container is its own provider processor.
		public virtual dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor getProviderVariableProcessor()
		{
			return this;
		}



		// Asks the server to cancel the pending variable input and applies the returned state in
		// popup mode. A function exception leaves every flag untouched. Systems without the
		// capability get UnsupportedOperationException.
		[LineNumberTableAttribute(new byte[] { 163, 64, 107, 113, 103, 113, 113, 135, 107, 161, 135, 103, 104, 135, 103, 157, 101, 144 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void cancel()
		{
			if (supportsVariableCancel())
			{
				dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction rfcFunction = getRfcProxy().createFunctionWithoutGracefulFailure("BICS_PROV_CANCEL_VARIABLES");
				dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure importingParameters = rfcFunction.getImportingParameters();
				importingParameters.set("I_VARIABLE_CONTAINER_HANDLE", getContainerHandle());
				importingParameters.set("I_MERGE_VARIABLES", getMergeVariables());
				rfcFunction.execute();
				// An error reported by the function stops the method before any local state
				// changes.
				if (rfcFunction.getException() != null)
				{
					return;
				}
				dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure exportingParameters = rfcFunction.getExportingParameters();
				// Guards applyServerState like a synchronization, so change events during it
				// cannot start a nested round trip.
				inServerSync = true;
				try
				{
					applyServerState(rfcFunction, true);
				}
				finally
				{
					inServerSync = false;
				}
				serverInSync = true;
				int num;
				// Example: E_SUBMIT_REQUIRED true gives num 0 and dkt false, and false gives dkt
				// true. Unlike in syncronizeWithServer, dkt can be raised here.
				if (exportingParameters.getBoolean("E_SUBMIT_REQUIRED"))
				{
					num = 0;
				}
				else
				{
					num = 1;
				}
				dkt = (num != 0);
				return;
			}
			throw new java.lang.UnsupportedOperationException("Variable Cancel is not supported but called.");
		}

		// Explicit interface form that narrows the inherited application to IApplication by
		// casting.
		[HideFromJavaAttribute]
		dramevel.ip.bi.@base.application.IApplication dramevel.ip.bi.@base.application.service.IService.getApplication()
		{
			return (dramevel.ip.bi.@base.application.IApplication)getApplication();
		}
	}
}
