using System;
using IKVM.Attributes;
using java.util;
using dramevel.ip.bi.@base.application.display.matrix;
using dramevel.ip.bi.@base.application.display.attributes;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum;


namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell
{
	[Implements(new[] { "dramevel.ip.bi.base.application.display.matrix.IMxGridCell" })]
	public interface IPivotCell : IMxGridCell, IAttributeVAlign, IAttributeHAlign, IAttributeSemanticCellStyle, IAttributeCustomCellStyle, IAttributeHierarchyType, IAttributeHierarchyLevel, IAttributeSortDirection, IAttributeDrillState, IAttributeAllBorderStyles, IAttributeBackgroundColorByRgb, IAttributeValueType, IAttributeValueException, IAttributeStringValue, IAttributeDoubleValue, IAttributeIntValue, IAttributeLongValue, IAttributeDateTimeValue, IAttributeDecimalPlaces, IAttributeZeroPresentation, IAttributeSignPresentation, IAttributePrefix, IAttributePostfix, IAttributeExceptionalDisplayValue, IAttributeIsEnabled, IAttributeIsSelected, IAttributeIsFocused, IXlsIntegerInput, IXlsNumberInput, IXlsInput, IXlsDateTimeInput, IXlsDoubleInput, IAttributeContent, IAttributeDragDrop, dramevel.ip.bi.@base.application.display.features.IFeatureReset
	{
	    // The cell's value type, as both the value type and the spreadsheet input attributes declare it.
	    new dramevel.ip.bi.@base.application.@base.ValueType getValueType();

	    // Axis tuple this cell was built from, as set by setTuple. Read it together with
	    // getTupleIndex and getTupleElementIndex, which locate the cell inside that tuple.
	    dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple getTuple();

	    // Result set data cell stored by setResultsetDataCell when a row or column is first built.
	    // A cell that was never given one has nothing to return here, so callers should expect an
	    // empty result for cells outside the data area.
	    dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell getResultsetDataCell();


	    /**
	     * get pivot cell type
	     * @return type of cell - dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell.PivotCellType
	     */
	    PivotCellType getPivotCellType();

	    /**
	     * get cell to left of this cell - null if first column.
	     * @return -IPivotCell - cell to left of this cell
	     */
     	IPivotCell getLeftCell();

	    /**
	     * is cell a virtual cell
	     * @return - boolean - is cell virtual
	     */
	    bool isVirtual();

	    /**
	     * get cell to right of this cell -  null if last column.
	     * @return -IPivotCell - cell to right of this cell
	     */
	    
	    IPivotCell getRightCell();

	    /**
	     * get Title State - If cell is in section I title - null otherwise
	     * @return -ITitleState -title state of this cell if is it a section I title cell.
	     */
	    ITitleState getTitleState();

		/**
		 * copies cell attributes from other cell
		 * @param ipc -IPivotCell - other cell to be copied
		 */
	    void copyFrom(IPivotCell ipc);

		/**
		 * sets pivot cell type
		 * @param pct cell type
		 */
	    void setPivotCellType(PivotCellType pct);

		/**
		 * set title state - non-null if cell is section I title cell - null otherwise.
		 * @param its - see dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ITitleState
		 */
	    void setTitleState(ITitleState its);


		/**
		 *is cell currently being pivoted
		 * @param b - boolean - is this cell being pivoted
		 */
	    void setIsPivoted(bool b);

		/**
		 * does cell have isPivoted attribute internally set - XML script (.tple) interface.
		 * @return - boolean - true if isPivoted is true
		 */
	    bool isPivoted();

		/**
		 * see dramevel.ip.bi.bics.dataaccess.base.constants.Axis
		 * @return Axis - column, none or row
		 */
	    dramevel.ip.bi.bics.dataaccess.@base.constants.Axis getAxisName();

		/**
		 * see dramevel.ip.bi.bics.dataaccess.base.constants.Axis
		 * @param a - Axis - set to column, none or row
		 */
	    void setAxisName(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis a);

		/**
		 * is cell the first cell of a column span group....helps define the range of a column span cell group
		 * @return -boolean - is this the first cell is a column spanned cell group
		 */
	    bool isColSpanAnchor();

		/**
		 * is cell the first cell of a column span group....helps define the range of a column span cell group
		 * @param b - boolean is this the first cell is a column spanned cell group
		 */
	    void setIsColSpanAnchor(bool b);

		/**
		 * is cell the first cell of a row span group....helps define the range of a row span cell group
		 * @return -boolean - is this the first cell is a row spanned cell group
		 */
	    bool isRowSpanAnchor();

		/**
		 * is cell the first cell of a row span group....helps define the range of a row span cell group
		 * @param b - boolean is this the first cell is a row spanned cell group
		 */
	    void setIsRowSpanAnchor(bool b);

		/**
		 * @param i int
		 * @param b boolean
		 */
	    void setRowSpanOrigin(int i, bool b);

		/**
		 * @param i int
		 * @param b boolean
		 */
		void setColSpanOrigin(int i, bool b);


		/**
		 * get the first cell of a column span group -helps define the range of a column span cell group
		 * @return - IPivotCell - the first cell in a group of cells that are a column spanned.
		 */
		IPivotCell getColSpanStartCell();

		/**
		 * set the first cell of a column span group -helps define the range of a column span cell group
		 * to cell who is the first in a group of column spanned cells
		 * @param ipc - IPivotCell - first cell in a column spanned group.
		 */
	    void setColSpanStartCell(IPivotCell ipc);


		/**
		 * get the first cell of a row span group -helps define the range of a row span cell group
		 * @return - IPivotCell - the first cell in a group of cells that are a row spanned.
		 */
	    IPivotCell getRowSpanStartCell();

		/**
		 * set the first cell of a row span group -helps define the range of a row span cell group
		 * to cell who is the first in a group of row spanned cells
		 * @param ipc - IPivotCell - first cell in a row spanned group.
		 */
	    void setRowSpanStartCell(IPivotCell ipc);

		/**
		 * set the default horizontal alignment so that is is just like other bics products.
		 * see dramevel.ip.bi.base.application.display.attributes.GenericAlignment
		 */
	    GenericAlignment getHorizontalAlignment();
	    // Setter paired with getHorizontalAlignment. The value stored here is what the getter
	    // returns, so set the default before the cell is rendered.
	    void setHorizontalAlignment(GenericAlignment ga);


		/**
		 * set the default vertical alignment so that is is just like other bics products.
		 * see dramevel.ip.bi.base.application.display.attributes.GenericAlignment
		 */
	    GenericAlignment getVerticalAlignment();
	    // Setter paired with getVerticalAlignment. It follows the same rule as the horizontal
	    // setter: the stored value is what later readers see.
	    void setVerticalAlignment(GenericAlignment ga);

		/**
		 *is interaction allowed on this cell - this is derived from the settings.
		 * takes navigation lock into account so if locked - then returns false on data cell.
		 * @return - boolean is interaction allowed
		 */
	    bool isInteractionAllowed();

		/**
		 * set is interaction allowed flag - used internally by the pivot core.
		 * @param b -boolean is interaction allowed
		 */
	    void setIsInteractionAllowed(bool b);

		/**
		 *display text of cell
		 * @return - String display text
		 */
	    String getText();

		/**
		 * set display text of cell
		 * @param s - String display text
		 */
	    void setText(String s);

		/**
		 * is pivot cell text visible.
		 * @return - boolean is text visible
		 */
	    bool isTextVisible();

		/**
		 * is pivot cell text visible.
		 * @param b -boolean - set text visible
		 */
		void setIsTextVisible(bool b);

		/**
		 * get micro content - mini charts on data cell....(SkyLine)
		 * see dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell.IMicroContent
		 * @return - IMicroContent micro content
		 */
	    IMicroContent getMicroContent();

		/**
		 * set the micro content.....see dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell.IMicroContent
		 * @param imc - IMicroContent micro content
		 */
	    void setMicroContent(IMicroContent imc);

		/**
		 * is the micro content visible - this is used for alerts and should not be overwritten
		 * @return - boolean is micro content visible
		 */
	    bool isMicroContentVisible();

		/**
		 * is the micro content visible - this is used for alerts and should not be overwritten
		 * @param b boolean  - set micro content visisble
		 */
	    void setIsMicroContentVisible(bool b);

		/**
		 * get realms -BICS version 3. - used  for navigation status when included
		 * documents indicator after text.
		 * @return -IMime  - mime object that is the javascript for the START of navigation status
		 */
	    dramevel.ip.bi.@base.application.display.mime.IMime getMimeBeforeText();

		/**
		 *set realms - BICS version 3 used for navigation status when included -
		 * documents indicator after text
		 * @param im  - set - mime object that is the javascript for the start of the navigation status
		 */
	    void setMimeBeforeText(dramevel.ip.bi.@base.application.display.mime.IMime im);

		/**
		 * get realms -BICS version 3. - used  for navigation status when included
		 * documents indicator before text.
		 * @return -IMime  - mime object that is the javascript for the END of navigation status
		 */
		dramevel.ip.bi.@base.application.display.mime.IMime getMimeAfterText();

		/**
		 *set realms - BICS version 3 used for navigation status when included -
		 * documents indicator after text
		 * @param im  - set - mime object that is the javascript for the END of the navigation status
		 */
		void setMimeAfterText(dramevel.ip.bi.@base.application.display.mime.IMime im);

		/**
		 * is text emphasized font - see dramevel.ip.bi.base.defaults.Platform.SystemFonts
		 * @return - boolean - is the text emphasized font
		 */
	    bool isEmphasized();

		/**
		 *set is text emphasized font - see dramevel.ip.bi.base.defaults.Platform.SystemFonts
		 * @param b - boolean is emphasized
		 */
	    void setIsEmphasized(bool b);

		/**
		 * get the semantic style scheme for this cell - the style scheme is set on the row header member or column header member
		 *in BICS LUMIRA (version 2) but for BICS BI8 it is derived from the members
		 * internal measure number format
		 * @return - GenericSemanticCellStyle - dramevel.ip.bi.base.application.display.attributes.GenericSemanticCellStyle
		 */
	    GenericSemanticCellStyle getStyleScheme();

		/**
		 * set the semantic style scheme for this cell - the style scheme is set on the row header member or column header member
		 * in BICS LUMIRA (version 2) but BICS BI8 this is not used as it is internally calculated from the
		 * row header or column header member.
		 * @param gscs - GenericSemanticCellStyle -dramevel.ip.bi.base.application.display.attributes.GenericSemanticCellStyle
		 */
	   void setStyleScheme(GenericSemanticCellStyle gscs);

		/**
		 * Is this row member or column member for this cell
		 * @return - boolean - does this cells row header or column header hierarchy member have a 'hierarchy list action'....this action often leads to a ODM dialog choice
		 */
	    bool hasHierarchyAction();

		/**
		 * used by core to set whether data has a 'hierarchy list action'
		 * @param b -boolean hierarchy list action is available
		 */
	    void setHasHierarchyAction(bool b);


		/**
		 * used by core to create data input cell.
		 * @return - boolean - whether this cell displays a edit box that is unlocked for data entry.
		 */
	    bool isDataInputVisible();


		/**
		 * used by core to create data input cell
		 * @param b - boolean
		 */
	    void setIsDataInputVisible(bool b);


		/**
		 * used by core to create tuple element input display
		 * @return - boolean - is tuple element input visible for this cell
		 */
	    bool isTupleElementInputVisible();


		/**
		 * used by core to create tuple element input display
		 * @param b -boolean
		 */
	    void setIsTupleElementInputVisible(bool b);
	    /**
	     * used by core to create tuple element input display
	     * This is the dropdown arrow that appears at the end of the cell that launches a value help dialog for this member... See SAP Lumira 
	     * variable value dropdown. 
	     * @return - ICommandSequence - command sequence
	     */
	    dramevel.ip.bi.@base.command.ICommandSequence getTupleElementValueHelpCmd();
		/**
		 * used by core to create tuple element input display
		 * @param ics - ICommandSequence - command sequence
		 */
		void setTupleElementValueHelpCmd(dramevel.ip.bi.@base.command.ICommandSequence ics);


		/**
		 * used by core to create exceptional value display after a data input occurs
		 * @return - boolean - is exceptional value display set true
		 */
	    bool hasInvalidValue();

		/**
		 * used by core to create exceptional value display after a data input occurs
		 * @param b - boolean  is exceptional value display set true
		 */
	    void setHasInvalidValue(bool b);


		/**
		 * used by core to apply a passive transfer to cell.
		 * @param ipl - IParameterList - UR style object that is serialized into a TPLE script to apply a passive transfer action on a clicked UI element.
		 * @return - boolean
		 */
	    bool applyPassiveTransferParameter(dramevel.ip.bi.@base.parameter.IParameterList ipl);

		/**
		 * used by core to apply a passive transfer to cell.
		 * @param ct - dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.constants.CellType
		 * @param i1 - int
		 * @param i2 - int
		 */
	    void setPassiveTransferParameter(dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.constants.CellType ct, int i1, int i2);

		/**
		 * used by core to apply a passive transfer to cell.
		 * @param ct -dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.constants.CellType
		 * @param i1 - int
		 * @param i2 - int
		 * @param i3 - int
		 * @param i4 - int
		 */
	    void setPassiveTransferParameter(dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.constants.CellType ct, int i1, int i2, int i3, int i4);

		/**
		 * used by core to apply a passive transfer to CELL
		 * @return - CellType - dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.constants.CellType
		 */
	    dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.constants.CellType getPassiveType();

		/**
		 * get Passive Index - if a pivot cell has a hierarchy list - this is the cell index
		 * @return - int - cell index
		 */
	    int getPassiveIndex();

		/**
		 * get Passive Index - if a pivot cell has a hierarchy list - this is the measure index - this is the sub-index
		 * @return - int - im the sub-index - 0 if it is the only measure in the table.
		 */
	    int getPassiveSubIndex();

		/**
		 * get the sorting command sequence so that when the UI Header Element is clicked - or dragged to discard
		 * this command sequence is executed.
		 * @return - ICommandSequence - dramevel.ip.bi.base.command.ICommandSequence
		 */
		dramevel.ip.bi.@base.command.ICommandSequence getSortingCommandSequence();


		/**
		 * set the sorting command sequence so that when the UI Header Element is clicked - or dragged to discard
		 * this command sequence is executed.
		 * @param ics - ICommandSequence - dramevel.ip.bi.base.command.ICommandSequence
		 */
	    void setSortingCommandSequence(dramevel.ip.bi.@base.command.ICommandSequence ics);

		/**
		 * get interface (IDocumentsEnabled) that models (MasterDataDocuments) or (MetadataDocuments)
		 * @return - IDocumentsEnabled - dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled
		 */
	    dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled getDocuments();

		/**
		 * set interface (IDocumentsEnabled) that models (MasterDataDocuments) or (MetadataDocuments)
		 * @param ide - IDocumentsEnabled - dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled
		 */
	    void setDocuments(dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled ide);

	    /**
	     * is document symbol visible - navigation status is currently open...and helps apply emphasized text and italic
	     * @return -boolean - is navigation status set for this cell - it has master data or metadata docs
	     */
		bool isDocumentSymbolVisible();

		/**
		 * is document symbol visible - navigation status is currently open...and helps apply emphasized text and italic
		 * @param b - boolean - is navigation status set for this cell - it has master data or metadata docs
		 */
		void setIsDocumentSymbolVisible(bool b);

		/**
		 * set left cell of this cell - this is used to start the line stack
		 * @param ipc - IPivotCell - pivot cell that comes before this cell in the uppermost matrix row
		 */
	    void setLeftCell(IPivotCell ipc);

		/**
		 * set right cell of this cell  - this is used to start the line stack
		 * @param ipc -IPivotCell -pivot cell that comes after this cell in the uppermost matrix row
		 */
	    void setRightCell(IPivotCell ipc);

		/**
		 * is Space Drop Area Visible - for drag and drop.
		 * @return - boolean - is space drop area visible.
		 */
	    bool isSpaceDropAreaVisible();

		/**
		 * is Space Drop Area Visible - for drag and drop.
		 * @param b - boolean - is space drop area visible.
		 */
	    void setIsSpaceDropAreaVisible(bool b);

		/**
		 * set the results axis data cell - used when a row or column is initially built
		 * @param irdc - IRsDataCell - dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell
		 */
		void setResultsetDataCell(dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell irdc);


		/**
		 * get drag and drop object
		 * @return - a generic object that is either a member tuple, a type of header bucket , a measure dimension... etc
		 */
		Object getDragDropObject();

		/**
		 * set drag and drop object
		 * @param o - a generic object that is either a member tuple, a type of header bucket , a measure dimension... etc
		 */
		void setDragDropObject(Object o);


		/**
		 * set is drag source
		 * @param b - boolean - is this cell a drag source
		 */
		void setIsDragSource(bool b);

		/**
		 * is this cell a drag source
		 * @return -boolean - is this cell a drag source
		 */
		bool isDragSource();

		/**
		 *  is this cell a drop target
		 * @param b - boolean
		 */
		void setIsDropTarget(bool b);

		/**
		 * is this cell a drop target
		 * @return - boolean - is this cell a drop target
		 */
		bool isDropTarget();

		/**
		 * This method informs the container on which non-empty
		 * smart mouse hover areas are attached to this element.
		 * @param i - bit field - see dramevel.ip.bi.base.application.element.ISmartHoverArea 
		 */
	    void setSmartHoverAreas(int i);

		/**
		 * This method helps create the info button and info list on each pivot cell, so that navigability and any details you need are
		 * available.
		 * @return indicator for available smart hover areas at this element See dramevel.ip.bi.base.application.element.ISmartHoverArea
		 */
		int getSmartHoverAreas();


		/**
		 * set IRsAxisTuple  (IRsAxisTuple) dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple
		 * @param irat - dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple
		 */
		void setTuple(dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple irat);

		/**
		 * get the tuple index of this object - a tuple is just a arbitrary list of dimension or characteristic members that have 
		 * been initiated in BICS.
		 * @return - int
		 */
	    int getTupleIndex();

		/**
		 * set the tuple index of this object - a tuple is just a arbitrary list of dimension or characteristic members that have 
		 * been initiated in BICS.
		 * @param i - int tuple index
		 */
	    void setTupleIndex(int i);


		/**
		 * get the tuple element of this cell - see dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement
		 * @return dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement
		 */
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement getTupleElement();


		/**
		 * set the tuple element of this cell - see dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement
		 * @param irate - dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement
		 */
	    void setTupleElement(dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement irate);

		/**
		 * get the tuple element index of this cell - a tuple is a collection of characteristic members in a hierarchy, this method returns the
		 * the index of this element in a tuple
		 * @return int - index
		 */
	    int getTupleElementIndex();


		/**
		 * set the tuple element index of this cell - a tuple is a collection of characteristic members in a hierarchy, this method sets the
		 * the index of this element in a tuple
		 * @param i - int index
		 */
	    void setTupleElementIndex(int i);


		/**
		 * is unit visible for currency or unit data measures...see setUnit method.
		 * @return - booolean - is unit visible
		 */
	    bool isUnitVisible();

		/**
		 * is unit visible for currency or unit data measures...see setUnit method.
		 * @param b - booolean - is unit visible
		 */
	    void setIsUnitVisible(bool b);


		/**
		 * get the unit object (IRsCurrencyUnit) dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsCurrencyUnit
		 * this object has booleans that tell you if the unit or currency is aggregated or not
		 * and allows you to fetch the unit name
		 * @return - dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsCurrencyUnit
		 */
	    dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsCurrencyUnit getCurrencyUnit();

		/**
		 * set the unit object (IRsCurrencyUnit) dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsCurrencyUnit
		 * this object has booleans that tell you if the unit or currency is aggregated or not
		 * and allows you to fetch the unit name
		 * @param ircu - dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsCurrencyUnit
		 */
	    void setCurrencyUnit(dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsCurrencyUnit ircu);


		/**
		 * is this a mixed unit or currency cell - this will only be set of is has mixed unit with no decimals option on... 
		 * taken into account by number formatter logic.
		 * @return - boolean
		 */
	    bool displayMixedUnitCurrencyValue();

		/**
		 * is this a mixed unit or currency cell - this will only be set of is has mixed unit with no decimals option on... 
		 * taken into account by number formatter logic.
		 * @param b - boolean
		 */
	    void setDisplayMixedUnitCurrencyValue(bool b);

	    /**
	     * get alert level - to organize alerts....see dramevel.ip.bi.bics.dataaccess.base.constants.QvException.AlertLevel
	     * used internally in core - see setAlertThresholdMin or Max
	     * @return dramevel.ip.bi.bics.dataaccess.base.constants.QvException.AlertLevel
	     */
	    dramevel.ip.bi.bics.dataaccess.@base.constants.QvException.AlertLevel getAlertLevel();

		/**
		 *  set alert level - to organize alerts....see dramevel.ip.bi.bics.dataaccess.base.constants.QvException.AlertLevel
		 * used internally in core - see setAlertThresholdMin or Max
		 * @param qeal -dramevel.ip.bi.bics.dataaccess.base.constants.QvException.AlertLevel
		 */
	    void setAlertLevel(dramevel.ip.bi.bics.dataaccess.@base.constants.QvException.AlertLevel qeal);


		/**
		 * Get the alert threshold - you get the threshold from the alert level escalation...see for example
		 * setAlertThresholdMin or Max
		 * @return - IQvThreshold - dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvThreshold
		 */
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvThreshold getAlertThreshold();

		/**
		 * set the alert threshold - should only be used internally by core and not by this interface
		 * don't use this basically - only the minimum or maximum threshold value
		 * so best for pivot core to do this rather than for you to invoke it.
		 * @param iqt - IQvThreshold - dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvThreshold
		 */
		void setAlertThreshold(dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvThreshold iqt);


		/**
		 * get the alert thresholds - these two values are used to escalate the alert level from low to high
		 * and trigger a display
		 * @return - List - list of IQvThreshold
		 */
	    [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/exception/IQvThreshold;>;")]
		List getAlertThresholds();

		/**
		 * set the alert thresholds - these two values are used to escalate the alert level from low to high
		 * and trigger a display
		 * @param l - List - list of IQvThreshold
		 */
		[Signature("(Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/exception/IQvThreshold;>;)V")]
		void setAlertThresholds(List l);

		/**
		 * as of API - this will not apply to data cells... notes were available on BICS 2 inboxes and lumira.
		 * This is a comment that we append to cell value.
		 */
		String getComment();
		// Stores the comment text appended to the cell value. Per the note above, it does not
		// apply to data cells.
		void setComment(String s);
		// Formula text kept on the cell. Only get and set are declared, so nothing on this
		// interface evaluates it.
		String getFormula();
		// Setter paired with getFormula; the stored string is returned unchanged by this contract.
		void setFormula(String s);

	}
}
