/*
 * Builds the header title states for one pivot axis. For each characteristic it adds an anchor,
 * then one entry per presentation (using hierarchy presentations when an active hierarchy is
 * assigned), then an anchor plus presentation entries for each result-set attribute. A
 * scaling-factors title may follow at the end. Two parallel lists are filled with the same
 * entries. The new-line list differs only where a characteristic has no key presentation among its
 * result-set presentations: its first presentation slot is replaced with an entry built from the
 * first displayable key presentation. Both lists become the m_titleStatesCore and
 * m_titleStatesNewLines arrays. The new-line array is null when any characteristic produced no
 * presentation entry at all.
 */
using java.util;
using dramevel.ip.bi.bics.dataaccess.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.axis;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum;
using dramevel.ip.bi.@base.application.@base;
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.section.momentum
{
	public class Section_I_MomentumStd : Section_I_Momentum
	{
		[LineNumberTable(new byte[]
		{
			159, 187, 103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Section_I_MomentumStd(IAxisDynamicAttributes dataset) : base(dataset)
		{
		}
		[LineNumberTable(new byte[]
		{
			160, 172, 130, 167, 103, 141, 118, 165, 
			226, 57, 237, 74
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static Presentation getFirstDisplayableKeyPresentation(IQvCharacteristic charact)
		{
			// Searches all of the characteristic's presentations, not only the result-set ones. It
			// returns null for an empty list or when no presentation is both a key and a display
			// presentation.
			Presentation presentation = null;
			IUnmodifiableList allCharactPresentations = charact.getPresentations();
			for (int i = 0; i < allCharactPresentations.size(); i++)
			{
				presentation = (Presentation)allCharactPresentations.get(i);
				if (presentation.isKeyPresentation() && presentation.isDisplayPresentation())
				{
					break;
				}
				// Resetting here stops a non-matching last element from being returned once the
				// loop runs out.
				presentation = null;
			}
			return presentation;
		}
		[LineNumberTable(new byte[]
		{
			5, 166, 134, 177, 98, 163, 136, 180, 
			163, 163, 227, 73, 118, 164, 105, 233, 
			71, 105, 169, 255, 7, 69, 111, 179, 
			101, 142, 115, 238, 60, 233, 76, 195, 
			136, 104, 232, 71, 103, 115, 101, 179, 
			105, 137, 103, 196, 105, 131, 105, 131, 
			117, 248, 78, 137, 137, 110, 149, 108, 
			227, 11, 239, 160, 66, 105, 137, 162, 
			104, 112, 169, 159, 0, 105, 137, 105, 
			169, 163, 136, 104, 168, 112, 145, 103, 
			196, 105, 131, 105, 131, 117, 152, 105, 
			233, 40, 239, 47, 239, 113, 111, 169, 
			103, 143, 113, 114, 235, 70, 104, 226, 
			159, 58, 238, 160, 202, 112, 114, 105, 
			201, 151, 102, 119, 101, 135
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override sealed void init()
		{
			java.util.ArrayList coreTitleStates = new java.util.ArrayList();
			java.util.ArrayList newLineTitleStates = new java.util.ArrayList();
			int characteristicCount = this.m_dataset.getQueryViewAxis().countCharacteristics();
			bool allHavePresentations = true;
			// True only for the very first presentation entry on the whole axis. It is cleared
			// after the first characteristic or attribute presentation is written.
			bool isFirst = true;
			checked
			{
				for (int i = 0; i < characteristicCount; i++)
				{
					IQvCharacteristic charact = this.m_dataset.getQueryViewAxis().getQvCharacteristic(i);
					// Marks the first presentation entry of this characteristic's block, which
					// covers its attribute presentations too.
					bool firstOfBlock = true;
					// Becomes true once a key presentation has been seen. Only the entries after
					// it are marked read-only, because each entry is stamped before the check.
					bool restrictedEnforced = false;
					// Index in newLineTitleStates of this characteristic's first presentation
					// entry, or -1 if none. For the first characteristic with two presentations,
					// the anchor sits at 0, so this becomes 1.
					int firstPresentationIndex = -1;
					dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ITitleState titleState = TitleState.createCharacteristicAnchor(this.m_dataset.getAxisName(), charact, i);
					// The anchor is kept here because it is needed again when the replacement key
					// presentation entry is built.
					dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ITitleState titleState2 = titleState;
					coreTitleStates.add(titleState);
					newLineTitleStates.add(titleState);
					IRestrictedModifiableList presentations = charact.getResultSetPresentations();
					int size = presentations.size();
					bool isHierarchy;
					if (charact.isHierarchyAssigned() && charact.getHierarchy().isActive())
					{
						isHierarchy = true;
					}
					else
					{
						isHierarchy = false;
					}
					// An active hierarchy gets as many entries as its widest node type needs. With
					// 1 own presentation and a node type showing 3, the loop creates 3 hierarchy
					// entries.
					if (isHierarchy && size > 0)
					{
						Iterator it = charact.getHierarchy().getNodeTypesExt().unmodifiableIterator();
						while (it.hasNext())
						{
							IQvNodeType nodeType = (IQvNodeType)it.next();
							if (nodeType.getResultSetPresentations().size() > size)
							{
								size = nodeType.getResultSetPresentations().size();
							}
						}
					}
					// Holds the first presentation entry, which every later entry of the same
					// characteristic receives as a reference.
					dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ITitleState titleState3 = null;
					for (int j = 0; j < size; j++)
					{
						if (firstPresentationIndex == -1)
						{
							firstPresentationIndex = newLineTitleStates.size();
						}
						dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ITitleState titleState4;
						if (isHierarchy)
						{
							titleState4 = TitleState.createCharacteristicHierarchyPresentation(titleState, titleState3, j, this.m_settings);
						}
						else
						{
							titleState4 = TitleState.createCharacteristicPresentation(titleState, titleState3, j, this.m_settings);
						}
						coreTitleStates.add(titleState4);
						newLineTitleStates.add(titleState4);
						if (titleState3 == null)
						{
							titleState3 = titleState4;
						}
						titleState4.setIsFirst(isFirst);
						isFirst = false;
						titleState4.setFirstElementOfBlock(firstOfBlock);
						firstOfBlock = false;
						titleState4.setFirstElementOfType(j == 0);
						titleState4.setIsLastCharacteristic(i == characteristicCount - 1);
						titleState4.setReadOnlyEnforced(restrictedEnforced);
						IRestrictedModifiableList resultSetPresentations = charact.getResultSetPresentations();
						// Once size was widened by a node type, j can go past the characteristic's
						// own list. Those extra indexes skip the key check.
						if (j < resultSetPresentations.size())
						{
							Presentation presentation = (Presentation)charact.getResultSetPresentations().get(j);
							if (presentation.isKeyPresentation())
							{
								restrictedEnforced = true;
							}
						}
					}
					IModifiableList resultSetAttributes = charact.getResultSetAttributes();
					size = resultSetAttributes.size();
					for (int attributeIndex = 0; attributeIndex < size; attributeIndex++)
					{
						IQvAttribute attribute = (IQvAttribute)resultSetAttributes.get(attributeIndex);
						string attributeText = attribute.getText();
						// The variable is reused for the attribute anchor, so the characteristic's
						// first presentation reference is dropped at this point.
						titleState3 = TitleState.createCharacteristicAttributeAnchor(this.m_dataset.getAxisName(), charact, i, attribute.getName(), isHierarchy);
						coreTitleStates.add(titleState3);
						newLineTitleStates.add(titleState3);
						IRestrictedModifiableList attributePresentations = attribute.getResultSetPresentations();
						int presentationCount = attributePresentations.size();
						dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ITitleState titleState5 = null;
						for (int presentationIndex = 0; presentationIndex < presentationCount; presentationIndex++)
						{
							if (firstPresentationIndex == -1)
							{
								firstPresentationIndex = newLineTitleStates.size();
							}
							Presentation presentation2 = (Presentation)attributePresentations.get(presentationIndex);
							dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ITitleState titleState6 = TitleState.createCharacteristicAttributePresentation(titleState3, titleState5, presentation2, attributeText, isHierarchy);
							if (titleState5 == null)
							{
								titleState5 = titleState6;
							}
							titleState6.setIsFirst(isFirst);
							isFirst = false;
							titleState6.setFirstElementOfBlock(firstOfBlock);
							firstOfBlock = false;
							titleState6.setFirstElementOfType(presentationIndex == 0);
							titleState6.setIsLastCharacteristic(i == characteristicCount - 1);
							coreTitleStates.add(titleState6);
							newLineTitleStates.add(titleState6);
						}
					}
					// This runs only when none of the characteristic's own result-set
					// presentations is a key presentation and at least one presentation entry
					// exists. The slot may hold an attribute presentation when the characteristic
					// itself shows none.
					if (!restrictedEnforced && firstPresentationIndex != -1)
					{
						Presentation firstDisplayableKeyPresentation = Section_I_MomentumStd.getFirstDisplayableKeyPresentation(charact);
						if (firstDisplayableKeyPresentation != null)
						{
							dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ITitleState titleState7 = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ITitleState)newLineTitleStates.get(firstPresentationIndex);
							// Hierarchy entries are left as they are. Only a non-hierarchy first
							// entry is swapped, and only in the new-line list, while the core list
							// keeps the original.
							if (!titleState7.getType().isHierarchy())
							{
								titleState3 = TitleState.createCharacteristicPresentation(titleState2, null, firstDisplayableKeyPresentation, this.m_settings);
								newLineTitleStates.set(firstPresentationIndex, titleState3);
							}
						}
					}
					if (firstPresentationIndex == -1)
					{
						allHavePresentations = false;
					}
				}
				if (this.m_dataset.getHasScalingUnitInHeader())
				{
					dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ITitleState titleState8 = TitleState.createScalingFactorsTitle(this.m_dataset.getAxisName());
					coreTitleStates.add(titleState8);
					newLineTitleStates.add(titleState8);
				}
				this.m_titleStatesCore = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ITitleState[])coreTitleStates.toArray(new dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ITitleState[0]);
				// If even one characteristic has no presentation entry, the whole new-line layout
				// is dropped instead of being left partly filled.
				if (allHavePresentations)
				{
					this.m_titleStatesNewLines = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ITitleState[])newLineTitleStates.toArray(new dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ITitleState[0]);
				}
				else
				{
					this.m_titleStatesNewLines = null;
				}
			}
		}
	}
}
