/*
 * Represents a design-time characteristic that belongs to a query variable rather than to the
 * query itself. Identity and capabilities come from the owning ProviderDtVariable: the name,
 * whether selection state is supported, the selection capabilities built from the variable's
 * metadata, and whether any hierarchies exist. Before attribute setup, the shared RFC attributes
 * table is moved to the row whose CHAR_ID matches this characteristic. The remaining overrides and
 * interface members forward to the base characteristic.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using java;
using java.util;
using dramevel.ip.bi.bics.dataaccess.provider.designtime;
using dramevel.ip.bi.bics.dataaccess.provider.designtime.cube;
using dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy;
using dramevel.ip.bi.bics.dataaccess.provider.designtime.selection;
using dramevel.ip.bi.bics.dataaccess.provider.designtime.variable;
using dramevel.ip.bi.bics.dataaccess.provider.@base;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.selection;
using dramevel.ip.bi.@base.application.service.rfcproxy;
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.variable
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.dataaccess.provider.designtime.variable.IProviderDtVariableCharacteristic"
	})]
	public partial class ProviderDtVariableCharacteristic : ProviderDtCharacteristic, IProviderDtVariableCharacteristic, IProviderDtCharacteristic, IProviderDtInfoObjectAttributeContainer, IProviderDtAttributeContainer, IProviderDtInfoObject, dramevel.ip.bi.@base.application.@base.IObject, IProviderDtInfoObjectMemberAccessor, IProviderCapability
	{
		// The owning variable. It is assigned only after setupAttributes runs in the constructor,
		// so anything reached from setupAttributes must not depend on it.
		internal dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.variable.ProviderDtVariable variable;

		[LineNumberTable(new byte[]
		{
			159,
			189,
			139,
			102,
			101,
			107,
			7,
			243,
			72,
			103
		}), MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void setupAttributes(IRfcTable attributesTable)
		{
			// An empty table is passed straight to the base without moving the cursor.
			if (!((List)attributesTable).isEmpty())
			{
				attributesTable.firstRow();
				// Scans forward from the first row until CHAR_ID equals this characteristic's id.
				// If the first row already matches, the cursor stays there.
				while (((IRfcStructure)attributesTable).getInt("CHAR_ID") != getId())
				{
					// When no row matches, the loop stops on the last row, and the base then reads
					// from that non-matching row.
					if (!attributesTable.hasNext())
					{
						break;
					}
					attributesTable.nextRow();
				}
			}
			// The base reads attributes from wherever the cursor has been left.
			base.setupAttributes(attributesTable);
		}

		[LineNumberTable(new byte[]
		{
			159,
			166,
			106,
			113,
			103
		}), MethodImpl(MethodImplOptions.NoInlining)]
		internal ProviderDtVariableCharacteristic(ProviderDtVariable variable, ProviderDtQuery query, IRfcStructure characteristicData) : base(query, characteristicData)
		{
			// Runs after the base constructor, using the query's shared attributes table rather
			// than one that was passed in.
			setupAttributes(query.getDefinitionAccessor().getAttributesTable());
			this.variable = variable;
		}

		[LineNumberTable(31), MethodImpl(MethodImplOptions.NoInlining)]
		public override string getName()
		{
			// The name comes from the variable, not from this characteristic's own metadata.
			return variable.getName();
		}

		[LineNumberTable(new byte[]
		{
			159,
			178,
			103,
			123
		}), MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void configureGetMemberPresentations(IRfcFunction function)
		{
			IRfcStructure importingParameters = function.getImportingParameters();
			// Only the info-object name from metadata is written into the function's importing
			// parameters. The base configuration is not called.
			importingParameters.@set("I_IOBJ_NAME", metaData.getString("NAME"));
		}

		[LineNumberTable(42), MethodImpl(MethodImplOptions.NoInlining)]
		public override bool supportsSelectionState()
		{
			// Selection state is supported only for input-enabled variables.
			return variable.isInputEnabled();
		}

		[LineNumberTable(new byte[]
		{
			13,
			107,
			150
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override IProviderDtSelectionCapabilities getSelectionStateCapabilities()
		{
			// Built lazily from the variable's metadata on the first call, then cached in the
			// inherited field for later calls.
			if (selectionCapabilities == null)
			{
				selectionCapabilities = new ProviderDtVariableSelectionCapabilities(variable.getMetaData());
			}
			return selectionCapabilities;
		}

		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/designtime/hierarchy/ProviderDtHierarchy;>;"), LineNumberTable(new byte[]
		{
			21,
			112,
			136
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override List getHierarchies()
		{
			// A variable without a subtype reports no hierarchies. Collections.emptyList returns
			// an immutable shared empty list, so callers must not add to it.
			if (variable.getSubType() == null)
			{
				return Collections.emptyList();
			}
			return base.getHierarchies();
		}

		// This and the following overrides only pass through to the base implementation.
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic), EditorBrowsable(EditorBrowsableState.Never), LineNumberTable(1), MethodImpl(MethodImplOptions.NoInlining)]
		public override List getSupportedCapabilities()
		{
			return base.getSupportedCapabilities();
		}

		[EditorBrowsable(EditorBrowsableState.Never), Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic), LineNumberTable(1), MethodImpl(MethodImplOptions.NoInlining)]
		public override bool isActiveHierarchyMandatory()
		{
			return base.isActiveHierarchyMandatory();
		}

		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic), EditorBrowsable(EditorBrowsableState.Never), MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(1)]
		public override ProviderDtComponentList getSelectionState()
		{
			return base.getSelectionState();
		}

		[EditorBrowsable(EditorBrowsableState.Never), Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic), LineNumberTable(1), MethodImpl(MethodImplOptions.NoInlining)]
		public override ProviderDtComponentList getSelectionSpace()
		{
			return base.getSelectionSpace();
		}

		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic), EditorBrowsable(EditorBrowsableState.Never), MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(1)]
		public override bool supports(CapabilityBase cb)
		{
			return base.supports(cb);
		}

		[EditorBrowsable(EditorBrowsableState.Never), Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic), LineNumberTable(1), MethodImpl(MethodImplOptions.NoInlining)]
		public override bool isStructure()
		{
			return base.isStructure();
		}

		// These explicit interface members forward to the class's own methods, so each interface
		// view returns the same objects.
		[HideFromJava]
		IProviderDtDimension IProviderDtCharacteristic.getDimension()
		{
			return getDimension();
		}

		[HideFromJava]
		IProviderDtHierarchyBase IProviderDtCharacteristic.getHierarchy()
		{
			return getHierarchy();
		}

		[HideFromJava]
		IProviderDtCube IProviderDtInfoObject.getCube()
		{
			return __n9e83955064f32da08457e9be();
		}

		[HideFromJava]
		IProviderDtLiteralMember IProviderDtInfoObject.createPresentationLiteralMember()
		{
			return createPresentationLiteralMember();
		}
	}
}
