/*
 * Represents a characteristic for a design-time variable. It adds no state or logic of its own:
 * the constructor hands the cube and the provider characteristic to DtCharacteristic, and every
 * behaviour comes from that base class. The explicit interface members pass each call on
 * IDtCharacteristic, IDtAttributeContainer and IDtInfoObjectMemberAccessor to the inherited public
 * method of the same name, with the arguments unchanged. Callers therefore get the same results
 * whether they use the interface or the class.
 */
using IKVM.Attributes;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.cube;
using dramevel.ip.bi.bics.dataaccess.consumer.designtime.model;
using dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.cube;
using dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection;
using dramevel.ip.bi.bics.dataaccess.@base;
using dramevel.ip.bi.bics.dataaccess.provider.designtime.variable;
using dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.variable;
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.variable
{
	[Modifiers(Modifiers.Super)]
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.variable.IDtVariableCharacteristic" })]
	internal sealed class DtVariableCharacteristic : DtCharacteristic, IDtVariableCharacteristic, IDtCharacteristic, IDtAttributeContainer, IDtInfoObject, IDtInfoObjectMemberAccessor, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.consumer.designtime.IDtObjectWithCapabilities
	{
		// Passes both arguments to the DtCharacteristic constructor unchanged; this class keeps no
		// fields, so all state lives in the base.
		[LineNumberTable(new byte[] { 159, 153, 104 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal DtVariableCharacteristic(DtCube dtCube, IProviderDtVariableCharacteristic providerCharacteristic) : base(dtCube, providerCharacteristic)
		{
		}

		[HideFromJava]
		IDtDimension dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtCharacteristic.getDimension()
		{
			// An explicit interface member cannot be called by its simple name, so this call
			// resolves to the inherited public getDimension and does not recurse into itself.
			return getDimension();
		}

		[HideFromJava]
		IDtHierarchyBase dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtCharacteristic.getAssignedHierarchy()
		{
			return getAssignedHierarchy();
		}

		[HideFromJava]
		IDtHierarchy dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtCharacteristic.getHierarchy(string hierarchyName)
		{
			// The hierarchy name goes through as given; how an unknown or null name is handled is
			// up to the base method.
			return getHierarchy(hierarchyName);
		}

		[HideFromJava]
		IDtComponentList dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtCharacteristic.getSelectionState()
		{
			// Selection state and selection space (next member) are two separate base lists, each
			// passed on as is.
			return getSelectionState();
		}

		[HideFromJava]
		IDtComponentList dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtCharacteristic.getSelectionSpace()
		{
			return getSelectionSpace();
		}

		[HideFromJava]
		IRestrictedModifiableList dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtAttributeContainer.getMemberAccessAttributes()
		{
			// Only the return type is adapted here to match IDtAttributeContainer; the list
			// returned is whatever the base returns.
			return getMemberAccessAttributes();
		}

		[HideFromJava]
		IDtInfoObjectMember dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMemberAccessor.getMember(string name)
		{
			return getMember(name);
		}

		[HideFromJava]
		IDtInfoObjectMember dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMemberAccessor.getMember(string name, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation)
		{
			// Both overloads pass straight through, so the overload without presentation keeps
			// whatever default the base applies.
			return getMember(name, presentation);
		}
	}
}
