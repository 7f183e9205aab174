/*
 * A variable whose value is one object picked from a list supplied by a remote function call. The
 * list is fetched once and cached. The current choice is stored as a name in the state row. Reads
 * resolve that name against the cached list, and writes check membership, store the new name and
 * raise a value-change event. The container feeds results in through notifyNewState and collects
 * the row through addState, and resetObjectCache makes the next list access call again.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.variableprocessor
{
	using System;
	using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.selection;
	using dramevel.ip.bi.@base.application.service;
	using dramevel.ip.bi.@base.application.service.rfcproxy;
	using dramevel.ip.bi.@base.application.variables;
	using dramevel.ip.bi.@base.application.variableprocessor;
	using dramevel.ip.bi.@base.application.@base;
	using dramevel.ip.bi.@base.application.@base.impl;
	using java;
	using IKVM.Attributes;
	
	[Implements(new string[] { "dramevel.ip.bi.base.application.variables.IObjectVariable" })]
	public abstract class ProviderObjectVariable : ProviderVariableBase, dramevel.ip.bi.@base.application.variables.IObjectVariable
	{
		// Row given to the constructor and written in place. Its VALUE_NAME field holds the
		// selected object's name, or an empty string once the selection is cleared.
		private IRfcStructure state;
		
		// Cache of supported objects that is filled on first use. Null means not loaded yet, and
		// the list is locked once filled.
		private IModifiableListBase supportedObjects;
		
		public virtual IObject getObject(string name)
		{
			return (IObject) getObjects().get(name);
		}
		
		public virtual IUnmodifiableList getObjects()
		{
			IRfcStructure data;
			if (supportedObjects == null)
			{
				IRfcFunction function = metaData.getRfcProxy().createFunctionWithoutGracefulFailure("BICS_PROV_VAR_OBJECT_VALUES");
				IRfcStructure imports = function.getImportingParameters();
				// The request is keyed by this variable's ID and the container handle.
				imports.set("I_VARIABLE_ID", metaData.getInt("ID"));
				imports.set("I_VARIABLE_CONTAINER_HANDLE", container.getContainerHandle());
				function.execute();
				IRfcStructure tables = function.getTablesParameters();
				IRfcTable objects = tables.getTable("E_T_OBJECTS");
				supportedObjects = ModifiableList.createModifiableList(getSessionAnchor(), objects.size());
				// An empty result table still yields an empty locked list, so no further call is
				// made until resetObjectCache.
				if (objects.size() > 0)
				{
					objects.firstRow();
					do 
					{
						// The table itself serves as the current row, so each pass reads the row
						// that nextRow moved to.
						data = (IRfcStructure) objects;
						supportedObjects.add(new ProviderObjectVariableMember(data.getString("NAME"), data.getString("TEXT")));
					}
					while (objects.nextRow());
				}
				supportedObjects.setLocked(true);
			}
			return supportedObjects;
		}
		
		public virtual IObject getObject()
		{
			return getObject(state.getString("VALUE_NAME"));
		}
		
		protected internal virtual void handleChangedObject()
		{
			raiseEvent(IVariableProcessor.VARIABLE_VALUE_CHANGE);
		}
		
		public virtual void setObject(IObject newValue)
		{
			if (getObjects().contains(newValue) || newValue == null)
			{
				
				// Nothing is written and no event is raised when the stored name already matches,
				// so setting the current object again is silent.
				if (!java.lang.String.instancehelper_equals(state.getString("VALUE_NAME"), (object) (newValue != null ? newValue.getName() : "")) && (!object.ReferenceEquals(newValue, getObject()) || newValue == null))
				{
					if (newValue == null)
					{
						state.set("VALUE_NAME", "");
					}
					else
					{
						state.set("VALUE_NAME", newValue.getName());
					}
					handleChangedObject();
				}
			}
			else
			{
				// Objects outside the supported list are refused, while null is accepted and
				// clears the selection.
				throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
			}
		}
		
		public ProviderObjectVariable(IServiceBase service, ProviderVariableContainer container, IRfcStructure specification, IRfcStructure state) : base(service, container, specification)
		{
			this.state = state;
		}
		
		protected internal override void addState(IRfcTable stateTable, IRfcTable queryTable, IRfcTable exitTable)
		{
			stateTable.appendRow(state);
		}
		
		protected internal override void notifyNewState(IRfcStructure data, IRfcStructure queryData, SelectionAccessor queryAccessor, bool cancel)
		{
			if (data != null)
			{
				// A null data row keeps the current state, but the event below is still raised.
				state.setCorrespondingFields(data);
			}
			if (!cancel)
			{
				raiseEvent(IVariableProcessor.VARIABLE_VALUE_CHANGE);
			}
			else
			{
				raiseEvent(IVariableProcessor.VARIABLE_VALUE_CANCELED);
			}
		}
		
		public override VariableType getVariableType()
		{
			return VariableType.OBJECT;
		}
		
		public override string getDisplayString()
		{
			IObject value_Renamed = getObject();
			if (value_Renamed == null)
			{
				return "";
			}
			if (value_Renamed.getText() == null || java.lang.String.instancehelper_length(value_Renamed.getText()) == 0)
			{
				return value_Renamed.getName();
			}
			else
			{
				// Text and name are joined as "Text (NAME)". For example, text Sales and name S1
				// give "Sales (S1)". With empty or null text, only the name is shown.
				return new java.lang.StringBuilder(java.lang.String.valueOf((object) value_Renamed.getText())).append(" (").append(value_Renamed.getName()).append(")").ToString();
			}
		}
		
		public override void setValue(IVariable variable)
		{
			if (isCompatible(variable))
			{
				if (variable is IProcessorVariable)
				{
					variable = ((IProcessorVariable) variable).getVariable();
				}
				IObject sourceObject = ((IObjectVariable) variable).getObject();
				// The source object is looked up by name in this variable's own list, so the
				// stored object comes from this list rather than being the source's instance.
				IObject newObject = sourceObject == null ? null : getObject(sourceObject.getName());
				setObject(newObject);
			}
			else
			{
				throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
			}
		}
		
		public override bool supportsStringInput()
		{
			return true;
		}
		
		public override string getInputString()
		{
			if (getObject() == null)
			{
				return "";
			}
			return getObject().getName();
		}
		
		public override bool hasInputString()
		{
			return true;
		}
		
		public override bool setInputString(string inputString)
		{
			IObject io = getObject(inputString);
			// When the lookup finds nothing, io is null and any current selection is cleared, even
			// though false is then returned.
			if (!object.ReferenceEquals(getObject(), io))
			{
				setObject(io);
			}
			// Empty or null input counts as a request to clear, so only a non-empty name without a
			// match fails.
			if (io == null && inputString != null && java.lang.String.instancehelper_length(inputString) != 0)
			{
				return false;
			}
			return true;
		}
		
		public override bool validateInputString(string inputString)
		{
			IObject io = getObject(inputString);
			if (io == null && inputString != null && java.lang.String.instancehelper_length(inputString) != 0)
			{
				return false;
			}
			return true;
		}
		
		public override bool checkValue(bool mandatory)
		{
			if (isMandatory() && getObject() == null)
			{
				return false;
			}
			return true;
		}
		
		internal virtual void resetObjectCache()
		{
			// The next getObjects call fetches the list again.
			supportedObjects = null;
		}
	}
}
