/*
 * A mutable grid cell that holds one cell's display content, span and merge state, alignment,
 * value formatting, styling, hierarchy and interaction attributes, almost all as plain get/set
 * pairs over private fields. The constructor allocates the background colour object and then calls
 * reset, which puts every layout and style field back to its standalone default. copyFrom and
 * deepCopy build a copy by reading another cell through its getters. The normalized alignment
 * getters combine the stored alignment with the span state. toPlainText walks the content tree to
 * gather its escaped text.
 */
using System;
using java.lang;
using Double = java.lang.Double;
using IKVM.Attributes;
using System.Runtime.CompilerServices;
using ikvm.@internal;
using ikvm.runtime;
using Long = java.lang.Long;
using Short = java.lang.Short;
using String = java.lang.String;

namespace dramevel.ip.bi.@base.application.display.matrix.impl
{
	

public class MxGridCell : java.lang.Object, dramevel.ip.bi.@base.application.display.matrix.IMxGridCell, dramevel.ip.bi.@base.application.display.attributes.IAttributeAllBorderStyles, dramevel.ip.bi.@base.application.display.attributes.IAttributeBackgroundColorByRgb, dramevel.ip.bi.@base.application.display.attributes.IAttributeContent, dramevel.ip.bi.@base.application.display.attributes.IAttributeCustomCellStyle, dramevel.ip.bi.@base.application.display.attributes.IAttributeDateTimeValue, dramevel.ip.bi.@base.application.display.attributes.IAttributeDecimalPlaces, dramevel.ip.bi.@base.application.display.attributes.IAttributeDoubleValue, dramevel.ip.bi.@base.application.display.attributes.IAttributeDragDrop, dramevel.ip.bi.@base.application.display.attributes.IAttributeDrillState, dramevel.ip.bi.@base.application.display.attributes.IAttributeExceptionalDisplayValue, dramevel.ip.bi.@base.application.display.attributes.IAttributeHAlign, dramevel.ip.bi.@base.application.display.attributes.IAttributeHierarchyLevel, dramevel.ip.bi.@base.application.display.attributes.IAttributeHierarchyType, dramevel.ip.bi.@base.application.display.attributes.IAttributeIntValue, dramevel.ip.bi.@base.application.display.attributes.IAttributeIsEnabled, dramevel.ip.bi.@base.application.display.attributes.IAttributeIsFocused, dramevel.ip.bi.@base.application.display.attributes.IAttributeIsSelected, dramevel.ip.bi.@base.application.display.attributes.IAttributeLongValue, dramevel.ip.bi.@base.application.display.attributes.IAttributePostfix, dramevel.ip.bi.@base.application.display.attributes.IAttributePrefix, dramevel.ip.bi.@base.application.display.attributes.IAttributeSemanticCellStyle, dramevel.ip.bi.@base.application.display.attributes.IAttributeSignPresentation, dramevel.ip.bi.@base.application.display.attributes.IAttributeSortDirection, dramevel.ip.bi.@base.application.display.attributes.IAttributeStringValue, dramevel.ip.bi.@base.application.display.attributes.IAttributeValueException, dramevel.ip.bi.@base.application.display.attributes.IAttributeValueType, dramevel.ip.bi.@base.application.display.attributes.IAttributeVAlign, dramevel.ip.bi.@base.application.display.attributes.IAttributeZeroPresentation, dramevel.ip.bi.@base.application.display.attributes.IXlsDateTimeInput, dramevel.ip.bi.@base.application.display.attributes.IXlsDoubleInput, dramevel.ip.bi.@base.application.display.attributes.IXlsInput, dramevel.ip.bi.@base.application.display.attributes.IXlsIntegerInput, dramevel.ip.bi.@base.application.display.attributes.IXlsNumberInput, dramevel.ip.bi.@base.application.display.features.IFeatureReset
	{
		// Calls the virtual reset, so an override in a subclass runs before that subclass's
		// constructor body has run.
		public MxGridCell() {
			// Must come before reset, because reset calls m_backgroundColor.reset() and would
			// throw on a null field.
			m_backgroundColor = new dramevel.ip.bi.@base.application.display.attributes.impl.Rgb();
			reset();
		}

		public bool useBackgroundColor() {
			return m_useBackgroundColor;
		}

		public void setUseBackgroundColor(bool useBackgroundColor) {
			m_useBackgroundColor = useBackgroundColor;
		}

		public dramevel.ip.bi.@base.application.display.attributes.IRgb getBackgroundColor() {
			return m_backgroundColor;
		}

		// Stores the given object itself. Later reset and copyFrom call reset and setColor on that
		// same instance instead of replacing it, so a caller still holding it sees those calls.
		public void setBackgroundColor(dramevel.ip.bi.@base.application.display.attributes.IRgb rgb) {
			m_backgroundColor = rgb;
		}

		/// <summary>
		/// Resets cell-Object to its defaults (empty cell)
		/// </summary>
		public virtual void reset() {
			m_type = IMxGridCell.Type.STANDARD;
			m_content = null;
			m_isEnabled = true;
			m_isSelected = false;
			m_isFocused = false;

			m_dragDropDef = null;

			// A reset cell spans one column and one row with NOSPAN in both directions, so it
			// stands alone and isPartOfSpan returns false for it.
			m_colSpan = 1;
			m_rowSpan = 1;
			m_rowSpanState = MxGridSpanState.NOSPAN;
			m_colSpanState = MxGridSpanState.NOSPAN;
			// BEGIN horizontally and CENTER vertically are the alignments a reset cell starts
			// with, before any FIRST_CELL normalization applies.
			m_horizontalAlignment = dramevel.ip.bi.@base.application.display.attributes.GenericAlignment.BEGIN;
			m_verticalAlignment = dramevel.ip.bi.@base.application.display.attributes.GenericAlignment.CENTER;

			m_valueType = dramevel.ip.bi.@base.application.@base.ValueType.STRING;
			m_decimalPlaces = - 1;
			m_exceptionalDisplayValue = null;
			m_prefix = null;
			m_postfix = null;
			m_signPresentation = dramevel.ip.bi.@base.application.@base.SignPresentation.BEFORE_NUMBER;
			m_zeroPresentation = null;

			m_semanticStyle = dramevel.ip.bi.@base.application.display.attributes.GenericSemanticCellStyle.STANDARD;

			m_customStyle = null;
			m_customStyleClass = null;

			m_borderStyleBottom = null;
			m_borderStyleTop = null;
			m_borderStyleLead = null;
			m_borderStyleTrail = null;
			// Resets the existing colour object in place rather than allocating a new one, so a
			// null passed earlier to setBackgroundColor makes this line throw.
			m_backgroundColor.reset();
			m_useBackgroundColor = false;

			m_onClickAction = null;

			m_hierarchyType = dramevel.ip.bi.@base.application.display.attributes.GenericHierarchyType.NONE;
			m_level = - 1;
			m_drillState = dramevel.ip.bi.@base.application.display.attributes.GenericDrillState.LEAF;
			m_sortDirection = dramevel.ip.bi.@base.application.display.attributes.GenericSortDirection.DISABLED;

			m_stringValue = null;

			// Clearing to null makes the next addExitVectorIndex start a fresh one-element array.
			m_exitVectorIndexArray = null;

			m_isWrapping = true;
		}

		/*
		* Returns the state of the merging from the entire cell (belongs together or not)
		*/
		public virtual MxGridSpanState getColSpanState() {
			return m_colSpanState;
		}

		/*
		* Returns the state of the merging from the entire cell (belongs together or not)
		*/
		public virtual MxGridSpanState getRowSpanState() {
			return m_rowSpanState;
		}

		public dramevel.ip.bi.@base.application.display.attributes.GenericAlignment getHAlign() {
			return m_horizontalAlignment;
		}

		public dramevel.ip.bi.@base.application.display.attributes.GenericAlignment getVAlign() {
			return m_verticalAlignment;
		}

		public dramevel.ip.bi.@base.application.display.element.IDisplayElement getContent() {
			return m_content;
		}

		// Depth-first walk of the content tree that appends text to the shared buffer. A null
		// element appends nothing. A text control appends its escaped text. A layout control
		// recurses into the content of each of its inner entries, in array order. Any other
		// element type adds nothing, so text held elsewhere is not collected.
		private void collectRecursiveText(dramevel.ip.bi.@base.application.display.element.IDisplayElement element, dramevel.ip.bi.util.builder.bi.BiStringBuilder buffer) {
			if (element == null) {
				return ;
			}

			if (element is dramevel.ip.bi.@base.application.display.text.ITextCtrl) {
				dramevel.ip.bi.@base.application.display.text.ITextCtrl textCtrl = (dramevel.ip.bi.@base.application.display.text.ITextCtrl)element;

				// The text is XML-escaped before it is appended, so the result of toPlainText is
				// already escaped and must not be escaped a second time.
				buffer.append(dramevel.ip.bi.util.XSSBaseEncoder.escapeXml(textCtrl.getText()));

			}
			else
				if (element is dramevel.ip.bi.@base.application.display.layout.ILayoutCtrl) {
					dramevel.ip.bi.@base.application.display.layout.ILayoutCtrl ctrl = (dramevel.ip.bi.@base.application.display.layout.ILayoutCtrl)element;
					dramevel.ip.bi.@base.application.display.layout.ILayoutInnerContent[] innerContents = ctrl.getInnerContent();

					for (int i = 0; i < innerContents.Length; i++) {
						dramevel.ip.bi.@base.application.display.layout.ILayoutInnerContent gridcontent = innerContents[i];
						dramevel.ip.bi.@base.application.display.element.IDisplayElement gridcontentElement = gridcontent.getContent();

						// Inner entries whose content is null are passed on and dropped by the
						// null check at the top of the recursion.
						collectRecursiveText(gridcontentElement,buffer);

					}
				}

		}

		// True when the cell is covered by a span that starts in another cell, meaning its row or
		// column state is MIDDLE or END. NOSPAN, or any other state, in both directions gives
		// false. For example, a column state of END with a row state of NOSPAN returns true.
		public bool isPartOfSpan() {
			MxGridSpanState colState = getColSpanState();
			MxGridSpanState rowState = getRowSpanState();
			bool colSpanned;
			if (colState == MxGridSpanState.MIDDLE || colState == MxGridSpanState.END) {
				colSpanned = true;
			}
			else {
				colSpanned = false;
			}
			bool rowSpanned;
			if (rowState == MxGridSpanState.MIDDLE || rowState == MxGridSpanState.END) {
				rowSpanned = true;
			}
			else {
				rowSpanned = false;
			}

			// A single spanned direction is enough to report the cell as part of a span.
			if (! rowSpanned && ! colSpanned) {
				return false;
			}
			else {
				return true;
			}
		}

		public void setVAlign(dramevel.ip.bi.@base.application.display.attributes.GenericAlignment alignment) {
			m_verticalAlignment = alignment;
		}

		public void setHAlign(dramevel.ip.bi.@base.application.display.attributes.GenericAlignment alignment) {
			m_horizontalAlignment = alignment;
		}

		// Resolves the FIRST_CELL alignment against the column span state. A cell that is not
		// merged horizontally (NOSPAN) centres, and one inside a column span aligns to BEGIN.
		// Every other stored alignment is returned unchanged. For example, FIRST_CELL with a
		// column state of MIDDLE yields BEGIN.
		public dramevel.ip.bi.@base.application.display.attributes.GenericAlignment getHAlignNormalized() {
			dramevel.ip.bi.@base.application.display.attributes.GenericAlignment alignment = getHAlign();
			if (alignment == dramevel.ip.bi.@base.application.display.attributes.GenericAlignment.FIRST_CELL) {
				if (getColSpanState() == MxGridSpanState.NOSPAN) {
					alignment = dramevel.ip.bi.@base.application.display.attributes.GenericAlignment.CENTER;
				}
				else {
					alignment = dramevel.ip.bi.@base.application.display.attributes.GenericAlignment.BEGIN;
				}
			}

			return alignment;
		}

		// Same resolution as getHAlignNormalized but driven by the row span state. For example,
		// FIRST_CELL with a row state of NOSPAN yields CENTER.
		public dramevel.ip.bi.@base.application.display.attributes.GenericAlignment getVAlignNormalized() {
			dramevel.ip.bi.@base.application.display.attributes.GenericAlignment alignment = getVAlign();
			if (alignment == dramevel.ip.bi.@base.application.display.attributes.GenericAlignment.FIRST_CELL) {
				if (getRowSpanState() == MxGridSpanState.NOSPAN) {
					alignment = dramevel.ip.bi.@base.application.display.attributes.GenericAlignment.CENTER;
				}
				else {
					alignment = dramevel.ip.bi.@base.application.display.attributes.GenericAlignment.BEGIN;
				}
			}

			return alignment;
		}

		public void setSemanticStyle(dramevel.ip.bi.@base.application.display.attributes.GenericSemanticCellStyle semanticStyle) {
			m_semanticStyle = semanticStyle;
		}

		public dramevel.ip.bi.@base.application.display.attributes.GenericSemanticCellStyle getSemanticStyle() {
			return m_semanticStyle;
		}

		public virtual void setCustomStyle(string customStyle) {
			m_customStyle = customStyle;
		}

		public virtual void setCustomStyleClass(string customStyleClass) {
			m_customStyleClass = customStyleClass;
		}

		public virtual string getCustomStyle() {
			return m_customStyle;
		}

		public virtual string getCustomStyleClass() {
			return m_customStyleClass;
		}

		public virtual void setDragDropDefinition(dramevel.ip.bi.@base.application.display.dragdrop.IDragDropDef dragDropDef) {
			m_dragDropDef = dragDropDef;
		}

		public virtual dramevel.ip.bi.@base.application.display.dragdrop.IDragDropDef getDragDropDefinition() {
			return m_dragDropDef;
		}

		public virtual void setColSpanState(MxGridSpanState colSpanState) {
			m_colSpanState = colSpanState;
		}

		public virtual void setRowSpanState(MxGridSpanState rowSpanState) {
			m_rowSpanState = rowSpanState;
		}

		public dramevel.ip.bi.@base.application.@base.ValueType getValueType() {
			return m_valueType;
		}

		public void setValueType(dramevel.ip.bi.@base.application.@base.ValueType valueType) {
			m_valueType = valueType;
		}

		public dramevel.ip.bi.@base.application.display.attributes.GenericValueException getValueException() {
			return m_valueException;
		}

		public void setValueException(dramevel.ip.bi.@base.application.display.attributes.GenericValueException valueException) {
			m_valueException = valueException;
		}

		// Returns false only when a value-exception object is set, that object reports a valid
		// value and a value type is set. A null exception or a null value type counts as an
		// exception.
		public bool isValueException() {
			if((m_valueException != null && m_valueException.isValidValue() && m_valueType != null) ) {
				return false;
			}
			return true;
		}

		public string getValue() {
			return m_stringValue;
		}

		// This setter, like the other value and format setters in this class, stores its argument
		// unchecked and returns true.
		public bool setValue(string value) {
			m_stringValue = value;
			return true;
		}

		public bool setIntValue(int value) {
			m_intValue = value;
			return true;
		}

		public bool setLongValue(long value) {
			m_longValue = value;
			return true;
		}

		public bool setDoubleValue(double value) {
			m_doubleValue = value;
			return true;
		}

		public bool setDateTimeValue(java.util.Date value) {
			m_dateTimeValue = value;
			return true;
		}

		public int getDecimalPlaces() {
			return m_decimalPlaces;
		}

		// Any int is accepted, including negatives. reset uses -1.
		public bool setDecimalPlaces(int decimalPlaces) {
			m_decimalPlaces = decimalPlaces;
			return true;
		}

		public string getZeroPresentation() {
			return m_zeroPresentation;
		}

		public bool setZeroPresentation(string zeroPresentation) {
			m_zeroPresentation = zeroPresentation;
			return true;
		}

		public double getDoubleValue() {
			return m_doubleValue;
		}

		public int getIntValue() {
			return m_intValue;
		}

		public long getLongValue() {
			return m_longValue;
		}

		public java.util.Date getDateTimeValue() {
			return m_dateTimeValue;
		}

		public dramevel.ip.bi.@base.application.@base.SignPresentation getSignPresentation() {
			return m_signPresentation;
		}

		public bool setSignPresentation(dramevel.ip.bi.@base.application.@base.SignPresentation value) {
			m_signPresentation = value;
			return true;
		}

		public string getPrefix() {
			return m_prefix;
		}

		public bool setPrefix(string prefix) {
			m_prefix = prefix;
			return true;
		}

		public string getPostfix() {
			return m_postfix;
		}

		public bool setPostfix(string postfix) {
			m_postfix = postfix;
			return true;
		}

		/// <summary>
		/// Is the display value that shall be displayed.
		/// </summary>
		public string getExceptionalDisplayValue() {
			return m_exceptionalDisplayValue;
		}

		public bool setExceptionalDisplayValue(string displayValue) {
			m_exceptionalDisplayValue = displayValue;
			return true;
		}

		public dramevel.ip.bi.@base.application.display.attributes.IAttributeBorderStyle getBorderStyleBottom() {
			return m_borderStyleBottom;
		}

		public dramevel.ip.bi.@base.application.display.attributes.IAttributeBorderStyle getBorderStyleLead() {
			return m_borderStyleLead;
		}

		public dramevel.ip.bi.@base.application.display.attributes.IAttributeBorderStyle getBorderStyleTop() {
			return m_borderStyleTop;
		}

		public dramevel.ip.bi.@base.application.display.attributes.IAttributeBorderStyle getBorderStyleTrail() {
			return m_borderStyleTrail;
		}

		public void setBorderStyleBottom(dramevel.ip.bi.@base.application.display.attributes.IAttributeBorderStyle borderStyle) {
			m_borderStyleBottom = borderStyle;
		}

		public void setBorderStyleLead(dramevel.ip.bi.@base.application.display.attributes.IAttributeBorderStyle borderStyle) {
			m_borderStyleLead = borderStyle;
		}

		public void setBorderStyleTop(dramevel.ip.bi.@base.application.display.attributes.IAttributeBorderStyle borderStyle) {
			m_borderStyleTop = borderStyle;
		}

		public void setBorderStyleTrail(dramevel.ip.bi.@base.application.display.attributes.IAttributeBorderStyle borderStyle) {
			m_borderStyleTrail = borderStyle;
		}

		// Reports only whether a bottom border object is set, and the lead, top and trail variants
		// below work the same way. The border object's own content is not inspected.
		public bool hasBorderStyleBottom() {
			if (m_borderStyleBottom != null) {
				return true;
			}

			return false;
		}

		public bool hasBorderStyleLead() {
			if (m_borderStyleLead != null) {
				return true;
			}

			return false;
		}

		public bool hasBorderStyleTop() {
			if (m_borderStyleTop != null) {
				return true;
			}

			return false;
		}

		public bool hasBorderStyleTrail() {
			if (m_borderStyleTrail != null) {
				return true;
			}

			return false;
		}

		public void setContent(dramevel.ip.bi.@base.application.display.element.IDisplayElement content) {
			m_content = content;
		}

		public IMxGridCell.Type getType() {
			return m_type;
		}

		public void setType(IMxGridCell.Type type) {
			m_type = type;
		}

		public virtual void setText(string text) {
		}

		public bool isEnabled() {
			return m_isEnabled;
		}

		public void setIsEnabled(bool lEnabled) {
			m_isEnabled = lEnabled;
		}

		public bool isSelected() {
			return m_isSelected;
		}

		public void setIsSelected(bool isSelected) {
			m_isSelected = isSelected;
		}

		public bool isFocused() {
			return m_isFocused;
		}

		public void setIsFocused(bool isFocused) {
			m_isFocused = isFocused;
		}

		public dramevel.ip.bi.@base.parameter.IAction getOnClickAction() {
			return m_onClickAction;
		}

		public void setOnClickAction(dramevel.ip.bi.@base.parameter.IAction action) {
			m_onClickAction = action;
		}

		// Gathers the plain text of the whole content tree into a pooled builder obtained from the
		// factory with a size argument of 100, and returns an empty content result when no content
		// is set.
		public virtual string toPlainText() {
			dramevel.ip.bi.util.builder.bi.BiStringBuilder stringBuilder = dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory.getNextAvailable(Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.@base.application.display.matrix.impl.MxGridCell).TypeHandle), 100);
			collectRecursiveText(getContent(),stringBuilder);

			// resolveAndRelease both produces the string and hands the builder back, so the
			// builder must not be touched after this call.
			return stringBuilder.resolveAndRelease();
		}

		public dramevel.ip.bi.@base.application.display.attributes.GenericHierarchyType getHierarchyType() {
			return m_hierarchyType;
		}

		public void setHierarchyType(dramevel.ip.bi.@base.application.display.attributes.GenericHierarchyType type) {
			m_hierarchyType = type;
		}

		public dramevel.ip.bi.@base.application.display.attributes.GenericSortDirection getSortDirection() {
			return m_sortDirection;
		}

		public void setSortDirection(dramevel.ip.bi.@base.application.display.attributes.GenericSortDirection sortOrder) {
			m_sortDirection = sortOrder;
		}

		public int getHierarchyLevel() {
			return m_level;
		}

		public void setHierarchyLevel(int level) {
			m_level = level;
		}

		public dramevel.ip.bi.@base.application.display.attributes.GenericDrillState getDrillState() {
			return m_drillState;
		}

		public void setDrillState(dramevel.ip.bi.@base.application.display.attributes.GenericDrillState drillState) {
			m_drillState = drillState;
		}

		// Header status comes only from the semantic style: HEADER or TITLE count, while type and
		// hierarchy fields play no part.
		public bool isHeaderCell() {
			if (m_semanticStyle == dramevel.ip.bi.@base.application.display.attributes.GenericSemanticCellStyle.HEADER || m_semanticStyle == dramevel.ip.bi.@base.application.display.attributes.GenericSemanticCellStyle.TITLE) {
				return true;
			}
			return false;
		}

		// Always creates a plain MxGridCell. A subclass that does not override this therefore gets
		// a base-class copy without its own fields.
		public virtual IMxGridCell deepCopy() {
			MxGridCell copy = new MxGridCell();
			copy.copyFrom(this);
			return copy;
		}

		/// <summary>
		/// Copies all information from one cell to another cell
		/// </summary>
		public virtual void copyFrom(IMxGridCell sourceCell) {
			// Overwrites this cell's fields with the source's values as its getters return them.
			// The source's value type, decimal places, prefix, postfix and sign and zero
			// presentation are read through casts to the attribute interfaces, so the source must
			// implement those interfaces as well.
			m_type = sourceCell.getType();
			// Content, drag-drop definition, border styles and click action are copied as
			// references, so both cells point at the same objects afterwards.
			m_content = sourceCell.getContent();
			m_isEnabled = sourceCell.isEnabled();
			m_isSelected = sourceCell.isSelected();
			m_isFocused = sourceCell.isFocused();

			m_dragDropDef = sourceCell.getDragDropDefinition();

			m_colSpan = sourceCell.getColSpan();
			m_rowSpan = sourceCell.getRowSpan();
			m_rowSpanState = sourceCell.getRowSpanState();
			m_colSpanState = sourceCell.getColSpanState();
			m_horizontalAlignment = sourceCell.getHAlign();
			m_verticalAlignment = sourceCell.getVAlign();
			// This cast throws InvalidCastException if the source implements IMxGridCell without
			// IAttributeValueType, and the casts below behave the same way.
			m_valueType = ((dramevel.ip.bi.@base.application.display.attributes.IAttributeValueType)sourceCell).getValueType();
			m_decimalPlaces = ((dramevel.ip.bi.@base.application.display.attributes.IAttributeDecimalPlaces)sourceCell).getDecimalPlaces();
			m_exceptionalDisplayValue = sourceCell.getExceptionalDisplayValue();
			m_prefix = ((dramevel.ip.bi.@base.application.display.attributes.IAttributePrefix)sourceCell).getPrefix();
			m_postfix = ((dramevel.ip.bi.@base.application.display.attributes.IAttributePostfix)sourceCell).getPostfix();
			m_signPresentation = ((dramevel.ip.bi.@base.application.display.attributes.IAttributeSignPresentation)sourceCell).getSignPresentation();
			m_zeroPresentation = ((dramevel.ip.bi.@base.application.display.attributes.IAttributeZeroPresentation)sourceCell).getZeroPresentation();

			m_semanticStyle = sourceCell.getSemanticStyle();

			m_customStyle = sourceCell.getCustomStyle();
			m_customStyleClass = sourceCell.getCustomStyleClass();
			m_borderStyleBottom = sourceCell.getBorderStyleBottom();
			m_borderStyleTop = sourceCell.getBorderStyleTop();
			m_borderStyleLead = sourceCell.getBorderStyleLead();
			m_borderStyleTrail = sourceCell.getBorderStyleTrail();

			// Copies the three colour components into this cell's own colour object, so the two
			// cells do not share one colour instance even though other references are shared.
			m_backgroundColor.setColor(sourceCell.getBackgroundColor().getRed(), sourceCell.getBackgroundColor().getGreen(), sourceCell.getBackgroundColor().getBlue());

			m_useBackgroundColor = sourceCell.useBackgroundColor();
			m_onClickAction = sourceCell.getOnClickAction();

			m_hierarchyType = sourceCell.getHierarchyType();
			m_drillState = sourceCell.getDrillState();
			m_level = sourceCell.getHierarchyLevel();
			m_sortDirection = sourceCell.getSortDirection();

			// Goes through the source's getter, which in this class returns a clone, so the copy
			// does not share the array with an MxGridCell source.
			m_exitVectorIndexArray = sourceCell.getExitVectorIndexArray();
			m_isWrapping = sourceCell.isWrapping();
		}

		/// <summary>
		/// Gets the row span of the cell
		/// </summary>
		public virtual int getRowSpan() {
			return m_rowSpan;
		}

		/// <summary>
		/// Sets the row span of the cell
		/// </summary>
		public virtual void setRowSpan(int rowspan) {
			m_rowSpan = rowspan;
		}

		/// <summary>
		/// Gets the col span of the cell
		/// </summary>
		public virtual int getColSpan() {
			return m_colSpan;
		}

		/// <summary>
		/// Sets the col span of the cell
		/// </summary>
		public virtual void setColSpan(int colspan) {
			// The value is stored as is. The matching span state is set separately through
			// setColSpanState and is not derived from it.
			m_colSpan = colspan;
		}

		public override string ToString() {
			// Reports only the value type, for example "Value-Type: " followed by its text and a
			// newline. The builder is released by resolveAndRelease and must not be reused.
			dramevel.ip.bi.util.builder.bi.BiStringBuilder returnString = dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory.getNextAvailable(Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.@base.application.display.matrix.impl.MxGridCell).TypeHandle), 5);
			returnString.append("Value-Type: ");
			// Expects a non-null value type that is a Constant, which reset guarantees by setting
			// STRING.
			returnString.append(((dramevel.ip.bi.@base.constants.Constant)m_valueType).ToString());
			returnString.append("\n");
			return returnString.resolveAndRelease();
		}

		// Returns a fresh copy each call, so changing the returned array does not affect the cell.
		// When no index has been set, the result is null rather than an empty array.
		public virtual int[] getExitVectorIndexArray() {
			if (m_exitVectorIndexArray == null) {
				return null;
			}

			return (int[])m_exitVectorIndexArray.Clone();
		}

		// Stores the caller's array itself, without copying it and without removing duplicates.
		public virtual void setExitVectorIndexArray(int[] exitVectorIndexArray) {
			m_exitVectorIndexArray = exitVectorIndexArray;
		}

		// Adds an index once, keeping insertion order. With no array yet, it creates
		// [exitVectorIndex]. For example, [3, 5] plus 5 stays [3, 5], and [3, 5] plus 7 becomes
		// [3, 5, 7].
		public virtual void addExitVectorIndex(int exitVectorIndex) {
			if (m_exitVectorIndexArray == null) {
				m_exitVectorIndexArray = new int[] { exitVectorIndex };
				return ;
			}

			bool exit = false;

			// Linear search, so an index that is already present returns early and leaves the
			// array untouched.
			for (int i = 0; i < m_exitVectorIndexArray.Length; i++) {
				if (m_exitVectorIndexArray[i] == exitVectorIndex) {
					return ;
				}
			}

			if (!exit) {
				// Grows by exactly one slot: the old entries are copied in order and the new index
				// goes into the last position.
				int[] newExitVectorIndexArray = new int[m_exitVectorIndexArray.Length + 1];

				int i = 0;
				for (; i < m_exitVectorIndexArray.Length; i++) {
					newExitVectorIndexArray[i] = m_exitVectorIndexArray[i];
				}

				newExitVectorIndexArray[i] = exitVectorIndex;

				m_exitVectorIndexArray = newExitVectorIndexArray;
			}
		}

		public bool isWrapping() {
			return m_isWrapping;
		}

		public void setIsWrapping(bool isWrapping) {
			m_isWrapping = isWrapping;
		}

		// Owned colour instance, created in the constructor and modified in place by reset and
		// copyFrom; only setBackgroundColor replaces it.
		private dramevel.ip.bi.@base.application.display.attributes.IRgb m_backgroundColor;
		private IMxGridCell.Type m_type;
		private dramevel.ip.bi.@base.application.display.element.IDisplayElement m_content;

		private bool m_isEnabled;
		private bool m_isSelected;
		private bool m_isFocused;

		private dramevel.ip.bi.@base.application.display.dragdrop.IDragDropDef m_dragDropDef;

		private int m_colSpan;
		private int m_rowSpan;
		// Row and column span states are independent. isPartOfSpan and the normalized alignment
		// getters each read them.
		private MxGridSpanState m_rowSpanState;
		private MxGridSpanState m_colSpanState;

		private dramevel.ip.bi.@base.application.display.attributes.GenericAlignment m_horizontalAlignment;
		private dramevel.ip.bi.@base.application.display.attributes.GenericAlignment m_verticalAlignment;
		//Value-related:
		private dramevel.ip.bi.@base.application.@base.ValueType m_valueType;
		private int m_decimalPlaces;
		private string m_exceptionalDisplayValue;
		private string m_prefix;
		private string m_postfix;
		private dramevel.ip.bi.@base.application.@base.SignPresentation m_signPresentation;
		private string m_zeroPresentation;
		private dramevel.ip.bi.@base.application.display.attributes.GenericSemanticCellStyle m_semanticStyle;
		private string m_customStyle;
		private string m_customStyleClass;
		private dramevel.ip.bi.@base.application.display.attributes.IAttributeBorderStyle m_borderStyleBottom;
		private dramevel.ip.bi.@base.application.display.attributes.IAttributeBorderStyle m_borderStyleTop;
		private dramevel.ip.bi.@base.application.display.attributes.IAttributeBorderStyle m_borderStyleLead;
		private dramevel.ip.bi.@base.application.display.attributes.IAttributeBorderStyle m_borderStyleTrail;
		private bool m_useBackgroundColor;
		private dramevel.ip.bi.@base.parameter.IAction m_onClickAction;

		// hierarchy properties
		private dramevel.ip.bi.@base.application.display.attributes.GenericHierarchyType m_hierarchyType;
		private int m_level;
		private dramevel.ip.bi.@base.application.display.attributes.GenericDrillState m_drillState;
		private dramevel.ip.bi.@base.application.display.attributes.GenericSortDirection m_sortDirection;

		private string m_stringValue;
		// Ordered list of exit-vector indexes. addExitVectorIndex keeps it free of duplicates, and
		// it is handed out only as a copy.
		private int[] m_exitVectorIndexArray;
		private bool m_isWrapping;

		// Read by isValueException together with m_valueType to decide whether the cell holds a
		// valid value.
		private dramevel.ip.bi.@base.application.display.attributes.GenericValueException m_valueException;
		private double m_doubleValue;
		private int m_intValue;
		private long m_longValue;
		private java.util.Date m_dateTimeValue;
	}

}
