/*
 * Writes parts of a query state into a DOM through an IDomWriter, as nested nodes opened by
 * addNode and closed by nodeCompleted. Each open call must be matched by a close in the same
 * order, or later nodes land inside the wrong parent. serializeAttributeContainer either hands
 * info-object containers to another method, or writes attribute references for member access and
 * selection plus an empty CUSTOM_PARAMETERS node. serializeDrillManager writes one
 * DRILL_OPERATIONS node with a child for each drill operation that is still current. The mode
 * argument is passed on but not read here.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;

#pragma warning disable 1591

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.@base
{
	public partial class StateDomSerializer : java.lang.Object, IStateDomSerializer
	{
		[LineNumberTable(174)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public StateDomSerializer()
		{
		}
		
		[LineNumberTable(new byte[]
		{163, 152, 107, 110, 101, 162, 113, 107, 
			140, 102, 114, 101, 145, 166, 166, 107, 
			166, 113, 107, 140, 102, 114, 101, 177, 
			166, 166, 107, 134})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void serializeAttributeContainer(IAttributeContainer container, global::dramevel.ip.bi.@base.service.xml.IDomWriter domWriter, long mode)
		{
			global::dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.StateDomSerializer stateDomSerializer = this;
			// Info-object containers are written entirely by
			// serializeInfoObjectAttributeContainer, and the early return skips every node below.
			if (container is IInfoObjectAttributeContainer)
			{
				stateDomSerializer.serializeInfoObjectAttributeContainer((IInfoObjectAttributeContainer)container, domWriter, mode);
				return ;
			}
			// With no attributes, the member-access ATTRIBUTES node is left out, but SELECTION and
			// CUSTOM_PARAMETERS are still written.
			bool flag = container.getAttributes().size() > 0;
			if (flag)
			{
				domWriter.addNode("ATTRIBUTES");
				dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType presentationType = container.getAttributePresentationTypeBinding(dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.MEMBER_ACCESS);
				// A bound presentation type replaces the explicit list: the node then carries only
				// a binding attribute holding the type's name, and no ATTRIBUTE children.
				bool flag2 = presentationType != null;
				if (flag2)
				{
					domWriter.addNodeAttribute("binding", presentationType.getName());
				}
				else
				{
					stateDomSerializer.writeListObjectReferences(domWriter, "ATTRIBUTE", container.getMemberAccessAttributes());
				}
				// Closes ATTRIBUTES. It must come before SELECTION is opened, so that SELECTION is
				// a sibling and not a child.
				domWriter.nodeCompleted();
			}
			// SELECTION is written every time, even when empty, and stays open until the
			// nodeCompleted that follows the inner block.
			domWriter.addNode("SELECTION");
			bool flag3 = container.getAttributes().size() > 0;
			if (flag3)
			{
				domWriter.addNode("ATTRIBUTES");
				// Makes the same binding-or-list choice as above, this time using the SELECTION
				// presentation type and the selection attributes.
				dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType presentationType = container.getAttributePresentationTypeBinding(dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.SELECTION);
				bool flag2 = presentationType != null;
				if (flag2)
				{
					domWriter.addNodeAttribute("binding", presentationType.getName());
				}
				else
				{
					stateDomSerializer.writeListObjectReferences(domWriter, "ATTRIBUTE", container.getSelectionAttributes());
				}
				domWriter.nodeCompleted();
			}
			domWriter.nodeCompleted();
			// Written as an empty node, with no attributes or children.
			domWriter.addNode("CUSTOM_PARAMETERS");
			domWriter.nodeCompleted();
		}
		
		[LineNumberTable(new byte[]
		{171, 103, 107, 114, 145, 171, 157, 130, 
			127, 2, 123, 127, 6, 150, 112, 178, 
			230, 51, 235, 82, 102})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void serializeDrillManager(global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy.IDrillManagerBase drillManager, global::dramevel.ip.bi.@base.service.xml.IDomWriter domWriter, long mode)
		{
			domWriter.addNode("DRILL_OPERATIONS");
			// The initial drill level is widened to long for the attribute.
			domWriter.addNodeAttribute("DRILL_LEVEL", (long)drillManager.getInitialDrillLevel());
			domWriter.addNodeAttribute("useHierarchySettings", drillManager.isUseNodeVisibilitySettings());
			// When there is no operations list, DRILL_OPERATIONS holds only its two attributes.
			bool flag = drillManager.getDrillOperations() != null;
			if (flag)
			{
				java.util.Iterator iterator = drillManager.getDrillOperations().iterator();
				while (iterator.hasNext())
				{
					global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy.IDrillManagerOperationInternal drillManagerOperationInternal = (global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy.IDrillManagerOperationInternal)iterator.next();
					global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy.IDrillManagerOperationInternal drillManagerOperationInternal2 = drillManagerOperationInternal;
					// An operation is written only if its node is valid and the node reports this
					// very object, compared by reference, as its last drill operation. For
					// example, with two operations on one node, only the later one recorded on the
					// node appears.
					bool flag2 = drillManagerOperationInternal2.getNode().isValid() && drillManagerOperationInternal2.getNode().getLastDrillOperation() == drillManagerOperationInternal;
					if (flag2)
					{
						// Each operation node is named after its characteristic member and tagged
						// with the member node's type name.
						domWriter.addNode("DRILL_OPERATION", drillManagerOperationInternal2.getNode().getCharacteristicMember().getName());
						domWriter.addNodeAttribute("nodeType", drillManagerOperationInternal2.getNode().getCharacteristicMember().getNode().getNodeType().getName());
						domWriter.addElement("DRILL_STATE", drillManagerOperationInternal2.getDrillState().getName());
						// The DRILL_LEVEL element appears only for EXPANDED operations; for any
						// other state it is left out.
						bool flag3 = drillManagerOperationInternal2.getDrillState() == dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.EXPANDED;
						if (flag3)
						{
							domWriter.addElement("DRILL_LEVEL", (long)drillManagerOperationInternal2.getLevels());
						}
						domWriter.nodeCompleted();
					}
				}
			}
			// Closes DRILL_OPERATIONS, the node opened at the start of this method.
			domWriter.nodeCompleted();
		}
	}
}

#pragma warning restore 1591
