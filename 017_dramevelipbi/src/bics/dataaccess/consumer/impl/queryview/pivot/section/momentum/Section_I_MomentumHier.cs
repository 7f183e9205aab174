/*
 * Builds the core title states for a section whose axis shows its characteristics as a universal
 * hierarchy. init fills one list in a fixed order. First comes an anchor with presentation rows
 * for the hierarchy itself. Next, an anchor and rows are added for each distinct attribute name
 * across all characteristics. Last comes an optional scaling-factor title. The primary step
 * reports whether it added no rows, and the attribute step uses that to decide whether its first
 * row carries the section-first and block-start flags, so at most one row is marked first.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.section.momentum
{
	public class Section_I_MomentumHier : global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.section.momentum.Section_I_Momentum
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]{159, 186, 103})]
		public Section_I_MomentumHier(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.axis.IAxisDynamicAttributes dataset) : base(dataset)
		{
		}
		/// <summary>
		/// Always adds the hierarchy anchor, then one row per index up to the largest count of
		/// result-set presentations among the characteristics. Example: counts 2 and 3 give maxRows
		/// 3, so rows 0, 1 and 2 follow the anchor. Only row 0 carries a text, and rows 1 and 2
		/// point back to it. Returns true only when no row was added.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]{20, 98, 241, 69, 145, 232, 69, 194, 136, 116, 105, 137, 104, 227, 57, 235, 77, 131, 135, 146, 135, 115, 169, 108, 169, 104, 130, 104, 104, 200, 104, 109, 169, 104, 104, 104, 232, 56, 235, 75})]
		[IKVM.Attributes.Signature("(Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/pivot/section/momentum/ITitleState;>;)Z")]
		private bool createUniversalHierarchyPrimary(global::java.util.List l)
		{
			int isFirst = 1;
			int columns = m_dataset.getQueryViewAxis().countCharacteristics();
			// The anchor is added even when the axis has no characteristics.
			global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ITitleState anchor = TitleState.createUniversalHierarchyAnchor(m_dataset.getQueryViewAxis());
			l.add(anchor);
			int maxRows = 0;
			int dim;
			global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic qvch;
			global::dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableList displayedDimensions;
			int s;
			for (dim = 0; dim < columns; dim++)
			{
				qvch = m_dataset.getQueryViewAxis().getQvCharacteristic(dim);
				displayedDimensions = qvch.getResultSetPresentations();
				s = ((global::java.util.List) displayedDimensions).size();
				if (s > maxRows)
				{
					maxRows = s;
				}
			}
			global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ITitleState firstAttributeHeader = null;
			if (maxRows > 0)
			{
				// Axis text takes precedence. The first characteristic always exists here, because
				// maxRows > 0 needs at least one characteristic.
				string uniformStruct = m_dataset.getQueryViewAxis().getAxisText();
				if (uniformStruct == null)
				{
					global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic firstChar = m_dataset.getQueryViewAxis().getQvCharacteristic(0);
					// take text from first characteristic
					uniformStruct = firstChar.getText();
				}
				// Row 0 is the section's first row and opens both the block and the result-set
				// type.
				firstAttributeHeader = TitleState.createUniversalHierarchyPresentation(anchor, uniformStruct, 0, null);
				l.add(firstAttributeHeader);
				firstAttributeHeader.setIsFirst(isFirst != 0);
				isFirst = 0;
				// new block
				firstAttributeHeader.setFirstElementOfBlock(true);
				// first element of resultset
				firstAttributeHeader.setFirstElementOfType(true);
				// as this is used for dimensions
				firstAttributeHeader.setIsLastCharacteristic(true);
			}
			// Later rows have no text of their own and use row 0 as their header, which is already
			// set because this loop only runs when maxRows > 1.
			for (int r = 1; r < maxRows; r++)
			{
				global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ITitleState t = TitleState.createUniversalHierarchyPresentation(anchor, null, r, firstAttributeHeader);
				l.add(t);
				t.setIsFirst(false);
				// should indent .. only for dimensions
				t.setFirstElementOfBlock(false);
				// no new resultset - only for dimensions
				t.setFirstElementOfType(false);
				// as this is used for dimensions
				t.setIsLastCharacteristic(true);
			}
			// Still 1 only when no row consumed it, i.e. maxRows was 0.
			return isFirst != 0;
		}
		/// <summary>
		/// Walks the characteristics in axis order and their result-set attributes in list order.
		/// For each attribute name not seen before, it adds an anchor followed by one row per
		/// result-set presentation. A name that appears again on a later characteristic is skipped,
		/// so its anchor belongs to the first characteristic that carried it.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]{159, 107, 67, 130, 113, 166, 136, 180, 105, 169, 136, 112, 105, 201, 141, 235, 70, 184, 233, 69, 105, 169, 163, 104, 112, 145, 137, 103, 196, 104, 162, 104, 162, 117, 248, 44, 239, 33, 239, 55, 238, 160, 65})]
		[IKVM.Attributes.Signature("(Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/pivot/section/momentum/ITitleState;>;Z)V")]
		private void createUniversalHierarchyAttributes(global::java.util.List l, bool hideAttributesOfDimensions)
		{
			int _hideAttributesOfDimensions = (hideAttributesOfDimensions) ? 1 : 0;
			// The caller passes true when the primary part added no rows; the first attribute row
			// then gets both the section-first flag and the block-start flag.
			int isFirst = _hideAttributesOfDimensions;
			int isFirstOfBlock = isFirst;
			int columns = m_dataset.getQueryViewAxis().countCharacteristics();
			// Used only as a set of attribute names already emitted.
			global::java.util.HashMap sanityCheckNames = new global::java.util.HashMap();
			for (int i = 0; i < columns; i++)
			{
				global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic qvch = m_dataset.getQueryViewAxis().getQvCharacteristic(i);
				global::dramevel.ip.bi.@base.application.@base.IModifiableList attributes = qvch.getResultSetAttributes();
				for (int c = ((global::java.util.List) attributes).size(), j = 0; j < c; j++)
				{
					global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttribute confAttribute = ((global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttribute) ((global::java.util.List) attributes).get(j));
					string confName = confAttribute.getName();
					string confText = confAttribute.getText();
					if (!((global::java.util.Map) sanityCheckNames).containsKey(confName))
					{
						((global::java.util.Map) sanityCheckNames).put(confName, confName);
						// --- The title state for the attribute anchor
						global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ITitleState attributeAnchor = TitleState.createUniversalHierarchyAttributeAnchor(m_dataset.getAxisName(), qvch, i, confName);
						// --- End Universal Hierarchy Title State for the attribute anchor ---
						l.add(attributeAnchor);
						// An attribute with no presentations still gets its anchor but no rows.
						global::dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableList resultSetPresentation = confAttribute.getResultSetPresentations();
						int rows = ((global::java.util.List) resultSetPresentation).size();
						global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ITitleState firstAttributeHeader = null;
						for (int k = 0; k < rows; k++)
						{
							global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation pra = ((global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation) ((global::java.util.List) resultSetPresentation).get(k));
							// --- The title state for the attribute presentation
							global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ITitleState t = TitleState.createUniversalHierarchyAttributePresentation(attributeAnchor, firstAttributeHeader, pra, k, confText);
							// --- End Universal Hierarchy Title State for the attribute presentation ---
							l.add(t);
							// The first row of an attribute gets a null header, and later rows of
							// that attribute point to it.
							if (firstAttributeHeader == null)
							{
								firstAttributeHeader = t;
							}
							t.setIsFirst(isFirst != 0);
							// Cleared after the first emitted row so that no later row, for any
							// attribute, repeats these flags.
							isFirst = 0;
							t.setFirstElementOfBlock(isFirstOfBlock != 0);
							isFirstOfBlock = 0;
							// only for dimensions
							t.setFirstElementOfType(k == 0);
							// With 3 characteristics, only rows of attributes first met on
							// characteristic index 2 are marked last.
							t.setIsLastCharacteristic(i == (columns - 1));
						}
					}
				}
			}
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]{160, 100, 112, 113, 136})]
		[IKVM.Attributes.Signature("(Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/pivot/section/momentum/ITitleState;>;)V")]
		private void createScaling(global::java.util.List l)
		{
			// Appends the scaling-factor title only when the dataset reports a scaling unit in the
			// header.
			if (m_dataset.getHasScalingUnitInHeader())
			{
				global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ITitleState t = TitleState.createScalingFactorsTitle(m_dataset.getAxisName());
				l.add(t);
			}
		}
		/// <summary>
		/// The primary step must run before the attributes because its result feeds them, and
		/// scaling comes last. Sealed, so the order stays fixed for this class.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]{4, 166, 168, 168, 167, 119})]
		public sealed override void init()
		{
			global::java.util.ArrayList l = new global::java.util.ArrayList();
			bool anchorNeeded = createUniversalHierarchyPrimary(l);
			createUniversalHierarchyAttributes(l, anchorNeeded);
			createScaling(l);
			m_titleStatesCore = (global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ITitleState[]) l.toArray((object[]) new global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ITitleState[0]);
		}
	}
}
