/*
 * Builds the header title states for an axis shown as a universal hierarchy. init collects them
 * into one list in three fixed steps and stores the result as the m_titleStatesCore array. First
 * come an anchor and one presentation cell per hierarchy level, then an anchor plus presentation
 * cells for each distinct result-set attribute, and finally an optional scaling-factors title. The
 * flag returned by the first step tells the second whether a cell has already been marked first,
 * so the steps must run in this order. All axis data is read through m_dataset.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.tabledesign
{
	
	using IQvAttribute = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttribute;
	using IQvCharacteristic = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic;
	using IAxisDynamicAttributes = dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.axis.IAxisDynamicAttributes;
	using IManagedLevelAxis = dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.axis.IManagedLevelAxis;
	using IManagedLevelAxisMaker = dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.axis.IManagedLevelAxisMaker;
	using ITitleState = dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ITitleState;
	using IRestrictedModifiableList = dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableList;
	using Presentation = dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation;
	using IModifiableList = dramevel.ip.bi.@base.application.@base.IModifiableList;
	using ArrayList = java.util.ArrayList;
	using HashMap = java.util.HashMap;
	using Iterator = java.util.Iterator;
	using List = java.util.List;
	using Map = java.util.Map;
	
	public class TableDesignSection_I_MomentumHier : dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.section.momentum.Section_I_Momentum
	{
		/// <summary>
		/// Adds the universal hierarchy anchor, then as many level cells as the largest result-set
		/// presentation count of any characteristic on the axis. Example: characteristics with 2
		/// and 3 presentations give 3 level cells, numbered 0 to 2. Returns false once a level cell
		/// exists, and true when no characteristic has a presentation, in which case only the
		/// anchor is added.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Signature("(Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/pivot/section/momentum/ITitleState;>;)Z")]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{(byte) 28, (byte) 98, (byte) 241, (byte) 69, (byte) 145, (byte) 232, (byte) 69, (byte) 194, (byte) 136, (byte) 116, (byte) 105, (byte) 137, (byte) 104, (byte) 227, (byte) 57, (byte) 235, (byte) 77, (byte) 131, (byte) 135, (byte) 146, (byte) 135, (byte) 115, (byte) 169, (byte) 108, (byte) 169, (byte) 104, (byte) 130, (byte) 104, (byte) 104, (byte) 200, (byte) 104, (byte) 109, (byte) 169, (byte) 104, (byte) 104, (byte) 104, (byte) 232, (byte) 56, (byte) 235, (byte) 75})]
		private bool createUniversalHierarchyPrimary(List titleStates)
		{
			bool isFirst = true;
			int noOfChars = m_dataset.getQueryViewAxis().countCharacteristics();
			// create anchor ti
			ITitleState uniHierAnchor = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.section.momentum.TitleState.createUniversalHierarchyAnchor(m_dataset.getQueryViewAxis());
			titleStates.add(uniHierAnchor);
			
			// as there may be more than one levels selected, we need to create the header cell for EVERY
			// LEVEL. So unrool and search the longest to find the number of needed cells;
			int noOfLEVELs = 0;
			for (int i = 0; i < noOfChars; i++)
			{
				IQvCharacteristic currentChar = m_dataset.getQueryViewAxis().getQvCharacteristic(i);
				IRestrictedModifiableList resSetPresentations = currentChar.getResultSetPresentations();
				int currentRSPresCount = ((List) resSetPresentations).size();
				if (currentRSPresCount > noOfLEVELs)
					noOfLEVELs = currentRSPresCount;
			}
			// second part: macht die ausgabe auch richtig lang
			ITitleState lastUniHierPresentation = null;
			// The first level cell carries the axis text and is marked first in row, block and
			// type. A positive level count means at least one characteristic exists, so reading
			// characteristic 0 for a missing axis text stays in range.
			if (noOfLEVELs > 0)
			{
				// create first cell in row
				// explizit with presentation set, but not yet a result set
				string axisText = m_dataset.getQueryViewAxis().getAxisText();
				
				// fix to support universal hierarchy with axisText==null
				if (axisText == null)
				{
					IQvCharacteristic firstCharOnAxis = m_dataset.getQueryViewAxis().getQvCharacteristic(0);
					axisText = firstCharOnAxis.getText();
				}
				
				lastUniHierPresentation = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.section.momentum.TitleState.createUniversalHierarchyPresentation(uniHierAnchor, axisText, 0, null)
				;
				titleStates.add(lastUniHierPresentation);
				lastUniHierPresentation.setIsFirst(isFirst);
				isFirst = false;
				lastUniHierPresentation.setFirstElementOfBlock(true);
				lastUniHierPresentation.setFirstElementOfType(true);
				lastUniHierPresentation.setIsLastCharacteristic(true);
			}
			
			// Later level cells get no text and are not marked first, but each is marked as last
			// characteristic. Each receives the level-0 cell as predecessor, because
			// lastUniHierPresentation is not reassigned in this loop.
			for (int i = 1; i < noOfLEVELs; i++)
			{
				ITitleState uniHierPresentation = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.section.momentum.TitleState.createUniversalHierarchyPresentation(uniHierAnchor, null, i, lastUniHierPresentation)
				;
				titleStates.add(uniHierPresentation);
				uniHierPresentation.setIsFirst(false);
				uniHierPresentation.setFirstElementOfBlock(false);
				uniHierPresentation.setFirstElementOfType(false);
				uniHierPresentation.setIsLastCharacteristic(true); // fixes last level
			}
			return isFirst;
		}
		
		/// <summary>
		/// Creates title states once per attribute name across all characteristics. A name already
		/// seen on an earlier characteristic is skipped, so the first characteristic carrying it
		/// supplies the anchor and its index. Each kept attribute gets an anchor even with no
		/// presentations, followed by one cell per presentation.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{(byte) 159, (byte) 105, (byte) 67, (byte) 130, (byte) 113, (byte) 166, (byte) 136, (byte) 180, (byte) 105, (byte) 169, (byte) 136, (byte) 112, (byte) 105, (byte) 201, (byte) 141, (byte) 235, (byte) 70, (byte) 184, (byte) 233, (byte) 69, (byte) 105, (byte) 169, (byte) 163, (byte) 104, (byte) 112, (byte) 145, (byte) 137, (byte) 103, (byte) 196, (byte) 104, (byte) 162, (byte) 104, (byte) 162, (byte) 117, (byte) 248, (byte) 44, (byte) 239, (byte) 33, (byte) 239, (byte) 55, (byte) 238, (byte) 160, (byte) 65})]
		[IKVM.Attributes.Signature("(Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/pivot/section/momentum/ITitleState;>;Z)V")]
		private void  createUniversalHierarchyAttributes(List titleStates, bool isFirst)
		{
			// create title states for attributes
			bool isFirstAttr = isFirst;
			// Both flags start from the primary step's result and are cleared after the first
			// presentation cell. So at most one attribute cell is marked first, and only when no
			// level cell was created.
			bool firstBlock = isFirst;
			
			int noOfChars = m_dataset.getQueryViewAxis().countCharacteristics();
			HashMap nameCheckDuplicate = new HashMap();
			
			for (int i = 0; i < noOfChars; i++)
			{
				IQvCharacteristic curCharacteristic = m_dataset.getQueryViewAxis().getQvCharacteristic(i);
				IModifiableList resSetAttributes = curCharacteristic.getResultSetAttributes();
				int noOfResSetAttributes = resSetAttributes.size();
				
				for (int j = 0; j < noOfResSetAttributes; j++)
				{
					IQvAttribute curAttribute = (IQvAttribute) resSetAttributes.get(j);
					
					string attrName = curAttribute.getName();
					string attrText = curAttribute.getText();
					
					// check if this attribute not already created
					if (!nameCheckDuplicate.containsKey(attrName))
					{
						nameCheckDuplicate.put(attrName, attrName);
						
						ITitleState attributeTitleState = null;
						attributeTitleState = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.section.momentum.TitleState.createUniversalHierarchyAttributeAnchor(m_dataset.getAxisName(), curCharacteristic, i, attrName);
						titleStates.add(attributeTitleState);
						
						IRestrictedModifiableList resSetPresentations = curAttribute.getResultSetPresentations();
						int noOfPresentations = ((List) resSetPresentations).size();
						
						// This holds the attribute's first presentation cell, which is passed as
						// predecessor to the later ones; the cell for k = 0 gets null.
						ITitleState presentationTitleState = null;
						for (int k = 0; k < noOfPresentations; k++)
						{
							Presentation curPresentation = (Presentation) ((List) resSetPresentations).get(k);
							
							ITitleState titleState = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.section.momentum.TitleState.createUniversalHierarchyAttributePresentation(attributeTitleState, presentationTitleState, curPresentation, k, attrText)
							;
							titleStates.add(titleState);
							if (presentationTitleState == null)
							{
								presentationTitleState = titleState;
							}
							
							// try to fix missing opening/closing brackets of attributes (47) visually
							titleState.setIsFirst(isFirstAttr);
							isFirstAttr = false;
							// try to fix missing opening/closing brackets of attributes (47) visually
							titleState.setFirstElementOfBlock(firstBlock);
							firstBlock = false;
							
							// First-of-type is set for each attribute's first presentation.
							// Last-characteristic is set when the attribute came from the axis's
							// final characteristic, for example index 2 of 3.
							titleState.setFirstElementOfType((k == 0?true:false));
							titleState.setIsLastCharacteristic((i == (noOfChars - 1)?true:false));
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Appends a scaling-factors title after all other cells, but only when the dataset reports
		/// a scaling unit in the header.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Signature("(Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/pivot/section/momentum/ITitleState;>;)V")]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{(byte) 160, (byte) 108, (byte) 112, (byte) 113, (byte) 136})]
		private void  createScaling(List titleStates)
		{
			if (m_dataset.getHasScalingUnitInHeader())
			{
                ITitleState scalingTitleState = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.section.momentum.TitleState.createScalingFactorsTitle(m_dataset.getAxisName());
				
				titleStates.add(scalingTitleState);
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{(byte) 2, (byte) 103})]
		public TableDesignSection_I_MomentumHier(IAxisDynamicAttributes dataset):base(dataset)
		{
		}
		
		/// <summary>
		/// Each call starts from an empty list and replaces m_titleStatesCore, so repeated calls
		/// rebuild the titles rather than append. The zero-length array passed to toArray makes it
		/// return a correctly sized ITitleState array.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{(byte) 12, (byte) 166, (byte) 168, (byte) 168, (byte) 167, (byte) 119})]
		public sealed override void  init()
		{
			ArrayList titleStates = new ArrayList();

			bool isFirst = createUniversalHierarchyPrimary(titleStates);
			createUniversalHierarchyAttributes(titleStates, isFirst);
			createScaling(titleStates);
			
			// copy result also in array
			m_titleStatesCore = (ITitleState[]) (object[])titleStates.toArray(new ITitleState[0]);
		}
	}
}
