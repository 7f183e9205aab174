/*
 * An object-type variable whose values are member sets. It fixes the type, subtype and value type
 * it reports, and inherits selection, string input and state exchange from the object-variable
 * base. The constructor passes the service, container, metadata and state row straight through.
 * Every other override only forwards to the base method with the same arguments, so behaviour
 * changes belong in the base class.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.variableprocessor
{
	using System;
	using dramevel.ip.bi.bics.dataaccess.@base.constants;
	using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.selection;
	using dramevel.ip.bi.@base.application.service;
	using dramevel.ip.bi.@base.application.service.rfcproxy;
	using dramevel.ip.bi.@base.application.variables;
	using dramevel.ip.bi.@base.application.@base;
	using dramevel.ip.bi.@base.application.@base.impl;
	using System.ComponentModel;
	using IKVM.Attributes;
	
	public class ProviderMemberSetVariable : ProviderObjectVariable
	{
		public override VariableType getVariableType()
		{
			// Same type the base reports, and the value isCompatible compares against.
			return VariableType.OBJECT;
		}
		
		public ProviderMemberSetVariable(IServiceBase service, ProviderVariableContainer container, IRfcStructure metaData, IRfcStructure state) : base(service, container, metaData, state)
		{
		}
		
		public override bool hasVariableSubType()
		{
			// True here, so callers go on to read getVariableSubType and get MEMBER_SET.
			return true;
		}
		
		public override VariableSubType getVariableSubType()
		{
			return VariableSubType.MEMBER_SET;
		}
		
		public override bool isCompatible(IVariable variable)
		{
			// Only the type is compared, not the subtype, so any OBJECT variable counts as
			// compatible, and setValue then matches its object by name.
			if (variable.getVariableType() == getVariableType())
			{
				return true;
			}
			return false;
		}
		
		public override dramevel.ip.bi.@base.application.@base.ValueType getValueType()
		{
			return dramevel.ip.bi.@base.application.@base.ValueType.UPPER_CASE_STRING;
		}
		
		// synthetic
		[EditorBrowsable(EditorBrowsableState.Never), Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		public override bool checkValue(bool b)
		{
			// Forwards to the base, which returns false only when the variable is mandatory and no
			// object is selected.
			return base.checkValue(b);
		}
		
		// synthetic
		[EditorBrowsable(EditorBrowsableState.Never), Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		public override void setObject(IObject io)
		{
			// Forwards to the base, which rejects objects outside the supported list and raises a
			// value-change event only when the stored name changes.
			base.setObject(io);
		}
		
		// synthetic
		[EditorBrowsable(EditorBrowsableState.Never), Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		public override void setValue(IVariable iv)
		{
			base.setValue(iv);
		}
		
		// synthetic
		[EditorBrowsable(EditorBrowsableState.Never), Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		public override bool setInputString(string s)
		{
			// Forwards to the base, which returns false for a non-empty name with no matching
			// supported object.
			return base.setInputString(s);
		}
		
		// synthetic
		[EditorBrowsable(EditorBrowsableState.Never), Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		public override bool hasInputString()
		{
			return base.hasInputString();
		}
		
		// synthetic
		[EditorBrowsable(EditorBrowsableState.Never), Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		public override IObject getObject(string s)
		{
			return base.getObject(s);
		}
		
		// synthetic
		[EditorBrowsable(EditorBrowsableState.Never), Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		public override IObject getObject()
		{
			return base.getObject();
		}
		
		// synthetic
		[EditorBrowsable(EditorBrowsableState.Never), Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		public override string getDisplayString()
		{
			return base.getDisplayString();
		}
		
		// synthetic
		[EditorBrowsable(EditorBrowsableState.Never), Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		public override bool validateInputString(string s)
		{
			return base.validateInputString(s);
		}
		
		// synthetic
		[EditorBrowsable(EditorBrowsableState.Never), Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		public override string getInputString()
		{
			return base.getInputString();
		}
		
		// synthetic
		[EditorBrowsable(EditorBrowsableState.Never), Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		public override bool supportsStringInput()
		{
			return base.supportsStringInput();
		}
		
		// synthetic
		[EditorBrowsable(EditorBrowsableState.Never), Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		public override IUnmodifiableList getObjects()
		{
			// Forwards to the base, which loads the supported objects once and then serves the
			// cached, locked list.
			return base.getObjects();
		}
		
		// synthetic
		[HideFromReflection]
		protected internal override void addState(IRfcTable stateTable, IRfcTable queryTable, IRfcTable exitTable)
		{
			// Forwards to the base, which appends only the state row and leaves the query and exit
			// tables untouched.
			base.addState(stateTable, queryTable, exitTable);
		}
		
		// synthetic
		[HideFromReflection]
		protected internal override void notifyNewState(IRfcStructure data, IRfcStructure queryData, SelectionAccessor queryAccessor, bool cancel)
		{
			// Forwards to the base: state fields are copied from data when data is present, then
			// either a change event or a cancel event is raised, depending on cancel.
			base.notifyNewState(data, queryData, queryAccessor, cancel);
		}
		
		// synthetic
		[HideFromReflection]
		protected internal override void handleChangedObject()
		{
			base.handleChangedObject();
		}
	}
}
