/*
 * Copies design-time hierarchy node types into an RFC table. For each node type, one row gets its
 * ID and presentation bit list, and a nested ATTRIBUTES table gets one row per member access
 * attribute with its name and presentation bit list. One overload writes a single node type, and
 * the other writes every node type of a hierarchy in iteration order.
 */
using System.Runtime.CompilerServices;
using java.lang;
using java.util;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.bics.dataaccess.provider.designtime;
using dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy
{
	public class ProviderDtHierarchyNodeTypeRfcMapper : Object
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 167, 102, 113, 114, 108, 125, 102, 113, 247,
			61, 232, 69
		})]
		private static void fillTable(IRfcTable rfcTable, ProviderDtNodeType nodeType)
		{
			rfcTable.appendRow();
			((IRfcStructure)rfcTable).set("ID", nodeType.getId());
			((IRfcStructure)rfcTable).set("PRESENTATIONS", nodeType.getMemberAccessPresentationsAsBitList(false));
			// The nested table is fetched after appendRow, through the same structure view used
			// for ID and PRESENTATIONS.
			IRfcTable table = ((IRfcStructure)rfcTable).getTable("ATTRIBUTES");
			Iterator iterator = nodeType.getMemberAccessAttributes().iterator();
			while (iterator.hasNext())
			{
				IProviderDtAttribute providerDtAttribute = (IProviderDtAttribute)iterator.next();
				table.appendRow();
				((IRfcStructure)table).set("NAME", providerDtAttribute.getName());
				((IRfcStructure)table).set("PRESENTATIONS", ((ProviderDtInfoObject)providerDtAttribute).getMemberAccessPresentationsAsBitList(false));
			}
		}

		[LineNumberTable(12)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ProviderDtHierarchyNodeTypeRfcMapper()
		{
		}

		[LineNumberTable(new byte[] { 159, 163, 103 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void addNodeTypePresentattions(IRfcTable rfcTable, ProviderDtNodeType nodeType)
		{
			fillTable(rfcTable, nodeType);
		}

		[LineNumberTable(new byte[] { 159, 184, 125, 39, 168 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void addNodeTypePresentattions(IRfcTable rfcTable, ProviderDtHierarchy hierarchy)
		{
			Iterator iterator = hierarchy.getNodeTypes().iterator();
			while (iterator.hasNext())
			{
				ProviderDtNodeType nodeType = (ProviderDtNodeType)iterator.next();
				// A hierarchy without node types adds no rows.
				fillTable(rfcTable, nodeType);
			}
		}
	}
}
