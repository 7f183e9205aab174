/*
 * Counts presentation columns for table design layouts. Most results are sums of the sizes of
 * result-set presentation lists on characteristics, their attributes, and hierarchy node types.
 * getMatrixFixedCount sizes the fixed area of one axis from the opposite axis, choosing between
 * two counting strategies depending on whether that axis has an active hierarchy.
 * getCharacteristicPresentations chooses which presentation list stands for a characteristic. That
 * choice feeds getResultSetPresentationSize and isVisible.
 */
namespace dramevel.ip.bi.bicsmodules.tabledesign.util
{
	using dramevel.ip.bi.bics.dataaccess.@base;
	using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
	using dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy;
	using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
	using dramevel.ip.bi.@base.application.@base;
	using IKVM.Attributes;

	public class TdUtilities : java.lang.Object
	{
		/// <summary>
		/// Any axis other than COLUMNS or ROWS throws NullPointerException. The result is taken
		/// from the other axis, plus one when scaling is shown. For example, rows with two
		/// characteristics of 2 and 1 presentations and no hierarchy give 3 fixed columns, or 4
		/// with scaling.
		/// </summary>
		public static int getMatrixFixedCount(IQueryView qv, TdAxis axis, bool hasScaling)
		{
			int scaling = hasScaling ? 1 : 0;
			IQvAxis otherAxis;
			if (axis == TdAxis.COLUMNS)
			{
				otherAxis = qv.getRowsAxis();
			}
			else if (axis == TdAxis.ROWS)
			{
				otherAxis = qv.getColumnsAxis();
			}
			else
			{
				throw java.lang.Throwable.__unmap(new java.lang.NullPointerException());
			}
			int fixedCount;
			if (otherAxis.isHierarchyActive())
			{
				fixedCount = matrixFixedCountIfUniversalHierarchy(otherAxis);
			}
			else
			{
				fixedCount = matrixFixedCountNoHier(otherAxis);
			}
			if (scaling != 0)
			{
				fixedCount = fixedCount + 1;
			}
			return fixedCount;
		}

		/// <summary>
		/// Sums the presentation counts of every result-set attribute, without removing duplicates.
		/// </summary>
		public static int getAttributePresentationSize(IQvCharacteristic characteristic)
		{
			IModifiableList resultSetAttributes = characteristic.getResultSetAttributes();
			int size = 0;
			java.util.Iterator iterator = ((java.util.List)resultSetAttributes).iterator();
			while (iterator.hasNext())
			{
				IQvAttribute attribute = (IQvAttribute)iterator.next();
				attribute.getResultSetPresentations();
				size += ((java.util.List)attribute.getResultSetPresentations()).size();
			}
			return size;
		}

		/// <summary>
		/// With a hierarchy, a visible node type replaces the characteristic's own list only if it
		/// has at least one more presentation than that list. Among the node types tied at the
		/// largest size, the first is used, unless there is more than one and the first is named
		/// "1HIER_REST", in which case the second is used. For example, with 2 own presentations,
		/// the threshold is 3. Visible nodes of sizes 3, 4 and 4 leave the two nodes of size 4
		/// tied.
		/// </summary>
		public static java.util.List getCharacteristicPresentations(IQvCharacteristic characteristic)
		{
			IRestrictedModifiableList resultSetPresentations = characteristic.getResultSetPresentations();
			java.util.ArrayList nodeTypes = new java.util.ArrayList();
			if (characteristic.isHierarchyAssigned())
			{
				int maxSize = ((java.util.List)resultSetPresentations).size() + 1;
				IQvHierarchy hierarchy = characteristic.getHierarchy();
				IUnmodifiableList nodeTypesExt = hierarchy.getNodeTypesExt();
				java.util.Iterator iterator = nodeTypesExt.iterator();
				while (iterator.hasNext())
				{
					IQvNodeType nodeType = (IQvNodeType)iterator.next();
					if (nodeType.isVisible())
					{
						int nodeSize = ((java.util.List)nodeType.getResultSetPresentations()).size();
						if (nodeSize > maxSize)
						{
							maxSize = nodeSize;
							((java.util.List)nodeTypes).clear();
							((java.util.List)nodeTypes).add(nodeType);
						}
						else if (nodeSize == maxSize)
						{
							((java.util.List)nodeTypes).add(nodeType);
						}
					}
				}
				if (!((java.util.List)nodeTypes).isEmpty())
				{
					if (((java.util.List)nodeTypes).size() > 1 && java.lang.String.instancehelper_equals(((IQvNodeType)((java.util.List)nodeTypes).get(0)).getName(), "1HIER_REST"))
					{
						resultSetPresentations = ((IQvNodeType)((java.util.List)nodeTypes).get(1)).getResultSetPresentations();
					}
					else
					{
						resultSetPresentations = ((IQvNodeType)((java.util.List)nodeTypes).get(0)).getResultSetPresentations();
					}
				}
			}
			return resultSetPresentations;
		}

		public static int getResultSetPresentationSize(IQvCharacteristic characteristic)
		{
			return getAttributePresentationSize(characteristic) + getCharacteristicPresentations(characteristic).size();
		}

		/// <summary>
		/// Characteristics share columns here, so only the largest presentation count is taken.
		/// Attribute presentations are then added once per attribute name across the axis. For
		/// example, characteristics with 2 and 3 presentations, attribute X (1 presentation) on
		/// both and Y (2 presentations) on one, give 3 + 1 + 2 = 6.
		/// </summary>
		private static int matrixFixedCountIfUniversalHierarchy(IQvAxis axis)
		{
			int maxPresentations = 0;
			java.util.Iterator iterator = ((java.util.List)axis.getCharacteristics()).iterator();
			while (iterator.hasNext())
			{
				IQvCharacteristic characteristic = (IQvCharacteristic)iterator.next();
				int size = ((java.util.List)characteristic.getResultSetPresentations()).size();
				if (size > maxPresentations)
				{
					maxPresentations = size;
				}
			}
			int count = maxPresentations;
			java.util.HashSet attributeNames = new java.util.HashSet();
			java.util.Iterator iterator2 = ((java.util.List)axis.getCharacteristics()).iterator();
			while (iterator2.hasNext())
			{
				IQvCharacteristic characteristic2 = (IQvCharacteristic)iterator2.next();
				java.util.Iterator iterator3 = ((java.util.List)characteristic2.getResultSetAttributes()).iterator();
				while (iterator3.hasNext())
				{
					IQvAttribute attribute = (IQvAttribute)iterator3.next();
					string name = attribute.getName();
					if (!attributeNames.contains(name))
					{
						attributeNames.add(name);
						count += ((java.util.List)attribute.getResultSetPresentations()).size();
					}
				}
			}
			return count;
		}

		/// <summary>
		/// Each characteristic adds its own columns. When its hierarchy is assigned and active and
		/// it shows at least one presentation, its count is raised to that of its widest node type.
		/// All attribute presentations are then added, with repeats across characteristics counted
		/// each time.
		/// </summary>
		private static int matrixFixedCountNoHier(IQvAxis axis)
		{
			int count = 0;
			IRestrictedModifiableList characteristics = axis.getCharacteristics();
			java.util.Iterator iterator = ((java.util.List)characteristics).iterator();
			while (iterator.hasNext())
			{
				IQvCharacteristic characteristic = (IQvCharacteristic)iterator.next();
				IRestrictedModifiableList resultSetPresentations = characteristic.getResultSetPresentations();
				int presentationCount = ((java.util.List)resultSetPresentations).size();
				int hierarchyActive = (characteristic.isHierarchyAssigned() && characteristic.getHierarchy().isActive()) ? 1 : 0;
				if (hierarchyActive != 0 && presentationCount > 0)
				{
					java.util.Iterator iterator2 = characteristic.getHierarchy().getNodeTypesExt().unmodifiableIterator();
					while (iterator2.hasNext())
					{
						IQvNodeType nodeType = (IQvNodeType)iterator2.next();
						if (((java.util.List)nodeType.getResultSetPresentations()).size() > presentationCount)
						{
							presentationCount = ((java.util.List)nodeType.getResultSetPresentations()).size();
						}
					}
				}
				count += presentationCount;
				IModifiableList resultSetAttributes = characteristic.getResultSetAttributes();
				java.util.Iterator iterator3 = ((java.util.List)resultSetAttributes).iterator();
				while (iterator3.hasNext())
				{
					IQvAttribute attribute = (IQvAttribute)iterator3.next();
					count += ((java.util.List)attribute.getResultSetPresentations()).size();
				}
			}
			return count;
		}

		public TdUtilities()
		{
		}

		/// <summary>
		/// A characteristic counts as visible when its attributes or its chosen presentation list
		/// contribute at least one column.
		/// </summary>
		public static bool isVisible(IQvCharacteristic characteristic)
		{
			if (getResultSetPresentationSize(characteristic) > 0)
			{
				return true;
			}
			return false;
		}
	}
}
