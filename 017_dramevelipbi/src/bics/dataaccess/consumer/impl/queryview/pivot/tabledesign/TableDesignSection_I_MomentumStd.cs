/*
 * Builds the title-state layout of one pivot axis section for the table design view. init walks
 * every characteristic on the axis and appends title states in display order to two parallel
 * lists: one for the core layout and one for the new-lines layout. For each characteristic it
 * emits design lines without description, a characteristic anchor, its presentation states,
 * attribute anchors with their presentations, and design lines with description. The helpers
 * append extra rows to both lists at once. Afterwards the new-lines list may get one slot swapped
 * for a key presentation, scaling or empty-axis lines are appended, and both lists become the
 * inherited title-state arrays.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.tabledesign {
	public class TableDesignSection_I_MomentumStd:dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.section.momentum.Section_I_Momentum {
		public TableDesignSection_I_MomentumStd(dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.axis.IAxisDynamicAttributes dataset)
			: base(dataset) {
		}
		
		/// <summary>
		/// For each design operation that the module manager counts for this characteristic (with
		/// or without description), appends an attribute anchor with an empty attribute name and
		/// one DISPLAY_KEY presentation state to both lists, in the same order. The inner loop runs
		/// once because noOfPresentations is 1. On zero operations nothing is added and cutIndex
		/// comes back unchanged.
		/// </summary>
		private int insertTableDesignLines(dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ITitleState superHeaderState, bool createDescription, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic qvChar, int qvAxisIndex, int cutIndex, java.util.ArrayList markStatesCore, java.util.ArrayList markStatesNewLines) {
			int use_description;
			use_description = createDescription ? 1 : 0;
			int nrOfDataOperations;
			nrOfDataOperations = this.m_dataset.getSettings().getQueryView().getModuleManager().numberOfOperations(qvChar, use_description != 0);
			for (int infoPos = 0; infoPos < nrOfDataOperations; infoPos++) {
				string characteristicUniqueName;
				characteristicUniqueName = "";
				dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ITitleState attributeStateAnchor;
				attributeStateAnchor = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.section.momentum.TitleState.createCharacteristicAttributeAnchor(this.m_dataset.getAxisName(), qvChar, qvAxisIndex, "", false);
				markStatesCore.add(attributeStateAnchor);
				markStatesNewLines.add(attributeStateAnchor);
				int noOfPresentations;
				noOfPresentations = 1;
				dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ITitleState presentationStateAnchor;
				presentationStateAnchor = null;
				for (int presentationPos = 0; presentationPos < noOfPresentations; presentationPos++) {
					// A cutIndex of -1 becomes the new-lines index of the first presentation state
					// added. For example, with 5 entries present, the anchor makes 6 and cutIndex
					// becomes 6, where the state below lands.
					if (cutIndex == -1) {
						cutIndex = markStatesNewLines.size();
					}
					dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation;
					presentation = dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY;
					dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ITitleState presentationState;
					presentationState = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.section.momentum.TitleState.createCharacteristicAttributePresentation(attributeStateAnchor, presentationStateAnchor, presentation, characteristicUniqueName, false);
					if (presentationStateAnchor == null) {
						presentationStateAnchor = presentationState;
					}
					// Design lines never carry the first-cell or first-of-block marks; those are
					// set only on the characteristic's own states in init.
					presentationState.setIsFirst(false);
					presentationState.setFirstElementOfBlock(false);
					int first_element_of_type;
					// Always true here, since presentationPos only takes the value 0.
					first_element_of_type = presentationPos != 0 ? 0 : 1;
					presentationState.setFirstElementOfType(first_element_of_type != 0);
					int is_last_char;
					// True only when qvAxisIndex is the last characteristic on the axis; with 3
					// characteristics, only index 2 gets true.
					is_last_char = qvAxisIndex != this.m_dataset.getQueryViewAxis().countCharacteristics() - 1 ? 0 : 1;
					presentationState.setIsLastCharacteristic(is_last_char != 0);
					markStatesCore.add(presentationState);
					markStatesNewLines.add(presentationState);
				}
			}
			return cutIndex;
		}
		
		/// <summary>
		/// Scans the characteristic's full presentation list in order, not the result-set list, and
		/// returns the first presentation that is both a key and a display presentation. The
		/// variable is reset to null after each miss, so an empty list or a list without a match
		/// yields null.
		/// </summary>
		private static dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation getFirstDisplayableKeyPresentation(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic qvChar) {
			dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation firstDispPresentation;
			firstDispPresentation = null;
			dramevel.ip.bi.@base.application.@base.IUnmodifiableList all_presentations;
			all_presentations = qvChar.getPresentations();
			for (int pos = 0; pos < all_presentations.size(); pos++) {
				firstDispPresentation = (dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation)all_presentations.get(pos);
				if (firstDispPresentation.isKeyPresentation() && firstDispPresentation.isDisplayPresentation()) {
					break;
				}
				firstDispPresentation = null;
			}
			return firstDispPresentation;
		}
		
		/// <summary>
		/// Appends one fresh new-line title state for this axis to both lists per line; a zero or
		/// negative noOfLines appends nothing.
		/// </summary>
		private void insertTableDesignNewLines(int noOfLines, java.util.ArrayList markStatesCore, java.util.ArrayList markStatesNewLines) {
			for (int linePos = 0; linePos < noOfLines; linePos++) {
				dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ITitleState emptyMarker;
				emptyMarker = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.section.momentum.TitleState.createNewLineTitle(this.m_dataset.getAxisName());
				markStatesCore.add(emptyMarker);
				markStatesNewLines.add(emptyMarker);
			}
		}
		
		/// <summary>
		/// Rebuilds both title-state arrays from scratch on each call, from the axis
		/// characteristics and the dataset settings.
		/// </summary>
		public sealed override void init() {
			// These locals share the names of the inherited fields, so the final assignments need
			// this. to reach the fields.
			java.util.ArrayList m_titleStatesCore;
			m_titleStatesCore = new java.util.ArrayList();
			java.util.ArrayList m_titleStatesNewLines;
			m_titleStatesNewLines = new java.util.ArrayList();
			int noOfCharacteristics;
			noOfCharacteristics = this.m_dataset.getQueryViewAxis().countCharacteristics();
			// Stays 1 only if every characteristic yields at least one presentation or attribute
			// presentation state. Otherwise the new-lines array is dropped at the end.
			int n_lines_first;
			n_lines_first = 1;
			// Shared across all characteristics, so only the very first presentation or attribute
			// presentation state of the whole axis gets isFirst true.
			int first_occurence;
			first_occurence = 1;
			for (int char_pos = 0; char_pos < noOfCharacteristics; char_pos++) {
				dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic qvChar;
				qvChar = this.m_dataset.getQueryViewAxis().getQvCharacteristic(char_pos);
				// Reset per characteristic; marks the first presentation or attribute state of
				// this characteristic's block.
				int first_use;
				first_use = 1;
				// Becomes 1 once one of the characteristic's own presentations is a key. It is set
				// after that state is built, so read-only enforcement only reaches later
				// positions.
				int key_in_presentations;
				key_in_presentations = 0;
				// New-lines index of this characteristic's first presentation or attribute
				// presentation state; stays -1 while none was added.
				int nlstart;
				nlstart = -1;
				dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableList key_presentations;
				key_presentations = qvChar.getResultSetPresentations();
				int no_of_presentations;
				no_of_presentations = ((java.util.List)key_presentations).size();
				int is_hierarchy;
				is_hierarchy = qvChar.isHierarchyAssigned() && qvChar.getHierarchy().isActive() ? 1 : 0;
				// With an active hierarchy, the column count grows to the largest result-set
				// presentation count among the node types. For example, own 2 and node types with
				// 1 and 3 give 3. An own count of 0 skips this step.
				if (is_hierarchy != 0 && no_of_presentations > 0) {
					java.util.Iterator _iter;
					_iter = qvChar.getHierarchy().getNodeTypesExt().unmodifiableIterator();
					while (_iter.hasNext()) {
						dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvNodeType nt;
						nt = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvNodeType)_iter.next();
						if (((java.util.List)nt.getResultSetPresentations()).size() > no_of_presentations) {
							no_of_presentations = ((java.util.List)nt.getResultSetPresentations()).size();
						}
					}
				}
				// Own columns plus the result-set presentations of every attribute; when the total
				// is 0, no design lines are inserted for this characteristic.
				int count_presentations_for_char;
				count_presentations_for_char = no_of_presentations;
				dramevel.ip.bi.@base.application.@base.IModifiableList attributes;
				attributes = qvChar.getResultSetAttributes();
				java.util.Iterator attrIter;
				attrIter = ((java.util.List)attributes).iterator();
				while (attrIter.hasNext()) {
					dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttribute attr;
					attr = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttribute)attrIter.next();
					count_presentations_for_char += ((java.util.List)attr.getResultSetPresentations()).size();
				}
				dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ITitleState superHeaderState;
				superHeaderState = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.section.momentum.TitleState.createCharacteristicAnchor(this.m_dataset.getAxisName(), qvChar, char_pos);
				if (count_presentations_for_char > 0) {
					this.insertTableDesignLines(superHeaderState, false, qvChar, char_pos, nlstart, m_titleStatesCore, m_titleStatesNewLines);
				}
				dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ITitleState anchorState;
				anchorState = superHeaderState;
				// The anchor goes in after the leading design lines and before the presentation
				// states that reference it.
				m_titleStatesCore.add(superHeaderState);
				m_titleStatesNewLines.add(superHeaderState);
				dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ITitleState presentationStateAnchor;
				presentationStateAnchor = null;
				for (int presentationPos = 0; presentationPos < no_of_presentations; presentationPos++) {
					// nlstart is taken before the add, so it equals the index that the state below
					// lands at.
					if (nlstart == -1) {
						nlstart = m_titleStatesNewLines.size();
					}
					dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ITitleState presentationState;
					if (is_hierarchy != 0) {
						presentationState = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.section.momentum.TitleState.createCharacteristicHierarchyPresentation(superHeaderState, presentationStateAnchor, presentationPos, this.m_settings);
					} else {
						presentationState = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.section.momentum.TitleState.createCharacteristicPresentation(superHeaderState, presentationStateAnchor, presentationPos, this.m_settings);
					}
					m_titleStatesCore.add(presentationState);
					m_titleStatesNewLines.add(presentationState);
					// The first state built in this loop becomes the anchor passed to all later
					// ones.
					if (presentationStateAnchor == null) {
						presentationStateAnchor = presentationState;
					}
					presentationState.setIsFirst(first_occurence != 0);
					first_occurence = 0;
					presentationState.setFirstElementOfBlock(first_use != 0);
					first_use = 0;
					int first_element_of_type;
					first_element_of_type = presentationPos != 0 ? 0 : 1;
					presentationState.setFirstElementOfType(first_element_of_type != 0);
					int is_last_char;
					is_last_char = char_pos != noOfCharacteristics - 1 ? 0 : 1;
					presentationState.setIsLastCharacteristic(is_last_char != 0);
					// Example: own presentations text, key, text give read-only false at positions
					// 0 and 1, and true at position 2.
					presentationState.setReadOnlyEnforced(key_in_presentations != 0);
					dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableList charPresentations;
					charPresentations = qvChar.getResultSetPresentations();
					// The bound check is needed because a hierarchy can raise no_of_presentations
					// above the characteristic's own list size; positions beyond it are not
					// examined.
					if (presentationPos < ((java.util.List)charPresentations).size()) {
						dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation charPresentation;
						charPresentation = (dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation)((java.util.List)qvChar.getResultSetPresentations()).get(presentationPos);
						if (charPresentation.isKeyPresentation()) {
							key_in_presentations = 1;
						}
					}
				}
				int noOfAttr;
				noOfAttr = ((java.util.List)attributes).size();
				for (int attr_pos = 0; attr_pos < noOfAttr; attr_pos++) {
					dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttribute attribute;
					attribute = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttribute)((java.util.List)attributes).get(attr_pos);
					string attributeText;
					attributeText = attribute.getText();
					dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ITitleState attributeStateAnchor;
					// Each attribute gets its own anchor, added before its presentations, even
					// when it has no result-set presentations.
					attributeStateAnchor = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.section.momentum.TitleState.createCharacteristicAttributeAnchor(this.m_dataset.getAxisName(), qvChar, char_pos, attribute.getName(), is_hierarchy != 0);
					m_titleStatesCore.add(attributeStateAnchor);
					m_titleStatesNewLines.add(attributeStateAnchor);
					dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableList attr_presentations;
					attr_presentations = attribute.getResultSetPresentations();
					int no_of_attr_presentations;
					no_of_attr_presentations = ((java.util.List)attr_presentations).size();
					dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ITitleState attrPresentationStateAnchor;
					attrPresentationStateAnchor = null;
					for (int att_presPos = 0; att_presPos < no_of_attr_presentations; att_presPos++) {
						if (nlstart == -1) {
							nlstart = m_titleStatesNewLines.size();
						}
						dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation attPresentation;
						attPresentation = (dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation)((java.util.List)attr_presentations).get(att_presPos);
						dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ITitleState attributeState;
						// Each attribute presentation is labelled with the attribute text and
						// chained to the first one built for this attribute.
						attributeState = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.section.momentum.TitleState.createCharacteristicAttributePresentation(attributeStateAnchor, attrPresentationStateAnchor, attPresentation, attributeText, is_hierarchy != 0);
						if (attrPresentationStateAnchor == null) {
							attrPresentationStateAnchor = attributeState;
						}
						attributeState.setIsFirst(first_occurence != 0);
						first_occurence = 0;
						attributeState.setFirstElementOfBlock(first_use != 0);
						first_use = 0;
						int first_element_of_type;
						first_element_of_type = att_presPos != 0 ? 0 : 1;
						attributeState.setFirstElementOfType(first_element_of_type != 0);
						int is_last_char;
						is_last_char = char_pos != noOfCharacteristics - 1 ? 0 : 1;
						attributeState.setIsLastCharacteristic(is_last_char != 0);
						m_titleStatesCore.add(attributeState);
						m_titleStatesNewLines.add(attributeState);
					}
				}
				// The design lines with description come after all attribute states of the
				// characteristic.
				if (count_presentations_for_char > 0) {
					this.insertTableDesignLines(superHeaderState, true, qvChar, char_pos, nlstart, m_titleStatesCore, m_titleStatesNewLines);
				}
				// If none of the own presentations is a key but some state was added, only the
				// new-lines slot at nlstart is replaced by a key presentation under the
				// characteristic anchor; the core list keeps the original state. This is skipped
				// when no displayable key presentation exists or when the original slot is a
				// hierarchy state.
				if (key_in_presentations == 0 && nlstart != -1) {
					dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation first_key_pres;
					first_key_pres = getFirstDisplayableKeyPresentation(qvChar);
					if ((object)first_key_pres != null) {
						dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ITitleState oldState;
						oldState = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ITitleState)m_titleStatesNewLines.get(nlstart);
						if (!oldState.getType().isHierarchy()) {
							dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ITitleState keyState;
							keyState = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.section.momentum.TitleState.createCharacteristicPresentation(anchorState, (dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ITitleState)null, first_key_pres, this.m_settings);
							m_titleStatesNewLines.set(nlstart, keyState);
						}
					}
				}
				// A single characteristic with no presentation state voids the whole new-lines
				// layout.
				if (nlstart == -1) {
					n_lines_first = 0;
				}
			}
			// Scaling block: new lines for the unlabelled scaling operations, the scaling title,
			// then new lines for the labelled ones.
			if (this.m_dataset.getHasScalingUnitInHeader()) {
				dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ITitleState scalingState;
				scalingState = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.section.momentum.TitleState.createScalingFactorsTitle(this.m_dataset.getAxisName());
				int noOfScalingFactLines;
				noOfScalingFactLines = this.m_dataset.getSettings().getQueryView().getModuleManager().numberOfOperations_Scaling(false);
				this.insertTableDesignNewLines(noOfScalingFactLines, m_titleStatesCore, m_titleStatesNewLines);
				m_titleStatesCore.add(scalingState);
				m_titleStatesNewLines.add(scalingState);
				noOfScalingFactLines = this.m_dataset.getSettings().getQueryView().getModuleManager().numberOfOperations_Scaling(true);
				this.insertTableDesignNewLines(noOfScalingFactLines, m_titleStatesCore, m_titleStatesNewLines);
			}
			// An axis without characteristics gets its unlabelled empty lines, one separator when
			// either count is positive, then its labelled lines. For example, counts 2 and 0 give
			// 2 + 1 + 0 = 3 new-line titles.
			if (noOfCharacteristics == 0) {
				int noOfEmptyLines;
				noOfEmptyLines = this.m_dataset.getSettings().getQueryView().getModuleManager().numberOfOperations_Empty(false);
				int noOfEmptyLabelledLines;
				noOfEmptyLabelledLines = this.m_dataset.getSettings().getQueryView().getModuleManager().numberOfOperations_Empty(true);
				this.insertTableDesignNewLines(noOfEmptyLines, m_titleStatesCore, m_titleStatesNewLines);
				if (noOfEmptyLines > 0 || noOfEmptyLabelledLines > 0) {
					this.insertTableDesignNewLines(1, m_titleStatesCore, m_titleStatesNewLines);
				}
				this.insertTableDesignNewLines(noOfEmptyLabelledLines, m_titleStatesCore, m_titleStatesNewLines);
			}
			// The core array is always assigned; the new-lines array only when n_lines_first
			// stayed 1, otherwise it becomes null.
			this.m_titleStatesCore = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ITitleState[])m_titleStatesCore.toArray(new dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ITitleState[0]);
			if (n_lines_first != 0) {
				this.m_titleStatesNewLines = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ITitleState[])m_titleStatesNewLines.toArray(new dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ITitleState[0]);
			} else {
				this.m_titleStatesNewLines = null;
			}
		}
	}
}
