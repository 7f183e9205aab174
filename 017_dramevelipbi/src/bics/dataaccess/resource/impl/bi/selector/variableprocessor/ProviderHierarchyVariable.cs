/*
 * Represents a hierarchy variable of a BI provider: an object variable with subtype hierarchy,
 * built from the RFC metadata and state structures passed to the ProviderObjectVariable base. It
 * fixes its type, subtype, value type and processing priority, reads its reference characteristic
 * from the metadata, and, whenever its object changes, asks its variable container to synchronize
 * with the server. Most other public and protected members forward unchanged to the base
 * implementation.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.@base.application.variables;
using IKVM.Attributes;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional.variableprocessor;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.selection;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.variableprocessor
{

	[ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.selector.optional.variableprocessor.IProviderHierarchyVariable" })]
	public class ProviderHierarchyVariable : ProviderObjectVariable, IProviderHierarchyVariable
	{

		// Adds no state of its own; metadata and state are kept by the base, which is where
		// getCharacteristicName reads metaData.
		[LineNumberTable(new byte[] { 159, 166, 107 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ProviderHierarchyVariable(ISystemService service, ProviderVariableContainer container, IRfcStructure metaData, IRfcStructure state)
			: base(service, container, metaData, state)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(32)]
		public override VariableType getVariableType()
		{
			return VariableType.OBJECT;
		}

		// Always true here, so callers can rely on getVariableSubType returning HIERARCHY.
		public override bool hasVariableSubType()
		{
			return true;
		}

		[LineNumberTable(48)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override VariableSubType getVariableSubType()
		{
			return VariableSubType.HIERARCHY;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(56)]
		public override bool isCompatible(IVariable variable)
		{
			// Only the main type is compared, not the subtype: any other variable whose type is
			// OBJECT counts as compatible, whatever its subtype.
			if (variable.getVariableType() == getVariableType())
			{
				return true;
			}
			return false;
		}

		[LineNumberTable(new byte[] { 11, 102, 109 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void handleChangedObject()
		{
			// The base handling runs first, then the container synchronizes with the server,
			// passing true; each change of the object therefore leads to a synchronization.
			base.handleChangedObject();
			container.syncronizeWithServer(true);
		}

		[LineNumberTable(70)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override dramevel.ip.bi.@base.application.@base.ValueType getValueType()
		{
			// Values of this variable are typed as upper-case strings.
			return dramevel.ip.bi.@base.application.@base.ValueType.UPPER_CASE_STRING;
		}

		public override int getProcessingPriority()
		{
			// The same priority for every hierarchy variable, regardless of its metadata or state.
			return 2;
		}

		[LineNumberTable(new byte[] { 33, 117, 113, 114, 162 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getCharacteristicName()
		{
			// Returns null when the metadata has no REFERENCE_CHAR field or the field is null or
			// empty; e.g. an empty value gives null rather than "".
			if (metaData.hasField("REFERENCE_CHAR"))
			{
				string @string = metaData.getString("REFERENCE_CHAR");
				if (@string != null && java.lang.String.instancehelper_length(@string) > 0)
				{
					return @string;
				}
			}
			return null;
		}

		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override bool checkValue(bool sendProxyRequest)
		{
			// This override and the ones after it up to getObjects pass their arguments to
			// ProviderObjectVariable and return its result unchanged, adding no hierarchy-specific
			// behavior.
			return base.checkValue(sendProxyRequest);
		}

		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void setObject(IObject io)
		{
			// Setting the object is handled entirely by the base class.
			base.setObject(io);
		}

		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void setValue(IVariable iv)
		{
			base.setValue(iv);
		}

		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override bool setInputString(string inputString)
		{
			// Input parsing and checking, like validateInputString and getInputString below, stay
			// with the base class; hierarchy input gets no extra checks here.
			return base.setInputString(inputString);
		}

		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override bool hasInputString()
		{
			return base.hasInputString();
		}

		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override IObject getObject(string inputString)
		{
			// Both getObject overloads, with and without an input string, come from the base.
			return base.getObject(inputString);
		}

		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override IObject getObject()
		{
			return base.getObject();
		}

		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override string getDisplayString()
		{
			return base.getDisplayString();
		}

		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override bool validateInputString(string inputString)
		{
			return base.validateInputString(inputString);
		}

		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override string getInputString()
		{
			return base.getInputString();
		}

		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override bool supportsStringInput()
		{
			return base.supportsStringInput();
		}

		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		public override IUnmodifiableList getObjects()
		{
			// Returns the base list unchanged.
			return base.getObjects();
		}

		[HideFromReflection]
		protected internal override void addState(IRfcTable selOptionsActual, IRfcTable selOptionsSubst, IRfcTable selOptionsDefault)
		{
			// Forwards the actual, substitution and default selection-option tables to the base in
			// the same order.
			base.addState(selOptionsActual, selOptionsSubst, selOptionsDefault);
		}

		[HideFromReflection]
		protected internal override void notifyNewState(IRfcStructure state, IRfcStructure oldState, SelectionAccessor selectionAccessor, bool variableChange)
		{
			// Hands the new and old state, the selection accessor and the variable-change flag to
			// the base unchanged.
			base.notifyNewState(state, oldState, selectionAccessor, variableChange);
		}
	}
}
