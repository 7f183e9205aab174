/*
 * Describes one entry of a pivot table title section for an axis: a hidden anchor that carries a
 * characteristic, index or attribute name, a visible presentation derived from such an anchor, a
 * scaling factors title or a line break. The static create methods fill only the fields each kind
 * needs, and presentation states copy characteristic, index and attribute name from their hidden
 * anchor. A state with no span anchor can own a pivot cell, and states pointing at it through a
 * span anchor forward span increments to it, widening that one cell. Layout flags are written by
 * callers and only stored here.
 */
#region Using Directives

using System;

using dramevel.ip.bi.util.builder.bi;
using dramevel.ip.bi.bics.dataaccess.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.settings;

#endregion

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.section.momentum
{
    /// <summary>
    /// The constructor is private, so instances come only from the create methods; fields a given
    /// factory skips keep their defaults, for example m_characteristicIndex stays -1 and
    /// m_presentationIndex stays 0.
    /// </summary>
    public class TitleState : java.lang.Object, ITitleState
    {
        /// <summary>
        /// -1 marks a state with no characteristic position; getIndex returns it unchanged, so
        /// axis-level universal hierarchy anchors, scaling factor titles and new line titles report
        /// -1.
        /// </summary>
        private int m_characteristicIndex = -1;

		private ITitleState.Type m_type;
		/// <summary>
		/// Decides the span direction in incrementAnchorCellSpan (column span for ROWS, row span
		/// for any other axis) and is the last fallback of getDragDropObject.
		/// </summary>
		private Axis m_axisType;
        private IQvCharacteristic m_characteristic;

        private String m_attributeName;

        /// <summary>
        /// When non-null, this state owns no cell: span increments are forwarded to this state and
        /// setCellInstance throws. Presentation factories set it, anchor factories leave it null.
        /// </summary>
        private ITitleState m_spanAnchor;

        private Presentation m_presentation;

        private String m_title;

        private int m_presentationIndex;

        /// <summary>
        /// Set only by createUniversalHierarchyAnchor and copied by
        /// createUniversalHierarchyPresentation; the other kinds keep null here.
        /// </summary>
        private IQvAxis m_axis;

        /// <summary>
        /// The cell and the number of title positions it covers belong to the owning state;
        /// setCellInstance resets the count to 1 and each forwarded increment adds one.
        /// </summary>
        private IPivotCell m_cellInstance;
        private int m_cellSpan;

        /// <summary>
        /// isFirstElementOfType and setFirstElementOfType use m_isFirstElementOfSubtype, while the
        /// Block accessors use m_isFirstElementOfCharacteristic.
        /// </summary>
        private bool m_isFirstElementOfSubtype;
        private bool m_isFirstElementOfCharacteristic;
        private bool m_isLastCharacteristic;
        private bool m_isFirst;
        private bool m_isReadOnlyEnforced;

        #region public creation methods

        public static ITitleState createUniversalHierarchyAnchor(IQvAxis axis)
        {
            // The axis name serves as the axis type, and the axis object is kept so getAxis and
            // getDragDropObject can reach its characteristics; no characteristic is set here.
            TitleState anchor = new TitleState(ITitleState.Type.UNIVERSAL_HIERARCHY_ANCHOR, axis.getAxisName());
            anchor.m_axis = axis;
            return anchor;
        }

        /// <param name="hiddenAnchor">the title state the new presentation should span</param> 
        /// <param name="title">the universal hierarchy title to be used</param>
        /// <param name="presentationIndex">the presentation of the characteristic</param>
        /// <param name="spanAnchor">the title state this represents in the section</param>
        /// <returns>title state</returns>
        public static ITitleState createUniversalHierarchyPresentation(ITitleState hiddenAnchor, String title, int presentationIndex, ITitleState spanAnchor)
        {
            // Axis type and axis object come from the hidden anchor, whereas later span increments
            // go to the span anchor passed in, which need not be the hidden anchor.
            TitleState presentation = new TitleState(ITitleState.Type.UNIVERSAL_HIERARCHY_PRESENTATION, hiddenAnchor.getAxisType());
            presentation.m_title = title;
            presentation.m_presentationIndex = presentationIndex;
            presentation.m_spanAnchor = spanAnchor;
            presentation.m_axis = hiddenAnchor.getAxis();
            return presentation;
        }

        #region universal hierarchy attribute states

        public static ITitleState createUniversalHierarchyAttributeAnchor(Axis axisType, IQvCharacteristic characteristic, int characteristicIndex, String attributeName)
        {
            // Uses the same UNIVERSAL_HIERARCHY_ANCHOR type as the axis-level anchor; it differs
            // only by carrying characteristic, index and attribute name, and m_axis stays null.
            TitleState anchor = new TitleState(ITitleState.Type.UNIVERSAL_HIERARCHY_ANCHOR, axisType);
            anchor.m_characteristic = characteristic;
            anchor.m_characteristicIndex = characteristicIndex;
            anchor.m_attributeName = attributeName;
            return anchor;
        }

        public static ITitleState createUniversalHierarchyAttributePresentation(ITitleState hiddenAttributeAnchor, ITitleState spanAnchor, Presentation presentation, int presentationIndex, String title)
        {
            TitleState presentationTitle = new TitleState(ITitleState.Type.UNIVERSAL_HIERARCHY_ATTRIBUTE_PRESENTATION, hiddenAttributeAnchor.getAxisType());
            presentationTitle.m_spanAnchor = spanAnchor;
            // Copying characteristic and attribute name from the hidden anchor lets getAttribute
            // resolve the same attribute on both states; with a non-null presentation,
            // getPresentationResolved returns it directly.
            presentationTitle.m_characteristic = hiddenAttributeAnchor.getCharacteristic();
            presentationTitle.m_characteristicIndex = hiddenAttributeAnchor.getIndex();
            presentationTitle.m_attributeName = hiddenAttributeAnchor.getAttributeName();
            presentationTitle.m_presentation = presentation;
            presentationTitle.m_presentationIndex = presentationIndex;
            presentationTitle.m_title = title;
            return presentationTitle;
        }
        #endregion

        /// <summary>
        /// creates a title state used to render the scaling factors "title"
        /// </summary>
        public static ITitleState createScalingFactorsTitle(Axis axisType)
        {
            return new TitleState(ITitleState.Type.SCALING_FACTORS, axisType);
        }

        /// <summary>
        /// creates a title state that will not be displayed but used to calculate presentations to be rendered
        /// </summary>
        public static ITitleState createCharacteristicAnchor(Axis axisType, IQvCharacteristic characteristic, int index)
        {
            // Presentation states read characteristic and index back from this anchor through
            // getCharacteristic and getIndex.
            TitleState anchor = new TitleState(ITitleState.Type.CHARACTERISTIC_ANCHOR, axisType);
            anchor.m_characteristic = characteristic;
            anchor.m_characteristicIndex = index;
            return anchor;
        }

        /// <param name="hiddenAnchor">the title state the new presentation should span</param> 
        /// <param name="spanAnchor">the title state this represents in the section</param>
        public static ITitleState createCharacteristicHierarchyPresentation(ITitleState hiddenAnchor, ITitleState spanAnchor, int presentationIndex, IPivotTableSettings settings)
        {
            TitleState presentation = new TitleState(ITitleState.Type.CHAR_HIERARCHY_PRESENTATION, hiddenAnchor.getAxisType());
            presentation.m_spanAnchor = spanAnchor;
            presentation.m_characteristic = hiddenAnchor.getCharacteristic();
            presentation.m_characteristicIndex = hiddenAnchor.getIndex();
            presentation.m_presentationIndex = presentationIndex;
            // The title passes through getTitleText, so structure titles may come back empty
            // depending on the settings.
            presentation.m_title = getTitleText(presentation.m_characteristic, settings);
            return presentation;
        }

        /// <param name="hiddenAnchor">the title state the new presentation should span</param> 
        /// <param name="spanAnchor">the title state this represents in the section</param>
        public static ITitleState createCharacteristicPresentation(ITitleState hiddenAnchor, ITitleState spanAnchor, int presentationIndex, IPivotTableSettings settings)
        {
            // Same fields as the hierarchy variant except the type; m_presentation stays null, so
            // getPresentationResolved looks the presentation up by presentationIndex.
            TitleState presentation = new TitleState(ITitleState.Type.CHARACTERISTIC_PRESENTATION, hiddenAnchor.getAxisType());
            presentation.m_spanAnchor = spanAnchor;
            presentation.m_characteristic = hiddenAnchor.getCharacteristic();
            presentation.m_characteristicIndex = hiddenAnchor.getIndex();
            presentation.m_presentationIndex = presentationIndex;
            presentation.m_title = getTitleText(presentation.m_characteristic, settings);
            return presentation;
        }

        public static ITitleState createCharacteristicAttributeAnchor(Axis axisType, IQvCharacteristic characteristic, int index, String attributeName, bool isHierarchy)
        {
            TitleState anchor;
            // isHierarchy only picks the anchor type; the filled fields are the same in both
            // branches.
            if (isHierarchy)
            {
                anchor = new TitleState(ITitleState.Type.CHAR_HIERARCHY_ATTRIBUTE_ANCHOR, axisType);
            }
            else
            {
                anchor = new TitleState(ITitleState.Type.CHARACTERISTIC_ATTRIBUTE_ANCHOR, axisType);
            }
            anchor.m_characteristic = characteristic;
            anchor.m_characteristicIndex = index;
            anchor.m_attributeName = attributeName;
            return anchor;
        }

        /// <param name="hiddenAttributeAnchor">the title state the new presentation should span</param>
        /// <param name="spanAnchor">the title state this represents in the section</param>
        /// <param name="presentation">presentation instance, only used when restoring old table models</param>
        /// <param name="isHierarchy">determines whether it is sensible to set a presentation</param>
        public static ITitleState createCharacteristicAttributePresentation(ITitleState hiddenAttributeAnchor, ITitleState spanAnchor, Presentation presentation, String title, bool isHierarchy)
        {
            TitleState presentationState;
            if (isHierarchy)
            {
                presentationState = new TitleState(ITitleState.Type.CHAR_HIERARCHY_ATTRIBUTE_PRESENTATION, hiddenAttributeAnchor.getAxisType());
            }
            else
            {
                presentationState = new TitleState(ITitleState.Type.CHARACTERISTIC_ATTRIBUTE_PRESENTATION, hiddenAttributeAnchor.getAxisType());
            }
            // No presentation index is set, so it stays 0; when presentation is null,
            // getPresentationResolved falls back to the first result set presentation of the
            // characteristic, if there is one.
            presentationState.m_characteristic = hiddenAttributeAnchor.getCharacteristic();
            presentationState.m_characteristicIndex = hiddenAttributeAnchor.getIndex();
            presentationState.m_spanAnchor = spanAnchor;
            presentationState.m_attributeName = hiddenAttributeAnchor.getAttributeName();
            presentationState.m_presentation = presentation;
            presentationState.m_title = title;
            return presentationState;
        }

        /// <param name="hiddenAnchor">the title state the new presentation should span</param> 
        /// <param name="spanAnchor">the title state this represents in the section</param>
        /// <param name="presentation">presentation instance, used for grid layout settings</param>
        public static ITitleState createCharacteristicPresentation(ITitleState hiddenAnchor, ITitleState spanAnchor, Presentation presentation, IPivotTableSettings settings)
        {
            // Takes a Presentation instead of an index; m_presentationIndex stays 0, but a
            // non-null presentation is returned directly by getPresentationResolved.
            TitleState presentationState = new TitleState(ITitleState.Type.CHARACTERISTIC_PRESENTATION, hiddenAnchor.getAxisType());
            presentationState.m_spanAnchor = spanAnchor;
            presentationState.m_characteristic = hiddenAnchor.getCharacteristic();
            presentationState.m_characteristicIndex = hiddenAnchor.getIndex();
            presentationState.m_presentation = presentation;
            presentationState.m_title = getTitleText(presentationState.m_characteristic, settings);
            return presentationState;
        }

        /// <summary>
        /// creates a title state that indicates a line break within the title section
        /// </summary>
        public static ITitleState createNewLineTitle(Axis axisType)
        {
            return new TitleState(ITitleState.Type.NEW_LINE, axisType);
        }

        #endregion

        /// <summary>
        /// TitleState should always be created via the TitleState.create*
        /// methods.
        /// </summary>
        private TitleState(ITitleState.Type type, Axis axis)
        {
            m_type = type;
            m_axisType = axis;
        }

        #region private methods

        /// <summary>
        /// Returns the characteristic's text unless accessibility is off and the characteristic is
        /// a structure whose matching visibility setting is off, in which case it returns an empty
        /// string.
        /// </summary>
        private static String getTitleText(IQvCharacteristic currentChar, IPivotTableSettings settings)
		{
			// Example: with accessibility off, a structure containing key figures and
			// isKeyfigureStructureTitleVisible false gives an empty title; with accessibility on,
			// the test is skipped and the text is used.
			if (!settings.isAccessible() && currentChar is IQvStructure) {
				IQvStructure currentStruct = (IQvStructure) currentChar;
				if (currentStruct.containsKeyfigures ()) {
					if (!settings.isKeyfigureStructureTitleVisible ()) {
						return "";
					}
				} else {
					if (!settings.isNonKeyfigureStructureTitleVisible ()) {
						return "";
					}
				}
			}
			return currentChar.getText();
		}

        #endregion

        #region public property methods

        public virtual IQvCharacteristic getCharacteristic()
        {
            return m_characteristic;
        }

        public virtual int getPresentationIndex()
        {
            return m_presentationIndex;
        }

        public virtual IQvAttribute getAttribute()
        {
            // The attribute is looked up by name on each call; null comes back when characteristic
            // or name is missing, as for the universal hierarchy attribute anchor built without a
            // characteristic.
            if (this.m_characteristic != null && this.m_attributeName != null)
            {
                return (IQvAttribute) this.m_characteristic.getAttribute(this.m_attributeName);
            }
            return null;
        }

        public static ITitleState createUniversalHierarchyAttributeAnchor(Axis axisType, String attributeName)
        {
            // Without a characteristic, getAttribute on this state returns null and getIndex
            // returns -1, and presentations created from it copy those empty values.
            TitleState anchor = new TitleState(ITitleState.Type.UNIVERSAL_HIERARCHY_ANCHOR, axisType);
            anchor.m_attributeName = attributeName;
            return anchor;
        }

        /// <param name="hiddenAttributeAnchor">the title state the new presentation should span</param> 
        /// <param name="spanAnchor">the title state this represents in the section</param>
        /// <param name="title">universal hierarchy title</param>
        public static ITitleState createUniversalHierarchyAttributePresentation(ITitleState hiddenAttributeAnchor, ITitleState spanAnchor, int presentationIndex, String title)
        {
            // Unlike the overload taking a Presentation, m_presentation stays null here, so the
            // presentation is found through presentationIndex.
            TitleState presentation = new TitleState(ITitleState.Type.UNIVERSAL_HIERARCHY_ATTRIBUTE_PRESENTATION, hiddenAttributeAnchor.getAxisType());
            presentation.m_spanAnchor = spanAnchor;
            presentation.m_characteristic = hiddenAttributeAnchor.getCharacteristic();
            presentation.m_characteristicIndex = hiddenAttributeAnchor.getIndex();
            presentation.m_attributeName = hiddenAttributeAnchor.getAttributeName();
            presentation.m_presentationIndex = presentationIndex;
            presentation.m_title = title;
            return presentation;
        }

        public virtual void setCellInstance(IPivotCell cellInstance)
        {
            // Only owning states may hold a cell, so a presentation state with a span anchor is
            // rejected.
            if (m_spanAnchor != null)
            {
                throw new java.lang.IllegalArgumentException("Not allowed to set the characteristic to a non-characteristic title cell.");
            }
            this.m_cellInstance = cellInstance;
            // Restarting at 1 means calling this after increments discards the span counted so
            // far; cells should be set before presentations report to the anchor.
            this.m_cellSpan = 1;
        }

        public virtual void incrementAnchorCellSpan()
        {
            // Recursion follows the span anchor chain until it reaches the owning state. Example:
            // an anchor with a cell (span 1) and two presentations pointing at it, each calling
            // this once, ends with span 3, written as column span on ROWS and row span otherwise.
            if (this.m_spanAnchor != null)
            {
                this.m_spanAnchor.incrementAnchorCellSpan();
            }
            else
            {
                m_cellSpan++;
                // Without a cell the count still grows, but nothing is written until a later
                // increment after setCellInstance, which itself resets the count.
                if (this.m_cellInstance != null)
                {
                    // set span and mark it as origin
                    if (this.m_axisType == Axis.ROWS)
                    {
                        this.m_cellInstance.setColSpanOrigin(m_cellSpan, true);
                    }
                    else
                    {
                        this.m_cellInstance.setRowSpanOrigin(m_cellSpan, true);
                    }
                }
            }
        }

        public virtual Presentation getPresentation()
        {
            return this.m_presentation;
        }

        /// <summary>
        /// Falls back to presentation of underlying characteristic
        /// </summary>
        public virtual Presentation getPresentationResolved()
        {
            if (this.m_presentation != null)
            {
                return this.m_presentation;
            }
            // Fallback when no explicit presentation was given: the characteristic's result set
            // presentations are indexed by getPresentationIndex.
            IQvCharacteristic cur = getCharacteristic();
            if (cur != null)
            {
                // With an active hierarchy on the characteristic's axis this lookup is not
                // supported and throws instead of returning null.
                if (cur.getAxis().isHierarchyActive())
                {
                    throw new java.lang.UnsupportedOperationException();
                }
                IRestrictedModifiableList presentations = cur.getResultSetPresentations();
                int index = getPresentationIndex();
                // An index at or past the list size, or a state without characteristic, yields
                // null.
                if (index < presentations.size())
                {
                    return (Presentation)presentations.get(index);
                }
            }
            return null;
        }

        public virtual IQvAxis getAxis()
        {
            return m_axis;
        }

        public virtual int getIndex()
        {
            return m_characteristicIndex;
        }

        public virtual ITitleState.Type getType()
        {
            return this.m_type;
        }

        public virtual String getAttributeName()
        {
            return this.m_attributeName;
        }

        public virtual Object getDragDropObject()
        {
            // Attribute types yield the resolved attribute, which may be null; primary types yield
            // the characteristic, else the axis's first characteristic, else the axis; all other
            // cases, including primary states with neither characteristic nor axis, yield the axis
            // type.
            if (m_type.isAttribute())
            {
                return getAttribute();
            }
            if (m_type.isPrimary())
            {
                if (m_characteristic != null)
                {
                    return m_characteristic;
                }
                if (m_axis != null)
                {
                    IRestrictedModifiableList allChars = m_axis.getCharacteristics();
                    // An axis with no characteristics is returned itself.
                    if (allChars.size() > 0)
                    {
                        return allChars.get(0);
                    }
                    return m_axis;
                }
            }
            return m_axisType;
        }

        public virtual Axis getAxisType()
        {
            return this.m_axisType;
        }

        public virtual bool isFirstElementOfType()
        {
            return this.m_isFirstElementOfSubtype;
        }

        public virtual void setFirstElementOfType(bool isFirstElement)
        {
            this.m_isFirstElementOfSubtype = isFirstElement;
        }

        /// <returns>whether state is first element of a character or attribute block</returns> 
        public virtual bool isFirstElementOfBlock()
        {
            return this.m_isFirstElementOfCharacteristic;
        }

        public virtual void setFirstElementOfBlock(bool isFirstElement)
        {
            this.m_isFirstElementOfCharacteristic = isFirstElement;
        }

        public virtual String getTitle()
        {
            return this.m_title;
        }

        public virtual bool isLastCharacteristic()
        {
            return this.m_isLastCharacteristic;
        }

        public virtual void setIsLastCharacteristic(bool isLastCharacteristic)
        {
            this.m_isLastCharacteristic = isLastCharacteristic;
        }

        public virtual bool isFirst()
        {
            return this.m_isFirst;
        }

        public virtual void setIsFirst(bool isFirst)
        {
            this.m_isFirst = isFirst;
        }

        public virtual bool isReadOnlyEnforced()
        {
            return this.m_isReadOnlyEnforced;
        }

        public virtual void setReadOnlyEnforced(bool isReadOnlyEnforced)
        {
            this.m_isReadOnlyEnforced = isReadOnlyEnforced;
        }

        #endregion

        public override String ToString()
        {
            // Characteristic and attribute sections appear only when present, and the attribute is
            // resolved once and reused for the summary line and the details block.
            BiStringBuilder buffer = BiStringBuilderFactory.getNextAvailable(typeof(TitleState));
            buffer.append(m_type.ToString());
            if (m_characteristic != null)
            {
                buffer.append("\nCharacteristic: ");
                buffer.append(m_characteristic.getText());
                buffer.append(" [");
                buffer.append(m_characteristic.getName());
                buffer.append("]");
            }
            IQvAttribute attribute = getAttribute();
            if (attribute != null)
            {
                buffer.append("\nAttribute: ");
                buffer.append(attribute.getText());
                buffer.append(" [");
                buffer.append(attribute.getName());
                buffer.append("]");
            }

            if (m_presentation != null)
            {
                buffer.append("\nPresentation: ");
                buffer.append(m_presentation);
            }

            // Index, flags and presentation index are printed for every state, so -1 and 0 show
            // where a factory left them unset.
            buffer.append("\nCharacteristic Index: ");
            buffer.append(this.m_characteristicIndex);

            buffer.append("\nIs first element of subtype: ");
            buffer.append(this.m_isFirstElementOfSubtype);

            buffer.append("\nIs last characteristic: ");
            buffer.append(this.m_isLastCharacteristic);

            buffer.append("\nIs read only enforced: ");
            buffer.append(this.m_isReadOnlyEnforced);

            buffer.append("\nPresentation Index: ");
            buffer.append(this.m_presentationIndex);

            // Every kind that has a title prints it under this label, not only universal hierarchy
            // states.
            if (m_title != null)
            {
                buffer.append("\nUniversal Hierarchy Title: ");
                buffer.append(m_title);
            }
            if (m_characteristic != null)
            {
                // The full ToString of characteristic and attribute is placed last, after the
                // short summary lines.
                buffer.append("\n=======================\n");
                buffer.append("\nCharacteristic Details:\n");
                buffer.append(m_characteristic.ToString());
            }
            if (attribute != null)
            {
                buffer.append("\n=======================\n");
                buffer.append("\nAttribute Details:\n");
                buffer.append(attribute.ToString());
            }
            return buffer.resolveAndRelease();
        }
    }
}
