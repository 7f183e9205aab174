/*
 * Turns the cells, rows and columns of a virtual pivot matrix into grid-matrix objects that a
 * display layer can render. setup must run first: it takes the matrix, settings, selection state
 * and object factory, creates the single recycled grid cell and drag-drop definition, and resolves
 * the hierarchy icon tables. Each getCell call resets that one shared grid cell and refills it
 * from the pivot cell at (x, y). It copies spans, alignment, sort and drill state, builds a layout
 * from pooled image, text and layout controls, and adds drag-drop data and the typed value. Bits
 * of the settings' export mode decide which pieces are built, and an optional callback supplies
 * input fields, blank spans, key handling and tooltips. getRow and getColumn mark matrix lines as
 * selectable and ask the selection state whether they are selected.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.matrix;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.section.data;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.settings;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.km;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.display.attributes;
using dramevel.ip.bi.@base.application.display.attributes.impl;
using dramevel.ip.bi.@base.application.display.control;
using dramevel.ip.bi.@base.application.display.dragdrop;
using dramevel.ip.bi.@base.application.display.element;
using dramevel.ip.bi.@base.application.display.features;
using dramevel.ip.bi.@base.application.display.image;
using dramevel.ip.bi.@base.application.display.layout;
using dramevel.ip.bi.@base.application.display.layout.impl;
using dramevel.ip.bi.@base.application.display.matrix;
using dramevel.ip.bi.@base.application.display.matrix.impl;
using dramevel.ip.bi.@base.application.display.mime;
using dramevel.ip.bi.@base.application.display.text;
using dramevel.ip.bi.@base.command;
using dramevel.ip.bi.@base.exception;
using dramevel.ip.bi.@base.parameter;
using dramevel.ip.bi.@base.service.localization;
using dramevel.ip.bi.@base.service.logging;
using dramevel.ip.bi.shared;
using dramevel.ip.bi.util;
using dramevel.ip.bi.web.metadata.v070;
using ValueType = dramevel.ip.bi.@base.application.@base.ValueType;
using ValueException = dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException;
using ZeroPresentation = dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.ZeroPresentation;
using Date = java.util.Date;
using Locale = java.util.Locale;
using IllegalStateException = java.lang.IllegalStateException;
using NullPointerException = java.lang.NullPointerException;
using RuntimeException = java.lang.RuntimeException;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.matrix
{
    /// <summary>
    /// Overrides getCell, getRow and getColumn of MxGridMatrix. The base setup is given a label,
    /// the matrix client and the virtual matrix, and the grid content is then produced one cell or
    /// line per call.
    /// </summary>
    public sealed class VirtualMatrixUiConverter : MxGridMatrix, IVirtualMatrixUiConverter
    {
        /// <summary>
        /// Single container that gathers one cell's content pieces. It is reset on every getCell
        /// call and, for a twin cell, filled once for each part.
        /// </summary>
        private readonly InnerContentContainer m_recycleContent;
        /// <summary>
        /// Shared padding style used for hierarchy indentation. getCell resets it, and
        /// createContent_Hierarchy may attach it to the grid cell, which then refers to this same
        /// object until the next call.
        /// </summary>
        private readonly AttributeBorderStyle m_recycleBorderStyle;
        /// <summary>
        /// Position of the previous getCell call. Both values start at -1, so the very first call
        /// always rewinds the pools.
        /// </summary>
        private int m_lastPositionX;
        private int m_lastPositionY;
        /// <summary>
        /// Pools of layout, inner-content wrapper, text and image controls. Each fetch method takes
        /// the next object from its pool, or creates one through the factory when none is free.
        /// getCell rewinds their index when a new row starts or x does not advance.
        /// </summary>
        private readonly ControlPool m_recycleLayout;
        private readonly ControlPool m_recycleInnerContent;
        private readonly ControlPool m_recycleText;
        private readonly ControlPool m_recycleImage;
        /// <summary>
        /// Pool of 20-slot arrays that hold the inner-content pieces of one cell or of one
        /// hierarchy icon.
        /// </summary>
        private readonly ArrayObjectPool m_recycleInnerContentArray;
        /// <summary>
        /// Icon URL table indexed as [hierarchy type][direction][state]. The Alt table holds the
        /// matching alternative sources. setup fills both tables.
        /// </summary>
        private readonly string[][][] m_iconHierarchy;
        private readonly string[][][] m_iconHierarchyAlt;
        private IPivotObjectFactory m_converterFactory;
        /// <summary>
        /// The one grid cell that every getCell call returns. A caller must read it before the next
        /// call, because that call resets and refills it.
        /// </summary>
        private IMxGridCell m_recycleCell;
        private IDragDropDef m_recycleDragDropDef;
        private IVirtualMatrix m_virtualMatrix;
        private IUniqueId m_eventReceiverId;
        private IPivotTableSettings m_settings;
        /// <summary>
        /// May be null; getRow and getColumn then skip the selection lookup.
        /// </summary>
        private IVirtualLineSelectionState m_tableSelectionState;
        private string m_iconDocument;
        private string m_iconBrokenDocument;
        private string iconLocked;
        private string m_iconSortUndefined_NY;
        private string m_iconHierarchyLeaf;
        private string m_iconHierarchyLeafAlt;
        /// <summary>
        /// Optional. While it is null, data and header input fields, blank spans, key registration
        /// and tooltips are all skipped.
        /// </summary>
        private IVirtualMatrixConverterCallback m_callback;
        private const string IMAGE_WIDTH = "14px";
        private const string IMAGE_HEIGHT = "14px";
        /// <summary>
        /// Indexes of the first icon-table dimension: plain, universal and no-default hierarchies.
        /// These match the three entries createIconTable allocates.
        /// </summary>
        private const int HIER_TYPE_NORMAL = 0;
        private const int HIER_TYPE_UNIVERSAL = 1;
        private const int HIER_TYPE_NO_DEFAULT = 2;
        /// <summary>
        /// Indexes of the direction dimension. setup swaps the begin and end indexes when the
        /// settings are right-to-left.
        /// </summary>
        private const int HIER_DIR_TOP = 0;
        private const int HIER_DIR_BOTTOM = 1;
        private const int HIER_DIR_BEGIN = 2;
        private const int HIER_DIR_END = 3;
        /// <summary>
        /// Indexes of the state dimension. setup stores the same icon for both states.
        /// </summary>
        private const int HIER_STATE_OPEN = 0;
        private const int HIER_STATE_CLOSE = 1;
        
        /// <summary>
        /// Only allocates the pools and the empty icon tables. The factory, settings and recycled
        /// cell stay null until setup runs, and getCell reads the settings as one of its first
        /// steps.
        /// </summary>
        public VirtualMatrixUiConverter() 
        {
            m_recycleContent = new InnerContentContainer();
            m_recycleBorderStyle = new AttributeBorderStyle();
            m_lastPositionX = -1;
            m_lastPositionY = -1;
            m_recycleLayout = new ControlPool();
            m_recycleInnerContent = new ControlPool();
            m_recycleText = new ControlPool();
            m_recycleImage = new ControlPool();
            m_recycleInnerContentArray = new ArrayObjectPool();
            m_iconHierarchy = createIconTable();
            m_iconHierarchyAlt = createIconTable();
        }

        /// <summary>
        /// Allocates a 3 x 4 x 2 jagged array of null strings: three hierarchy types, four
        /// directions and two states, 24 slots in all.
        /// </summary>
        private static string[][][] createIconTable() 
        {
            string[][][] table = new string[3][][];
            for (int type = 0; type < table.Length; type++) {
                table[type] = new string[4][];
                for (int direction = 0; direction < table[type].Length; direction++) {
                    table[type][direction] = new string[2];
                }
            }

            return table;
        }

        /// <summary>
        /// Maps a CLR type to its Java class through the IKVM runtime. The logging and localization
        /// services take that class as a lookup key.
        /// </summary>
        private static java.lang.Class classOf(System.Type type) 
        {
            return ikvm.runtime.Util.getClassFromTypeHandle(type.TypeHandle);
        }
        
        /// <summary>
        /// Must precede any getCell call. It hands the matrix client to the base setup and creates
        /// the recycled cell and drag-drop definition from the factory. It also resolves every icon
        /// URL once, so building a cell only copies strings.
        /// </summary>
        public void setup(IVirtualMatrix virtualMatrix, IUniqueId eventReceiver, string @namespace, IPivotTableSettings settings, IVirtualLineSelectionState tableSelectionState, IPivotObjectFactory converterFactory) 
        {
            base.setup("Matrix Converter", virtualMatrix.getMatrixClient(), virtualMatrix);
            m_converterFactory = converterFactory;
            m_recycleCell = m_converterFactory.createCell();
            m_recycleDragDropDef = m_converterFactory.createDragDropDef();
            m_virtualMatrix = virtualMatrix;
            m_eventReceiverId = eventReceiver;
            m_settings = settings;
            m_tableSelectionState = tableSelectionState;
            m_iconDocument = m_converterFactory.createMimeUrlFromUri(SharedMimes.DOCUMENT_KM_14x14);
            m_iconBrokenDocument = m_converterFactory.createMimeUrlFromUri(SharedMimes.BROKEN_DOCUMENT_KM_14x14);
            iconLocked = m_converterFactory.createMimeUrlFromUri(SharedMimes.LOCKED);
            m_iconSortUndefined_NY = m_converterFactory.createMimeUrlFromUri(SharedMimes.SORT_UNDEFINED_NY);
            // In left-to-right layouts begin is index 2 and end is index 3; right-to-left swaps
            // them.
            int beginDirection;
            int endDirection;
            if (!m_settings.isRtl()) {
                beginDirection = 2;
                endDirection = 3;
            } else {
                beginDirection = 3;
                endDirection = 2;
            }

            // The leaf icon goes through createURMimePath, and a shared mime constant serves as
            // its alternative source.
            m_iconHierarchyLeaf = m_converterFactory.createURMimePath("ur:///treeview/ico12_treeleaf.gif");
            m_iconHierarchyLeafAlt = SharedMimes.HIERARCHY_LEAF;
            // Each slot gets the same icon for both states, so the state index never changes what
            // is shown.
            setHierarchyImg(0, 0, 1, "ur:///geomap/ico12_north.gif", SharedMimes.HIERARCHY_TOP);
            setHierarchyImg(0, 0, 0, "ur:///geomap/ico12_north.gif", SharedMimes.HIERARCHY_TOP);
            setHierarchyImg(0, 1, 1, "ur:///treeview/ico12_treebranch_open.gif", SharedMimes.HIERARCHY_BOTTOM);
            setHierarchyImg(0, 1, 0, "ur:///treeview/ico12_treebranch_open.gif", SharedMimes.HIERARCHY_BOTTOM);
            // For the plain type, both branches store the west icon at index 2 and the
            // closed-branch icon at index 3. For example, right-to-left gives endDirection 2, so
            // the else branch writes the west icon to index 2.
            if (!m_settings.isRtl()) {
                setHierarchyImg(0, beginDirection, 1, "ur:///geomap/ico12_west.gif", SharedMimes.HIERARCHY_LEFT);
                setHierarchyImg(0, beginDirection, 0, "ur:///geomap/ico12_west.gif", SharedMimes.HIERARCHY_LEFT);
                setHierarchyImg(0, endDirection, 1, "ur:///treeview/ico12_treebranch_closed.gif", SharedMimes.HIERARCHY_RIGHT);
                setHierarchyImg(0, endDirection, 0, "ur:///treeview/ico12_treebranch_closed.gif", SharedMimes.HIERARCHY_RIGHT);
            } else {
                setHierarchyImg(0, endDirection, 1, "ur:///geomap/ico12_west.gif", SharedMimes.HIERARCHY_LEFT);
                setHierarchyImg(0, endDirection, 0, "ur:///geomap/ico12_west.gif", SharedMimes.HIERARCHY_LEFT);
                setHierarchyImg(0, beginDirection, 1, "ur:///treeview/ico12_treebranch_closed.gif", SharedMimes.HIERARCHY_RIGHT);
                setHierarchyImg(0, beginDirection, 0, "ur:///treeview/ico12_treebranch_closed.gif", SharedMimes.HIERARCHY_RIGHT);
            }

            // The universal and no-default types pass only a shared mime constant. With a null
            // alternative, that constant is both resolved into the URL and stored unchanged as the
            // alternative source. Their left and right icons do follow the begin/end swap.
            setHierarchyImg(1, 0, 1, SharedMimes.HIERARCHY_UNIVERSAL_TOP);
            setHierarchyImg(1, 0, 0, SharedMimes.HIERARCHY_UNIVERSAL_TOP);
            setHierarchyImg(1, 1, 1, SharedMimes.HIERARCHY_UNIVERSAL_BOTTOM);
            setHierarchyImg(1, 1, 0, SharedMimes.HIERARCHY_UNIVERSAL_BOTTOM);
            setHierarchyImg(1, beginDirection, 1, SharedMimes.HIERARCHY_UNIVERSAL_LEFT);
            setHierarchyImg(1, beginDirection, 0, SharedMimes.HIERARCHY_UNIVERSAL_LEFT);
            setHierarchyImg(1, endDirection, 1, SharedMimes.HIERARCHY_UNIVERSAL_RIGHT);
            setHierarchyImg(1, endDirection, 0, SharedMimes.HIERARCHY_UNIVERSAL_RIGHT);
            setHierarchyImg(2, 0, 1, SharedMimes.HIERARCHY_NO_DEFAULT_TOP);
            setHierarchyImg(2, 0, 0, SharedMimes.HIERARCHY_NO_DEFAULT_TOP);
            setHierarchyImg(2, 1, 1, SharedMimes.HIERARCHY_NO_DEFAULT_BOTTOM);
            setHierarchyImg(2, 1, 0, SharedMimes.HIERARCHY_NO_DEFAULT_BOTTOM);
            setHierarchyImg(2, beginDirection, 1, SharedMimes.HIERARCHY_NO_DEFAULT_LEFT);
            setHierarchyImg(2, beginDirection, 0, SharedMimes.HIERARCHY_NO_DEFAULT_LEFT);
            setHierarchyImg(2, endDirection, 1, SharedMimes.HIERARCHY_NO_DEFAULT_RIGHT);
            setHierarchyImg(2, endDirection, 0, SharedMimes.HIERARCHY_NO_DEFAULT_RIGHT);
        }
        
        private void setHierarchyImg(int type, int direction, int state, string uri, string alternativeUri) 
        {
            string url;
            if (uri.StartsWith("ur://")) {
                url = m_converterFactory.createURMimePath(uri);
            } else {
                url = m_converterFactory.createMimeUrlFromUri(uri);
            }

            m_iconHierarchy[type][direction][state] = url;
            if (alternativeUri != null) {
                m_iconHierarchyAlt[type][direction][state] = alternativeUri;
            } else {
                m_iconHierarchyAlt[type][direction][state] = uri;
            }
        }
        
        /// <summary>
        /// Same as the five-argument form, with no separate alternative, so the raw uri becomes the
        /// alternative source.
        /// </summary>
        private void setHierarchyImg(int type, int direction, int state, string uri) 
        {
            setHierarchyImg(type, direction, state, uri, null);
        }

        /// <summary>
        /// An export mode of zero or below turns every feature on. Otherwise every bit of flag must
        /// be set in the mode. Example: mode 5 (1 | 4) enables flags 1 and 4 but not flag 2.
        /// </summary>
        private bool isActiveMode(int exportMode, int flag)
        {
            if (exportMode <= 0)
            {
                return true;
            }
            if ((exportMode & flag) == flag)
            {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Returns the next pooled array. When the pool has no free one, a new 20-slot array is
        /// passed to the pool's next call and returned.
        /// </summary>
        public ILayoutInnerContent[] fetchLayoutArray() 
        {
            if (!m_recycleInnerContentArray.hasFreeObject()) {
                return (ILayoutInnerContent[])(object)m_recycleInnerContentArray.next((object[])new ILayoutInnerContent[20]);
            }

            return (ILayoutInnerContent[])(object)m_recycleInnerContentArray.next();
        }
        
        /// <summary>
        /// Fills container with the content pieces of one pivot cell, each gated by its export bit,
        /// and returns the container. Pieces that do not apply are stored as null. getCell uses one
        /// container for both parts of a twin cell and copies the pieces out with addToElementArray
        /// between the two calls.
        /// </summary>
        private InnerContentContainer createCell_Content(IPivotCell cell, InnerContentContainer container, IMxGridCell gridCell, int x, int y) 
        {
            container.setCell(cell);
            int exportMode = m_settings.getExportMode();
            ILayoutInnerContent content;
            if (isActiveMode(exportMode, 1)) {
                content = createContent_DocumentSymbol(cell);
                container.setDocSymbolContent(content);
            }

            if (isActiveMode(exportMode, 2)) {
                content = createContent_LockSymbol(cell);
                container.setLockedSymbolContent(content);
            }

            ILayoutInnerContent[] contents;
            // One text content object is shared by the data-input, text and hierarchy steps. The
            // tooltip from the hierarchy step therefore reaches the callback together with any
            // text control that createContent_Text recorded.
            TextContent textContent = new TextContent();
            if (isActiveMode(exportMode, 4)) {
                contents = createContent_DataInput(cell, textContent, x, y);
                container.setDataInputContent(contents);
            }

            if (isActiveMode(exportMode, 8)) {
                contents = createContent_HeaderInput(cell);
                container.setTupleElementInputContent(contents);
            }

            // Flag 128 gates both the text and the blank span, and the text is built before the
            // hierarchy step that adds the tooltip.
            if (isActiveMode(exportMode, 128)) {
                content = createContent_Text(cell, gridCell, textContent, x, y);
                container.setTextContent(content);
            }

            if (isActiveMode(exportMode, 128)) {
                content = createContent_BlankSpan(cell);
                container.setBlankSpanContent(content);
            }

            // When the empty-hierarchy dot property is set, a cell with empty text gets hierarchy
            // content only if its drill state is not LEAF. That state is read from the recycled
            // grid cell, which getCell filled from the matrix cell at (x, y). Without the
            // property, every cell goes through createContent_Hierarchy.
            if (isActiveMode(exportMode, 16)) {
                string emptyHierarchyDot = m_settings.getQueryView().getApplication().getProperties().getStringValue(ApplicationProperties.PROPERTY_DOT_EMPTY_HIERARCHY);
                if (emptyHierarchyDot != null && emptyHierarchyDot.Length > 0) {
                    GenericDrillState drillState = m_recycleCell.getDrillState();
                    if (cell.getText() != null && cell.getText().Length != 0) {
                        contents = createContent_Hierarchy(cell, gridCell, textContent);
                        container.setHierarchyContent(contents);
                    } else if (!ReferenceEquals(drillState, GenericDrillState.LEAF)) {
                        contents = createContent_Hierarchy(cell, gridCell, textContent);
                        container.setHierarchyContent(contents);
                    }
                } else {
                    contents = createContent_Hierarchy(cell, gridCell, textContent);
                    container.setHierarchyContent(contents);
                }
            }

            // Flag 256 adds the sort icon, and flags 32 and 64 below add the images before and
            // after the text.
            if (isActiveMode(exportMode, 256)) {
                content = createContent_SortIcon(cell);
                container.setSortIconContent(content);
            }

            if (isActiveMode(exportMode, 32)) {
                content = createContent_MimeBeforeText(cell);
                container.setMimeBeforeTextContent(content);
            }

            if (isActiveMode(exportMode, 64)) {
                content = createContent_MimeAfterText(cell);
                container.setMimeAfterTextContent(content);
            }

            return container;
        }
        
        /// <summary>
        /// Takes the next pooled text control, creating one through the factory when the pool has
        /// none free. Its local id is the two coordinates joined by "x", so cell (3, 7) gets "3x7".
        /// All text controls of one cell, a twin separator included, share that id.
        /// </summary>
        public ITextCtrl fetchText(int x, int y) 
        {
            ITextCtrl textCtrl;
            if (!m_recycleText.hasFreeObject()) {
                textCtrl = (ITextCtrl)(object)m_recycleText.next((IFeatureReset)m_converterFactory.createTextControl());
                textCtrl.setLocalId(x + "x" + y);
                return textCtrl;
            }

            textCtrl = (ITextCtrl)(object)m_recycleText.next();
            textCtrl.setLocalId(x + "x" + y);
            return textCtrl;
        }
        
        /// <summary>
        /// Wraps any display element, null included, in a pooled inner-content object. The width
        /// flag and vertical alignment are set on every fetch, so those values never carry over
        /// from the object's previous use.
        /// </summary>
        public ILayoutInnerContent fetchInnerContent(IDisplayElement content, bool hasFullWidth, GenericAlignment vAlign) 
        {
            ILayoutInnerContent innerContent;
            if (!m_recycleInnerContent.hasFreeObject()) {
                innerContent = (ILayoutInnerContent)(object)m_recycleInnerContent.next((IFeatureReset)new LayoutInnerContent());
            } else {
                innerContent = (ILayoutInnerContent)(object)m_recycleInnerContent.next();
            }

            innerContent.setContent(content);
            innerContent.setHasFullWidth(hasFullWidth);
            innerContent.setVAlign(vAlign);
            return innerContent;
        }
        
        /// <summary>
        /// Takes the next pooled layout control, or one newly created by the factory when the pool
        /// has none free.
        /// </summary>
        private ILayoutCtrl fetchLayout() 
        {
            if (!m_recycleLayout.hasFreeObject()) {
                return (ILayoutCtrl)(object)m_recycleLayout.next((IFeatureReset)m_converterFactory.createLayoutControl());
            }

            return (ILayoutCtrl)(object)m_recycleLayout.next();
        }
        
        /// <summary>
        /// Returns false only for a structure that lacks key figures or does not have exactly one
        /// member. Every other object, null included, gives true. For example, a key-figure
        /// structure with two members yields false.
        /// </summary>
        private bool draggingIntoFreeSpace(object dragDropObject) 
        {
            if (dragDropObject is IQvStructure) {
                IQvStructure structure = (IQvStructure)dragDropObject;
                if (!structure.containsKeyfigures() || ((IInfoObjectMemberAccessor)structure).getMembers().size() != 1) {
                    return false;
                }
            }

            return true;
        }
        
        /// <summary>
        /// Marks the recycled cell INVALID first. It then fills the cell from the result-set data
        /// cell when there is one, and otherwise from the axis tuple element. With neither, the
        /// cell stays INVALID.
        /// </summary>
        private void setValues(IPivotCell cell) 
        {
            m_recycleCell.setValueException(GenericValueException.INVALID);
            IRsDataCell dataCell = cell.getResultsetDataCell();
            if (dataCell != null) {
                setRsValues(cell, dataCell);
            } else {
                IRsAxisTupleElement tupleElement = cell.getTupleElement();
                if (tupleElement != null) {
                    setTpValues(cell, tupleElement);
                }
            }
        }
        
        /// <summary>
        /// Maps the result-set value exception onto the grid cell and copies the value, type,
        /// decimals, sign presentation and unit affixes. NO_OPERATION and NULL both become NULL,
        /// and an exception that is valid but not handled here throws.
        /// </summary>
        private void setRsValues(IPivotCell cell, IRsDataCell dataCell) 
        {
            IRsDataCellCoreValues coreValues = (IRsDataCellCoreValues)dataCell;
            IRsDataCellFormattingSource formattingSource = (IRsDataCellFormattingSource)dataCell;
            IRsContext context = (IRsContext)dataCell;
            ValueException valueException = coreValues.getValueException();
            ValueType valueType = coreValues.getValueType();
            // An exception the data cell does not accept as a valid value marks the cell INVALID,
            // and no value is copied.
            if (!dataCell.isValueExceptionValidValue(valueException)) {
                m_recycleCell.setValueException(GenericValueException.INVALID);
            } else {
                if (ReferenceEquals(valueException, ValueException.NORMAL)) {
                    m_recycleCell.setValueException(GenericValueException.NORMAL);
                    setValueAccordingToType(dataCell);
                    // When the currency or unit is mixed and the cell does not display mixed
                    // values, the formatted unit text is set as the exceptional display value.
                    IRsCurrencyUnit currencyUnit = coreValues.getCurrencyUnit();
                    if (currencyUnit != null) {
                        if (currencyUnit.isMixedCurrency() || currencyUnit.isMixedUnit()) {
                            if (!cell.displayMixedUnitCurrencyValue()) {
                                m_recycleCell.setExceptionalDisplayValue(currencyUnit.getFormatted());
                            }
                        }
                    }
                    m_recycleCell.setValueType(valueType);
                    // A negative decimal count falls back to the data cell's default; for example,
                    // -1 with a default of 2 gives 2. In the normal case only DOUBLE and PERCENT
                    // carry decimals.
                    if (ValueType.DOUBLE.Equals((object)valueType) || ValueType.PERCENT.Equals((object)valueType)) {
                        int decimalPlaces = formattingSource.getDecimalPlaces();
                        if (decimalPlaces < 0) {
                            decimalPlaces = dataCell.getDefaultDecimalPlaces();
                        }
                        m_recycleCell.setDecimalPlaces(decimalPlaces);
                    }
                    SignPresentation signPresentation = context.getQueryView().getSignPresentation();
                    m_recycleCell.setSignPresentation(signPresentation);
                    // Affixes are set only when the unit is visible and one exists. A prefix
                    // beginning "1 /" is dropped, and the formatted currencies take the place of
                    // the suffix.
                    if (cell.isUnitVisible() && currencyUnit != null) {
                        string prefix = currencyUnit.getPrefix();
                        string suffix = currencyUnit.getSuffix();
                        if (prefix.StartsWith("1 /")) {
                            prefix = "";
                            suffix = currencyUnit.getFormattedCurrencies();
                        }
                        m_recycleCell.setPrefix(prefix);
                        m_recycleCell.setPostfix(suffix);
                    }
                } else if (ReferenceEquals(valueException, ValueException.NO_OPERATION)) {
                    m_recycleCell.setValueException(GenericValueException.NULL);
                } else if (ReferenceEquals(valueException, ValueException.NULL)) {
                    m_recycleCell.setValueException(GenericValueException.NULL);
                } else if (ReferenceEquals(valueException, ValueException.ZERO)) {
                    // A zero of DOUBLE or PERCENT type keeps its value, type and mixed-unit text.
                    // It shows unit affixes only when the query view's zero presentation is
                    // NORMAL. Other types get just the value, on the next branch.
                    if (ReferenceEquals(valueType, ValueType.DOUBLE) || ReferenceEquals(valueType, ValueType.PERCENT)) {
                        setValueAccordingToType(dataCell);
                        IRsCurrencyUnit currencyUnit = coreValues.getCurrencyUnit();
                        if (currencyUnit != null) {
                            if (currencyUnit.isMixedCurrency() || currencyUnit.isMixedUnit()) {
                                if (!cell.displayMixedUnitCurrencyValue()) {
                                    m_recycleCell.setExceptionalDisplayValue(currencyUnit.getFormatted());
                                }
                            }
                        }
                        m_recycleCell.setValueType(valueType);
                        ZeroPresentation zeroPresentation = context.getQueryView().getZeroPresentation();
                        if (cell.isUnitVisible() && currencyUnit != null && ReferenceEquals(zeroPresentation, ZeroPresentation.NORMAL)) {
                            string prefix = currencyUnit.getPrefix();
                            string suffix = currencyUnit.getSuffix();
                            if (prefix.StartsWith("1 /")) {
                                prefix = "";
                                suffix = currencyUnit.getFormattedCurrencies();
                            }
                            m_recycleCell.setPrefix(prefix);
                            m_recycleCell.setPostfix(suffix);
                        }
                    }
                    if (!ReferenceEquals(valueType, ValueType.DOUBLE) && !ReferenceEquals(valueType, ValueType.PERCENT)) {
                        setValueAccordingToType(dataCell);
                    }
                    // Decimals are set for every zero, whatever its type, with the same fallback
                    // from a negative count to the default.
                    int zeroDecimalPlaces = formattingSource.getDecimalPlaces();
                    if (zeroDecimalPlaces < 0) {
                        zeroDecimalPlaces = dataCell.getDefaultDecimalPlaces();
                    }
                    m_recycleCell.setDecimalPlaces(zeroDecimalPlaces);
                    m_recycleCell.setValueException(GenericValueException.ZERO);
                    // Replacement text for zero applies only to cells not open for data entry, and
                    // only for the empty-string and custom-string presentations. The cell's value
                    // string from its formatting source is used as that text.
                    if (!((IRsDataEntry)dataCell).isDataEntryEnabled()) {
                        ZeroPresentation zeroDisplay = context.getQueryView().getZeroPresentation();
                        if (ReferenceEquals(zeroDisplay, ZeroPresentation.EMPTY_STRING) || ReferenceEquals(zeroDisplay, ZeroPresentation.CUSTOM_STRING)) {
                            m_recycleCell.setZeroPresentation(formattingSource.getValueString());
                        }
                    }
                } else {
                    // Any other valid exception is outside this mapping and stops the conversion
                    // of the cell.
                    throw new IllegalStateException("Unsupported value exception: " + valueException.getName());
                }
            }
        }
        
        /// <summary>
        /// Fills the cell from the characteristic member of an axis tuple. A NullPointerException
        /// from the member lookup is logged as an English warning and leaves member null. The cell
        /// then keeps the INVALID mark that setValues set.
        /// </summary>
        private void setTpValues(IPivotCell cell, IRsAxisTupleElement tupleElement) 
        {
            IQvCharacteristicMember member = null;
            try {
                member = tupleElement.getCharacteristicMember();
            }

            catch (NullPointerException) {
                ILocation location = LoggingService.getInstance().getLocation(classOf(typeof(VirtualMatrixUiConverter)));
                ILocalization localization = LocalizationService.getInstance(Locale.ENGLISH);
                string message = "NullPointerException at axisTupleElement.getCharacteristicMember";
                location.log(Severity.WARNING, localization.getLocalizableText(classOf(typeof(BIBaseException)), "PLAIN_TEXT", new object[] { message }));
            }

            if (member != null) {
                // Only plain members and server-based formulas carry a value. For them, the type
                // comes from the characteristic's member-name value type and the exception becomes
                // NORMAL. A date or time-span value is set only for regular keys, and other types
                // get no value here.
                MemberType memberType = member.getType();
                if (MemberType.MEMBER.Equals((object)memberType) || MemberType.SERVER_BASED_FORMULA.Equals((object)memberType)) {
                    IQvCharacteristic characteristic = member.getCharacteristic();
                    ValueType valueType = characteristic.getMemberNameValueType();
                    m_recycleCell.setValueType(valueType);
                    m_recycleCell.setValueException(GenericValueException.NORMAL);
                    if (ReferenceEquals(member.getKeyType(), MemberKeyType.REGULAR_KEY)) {
                        if (valueType.isDateBased()) {
                            Date date = member.getDate();
                            m_recycleCell.setDateTimeValue(date);
                        } else if (ValueType.TIMESPAN.Equals((object)valueType)) {
                            // The time span becomes a Date built from the long count, the same
                            // form that setValueAccordingToType uses for data cells.
                            long timeSpan = member.getTimeSpan();
                            m_recycleCell.setDateTimeValue(new Date(timeSpan));
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Chooses the setter by the data cell's value type, checked in the order INTEGER, LONG,
        /// date-based, TIMESPAN, STRING, BOOLEAN. Anything else, a null type included, goes to
        /// setDoubleValue. STRING stores the formatted value and BOOLEAN the text "true" or
        /// "false".
        /// </summary>
        private void setValueAccordingToType(IRsDataCell dataCell) 
        {
            IRsDataCellCoreValues coreValues = (IRsDataCellCoreValues)dataCell;
            ValueType valueType = coreValues.getValueType();
            if (ReferenceEquals(valueType, ValueType.INTEGER)) {
                m_recycleCell.setIntValue((int)coreValues.getValue());
            } else if (ReferenceEquals(valueType, ValueType.LONG)) {
                m_recycleCell.setLongValue((long)coreValues.getValue());
            } else if (valueType != null && valueType.isDateBased()) {
                m_recycleCell.setDateTimeValue(coreValues.getDate());
            } else if (ReferenceEquals(valueType, ValueType.TIMESPAN)) {
                m_recycleCell.setDateTimeValue(new Date(coreValues.getTimeSpan()));
            } else if (ReferenceEquals(valueType, ValueType.STRING)) {
                m_recycleCell.setValue(dataCell.getFormattedValue());
            } else if (ReferenceEquals(valueType, ValueType.BOOLEAN)) {
                m_recycleCell.setValue(coreValues.getBoolean() ? "true" : "false");
            } else {
                m_recycleCell.setDoubleValue(coreValues.getValue());
            }
        }
        
        /// <summary>
        /// Returns null unless the cell shows the document symbol and has documents. Without an
        /// open-dialog action, the broken-document icon is shown with no size and no click. With an
        /// action, a 14 x 14 document icon opens the list on click, but only when the cell allows
        /// interaction.
        /// </summary>
        private ILayoutInnerContent createContent_DocumentSymbol(IPivotCell cell) 
        {
            if (!cell.isDocumentSymbolVisible()) {
                return null;
            }

            IDocumentsEnabled documents = cell.getDocuments();
            if (documents != null && documents.hasDocuments()) {
                IImageCtrl image = fetchImage();
                IAction action = m_converterFactory.createOpenDocumentListDialogAction(documents);
                if (action != null) {
                    image.setSrc(this.m_iconDocument);
                    image.setAlternativeSrc(SharedMimes.DOCUMENT_KM_14x14);
                    image.getHeight().set("14px");
                    image.getWidth().set("14px");
                    if (cell.isInteractionAllowed()) {
                        image.setOnImageClickAction(action);
                        image.setCursorCSSValue("pointer");
                    }
                } else {
                    image.setSrc(this.m_iconBrokenDocument);
                    image.setAlternativeSrc(SharedMimes.BROKEN_DOCUMENT_KM_14x14);
                }
                return fetchInnerContent(image, false, GenericAlignment.BEGIN);
            }
            return null;
        }
        
        /// <summary>
        /// Only a locked DataPivotCell gets the 14 x 14 lock icon; every other cell returns null.
        /// </summary>
        private ILayoutInnerContent createContent_LockSymbol(IPivotCell cell) 
        {
            if (!(cell is DataPivotCell)) {
                return null;
            }

            DataPivotCell dataPivotCell = (DataPivotCell)cell;
            if (!dataPivotCell.isLocked()) {
                return null;
            }

            IImageCtrl image = fetchImage();
            image.setSrc(this.iconLocked);
            image.setAlternativeSrc(SharedMimes.LOCKED);
            image.getHeight().set("14px");
            image.getWidth().set("14px");
            return fetchInnerContent(image, false, GenericAlignment.BEGIN);
        }
        
        /// <summary>
        /// Input fields come only from the callback, which also receives the dynamic-input-cell
        /// setting. Without a callback this returns null.
        /// </summary>
        private ILayoutInnerContent[] createContent_DataInput(IPivotCell cell, ITextContent textContent, int x, int y) 
        {
            if (m_callback != null) {
                return m_callback.createContent_DataInput(cell, textContent, x, y, m_settings.isUseDynamicInputCells());
            }

            return null;
        }
        
        /// <summary>
        /// Header input fields also come only from the callback; null without one.
        /// </summary>
        private ILayoutInnerContent[] createContent_HeaderInput(IPivotCell cell) 
        {
            if (m_callback != null) {
                return m_callback.createContent_HeaderInput(cell);
            }

            return null;
        }
        
        /// <summary>
        /// Returns null when the text is hidden. Otherwise the cell text becomes the grid cell
        /// value, even when null. A non-wrapping pooled text control holding the text is recorded
        /// in textContent. Null text still yields a wrapper, holding a null element.
        /// </summary>
        private ILayoutInnerContent createContent_Text(IPivotCell cell, IMxGridCell gridCell, ITextContent textContent, int x, int y) 
        {
            if (!cell.isTextVisible()) {
                return null;
            }

            string cellText = cell.getText();
            bool emphasized = cell.isEmphasized();
            gridCell.setValue(cellText);
            ITextCtrl displayText = null;
            if (cellText != null) {
                ITextCtrl textCtrl = fetchText(x, y);
                textContent.setTextContent(textCtrl);
                textCtrl.setText(cellText);
                textCtrl.setWrapping(false);
                // Emphasized cells reset the text color to the default and apply the emphasized
                // style.
                if (emphasized) {
                    textCtrl.setSemanticTextColor(GenericSemanticTextColor.DEFAULT);
                    textCtrl.setSemanticTextStyle(GenericSemanticTextStyle.EMPHASIZED);
                }
                displayText = textCtrl;
            }

            return fetchInnerContent(displayText, false, GenericAlignment.BEGIN);
        }
        
        /// <summary>
        /// The blank span also comes only from the callback; null without one.
        /// </summary>
        private ILayoutInnerContent createContent_BlankSpan(IPivotCell cell) 
        {
            if (m_callback != null) {
                return m_callback.createContent_BlankSpan(cell);
            }

            return null;
        }
        
        /// <summary>
        /// Builds the expand or collapse icon for hierarchy cells and returns it in slot 0 of a
        /// pooled array. Other cell types, and the attribute drill state, give null. It also aligns
        /// and indents the grid cell, and prepares the drill command that the icon click and key
        /// handling trigger.
        /// </summary>
        private ILayoutInnerContent[] createContent_Hierarchy(IPivotCell cell, IMxGridCell gridCell, TextContent textContent) 
        {
            if (cell.getPivotCellType().isTypeOf(PivotCellType.HIERARCHY)) {
                GenericDrillState drillState = cell.getDrillState();
                if (ReferenceEquals(drillState, GenericDrillState.ATTRIBUTE)) {
                    return null;
                }

                // Row headers align to the start horizontally, and column headers align to the top
                // vertically.
                if (ReferenceEquals(cell.getAxisName(), Axis.ROWS)) {
                    gridCell.setHAlign(GenericAlignment.BEGIN);
                } else {
                    gridCell.setVAlign(GenericAlignment.BEGIN);
                }

                // The indent is 12 per level, so level 3 gives padding 36 and level 0 adds none.
                // The padding goes on the lead border for rows or the top border for columns, only
                // under flag 1024. getCell replaces those borders when flag 4096 is off.
                if (cell.getHierarchyLevel() > 0) {
                    int indent = 12 * cell.getHierarchyLevel();
                    m_recycleBorderStyle.setPadding(indent);
                    int exportMode = m_settings.getExportMode();
                    if (isActiveMode(exportMode, 1024)) {
                        if (ReferenceEquals(cell.getAxisName(), Axis.ROWS)) {
                            gridCell.setBorderStyleLead(m_recycleBorderStyle);
                        } else {
                            gridCell.setBorderStyleTop(m_recycleBorderStyle);
                        }
                    }
                }

                // The action stays null without a hierarchy action or a data provider. The null
                // action is still handed to the icon and to key registration below.
                ICommandAction action = null;
                if (cell.hasHierarchyAction()) {
                    string axisName = cell.getAxisName().getName();
                    int tupleIndex = cell.getTupleIndex();
                    string characteristicName = cell.getTupleElement().getCharacteristic().getName();
                    ICommunicationProcessor dataProvider = m_settings.getDataProvider();
                    if (dataProvider != null) {
                        ICommand command = dataProvider.getCommand(SharedMetadataCommands.SET_DRILL_STATE.getName());
                        action = m_converterFactory.createCommandAction(command);
                        IParameterList parameters = (IParameterList)command;
                        parameters.set(SharedMetadataParameter.DRILL_AXIS.getName(), axisName);
                        parameters.set(SharedMetadataParameter.INDEX.getName(), tupleIndex);
                        parameters.set(SharedMetadataParameter.CHARACTERISTIC.getName(), characteristicName);
                        // A collapsed node asks for F4_DRILL_DOWN in axis drill hierarchies and
                        // for F4_EXPANDED otherwise, characteristic hierarchies included. An
                        // expanded node asks for F4_COLLAPSED. Any other state leaves the
                        // drill-state parameter unset.
                        if (ReferenceEquals(drillState, GenericDrillState.COLLAPSED)) {
                            if (cell.getHierarchyType().isTypeOf(GenericHierarchyType.CHARACTERISTIC_HIERARCHY)) {
                                parameters.set(SharedMetadataParameter.DRILL_STATE.getName(), SharedMetadataParameter.DRILL_STATE_Value.F4_EXPANDED.getName());
                            } else if (cell.getHierarchyType().isTypeOf(GenericHierarchyType.AXIS_HIERARCHY_DRILL)) {
                                parameters.set(SharedMetadataParameter.DRILL_STATE.getName(), SharedMetadataParameter.DRILL_STATE_Value.F4_DRILL_DOWN.getName());
                            } else {
                                parameters.set(SharedMetadataParameter.DRILL_STATE.getName(), SharedMetadataParameter.DRILL_STATE_Value.F4_EXPANDED.getName());
                            }
                        } else if (drillState.isTypeOf(GenericDrillState.EXPANDED)) {
                            parameters.set(SharedMetadataParameter.DRILL_STATE.getName(), SharedMetadataParameter.DRILL_STATE_Value.F4_COLLAPSED.getName());
                        }
                    }
                }

                IImageCtrl image = fetchImage();
                // AXIS_HIERARCHY_DRILL selects the universal icon set (1) and the no-default
                // variant selects set 2. Every other hierarchy type uses the plain set 0.
                int hierarchyType;
                if (ReferenceEquals(cell.getHierarchyType(), GenericHierarchyType.AXIS_HIERARCHY_DRILL)) {
                    hierarchyType = 1;
                } else if (ReferenceEquals(cell.getHierarchyType(), GenericHierarchyType.AXIS_HIERARCHY_DRILL_NO_DEFAULT)) {
                    hierarchyType = 2;
                } else {
                    hierarchyType = 0;
                }

                string toolTip;
                // A collapsed row takes the end-direction icon, state 1. A collapsed column takes
                // direction 2 or 3 from the header's hierarchy alignment, reading the alternative
                // source from the other direction. For bottom alignment, the source is
                // [type][2][0] and the alternative is [type][3][0].
                if (ReferenceEquals(drillState, GenericDrillState.COLLAPSED)) {
                    if (ReferenceEquals(cell.getAxisName(), Axis.ROWS)) {
                        image.setSrc(m_iconHierarchy[hierarchyType][3][1]);
                        image.setAlternativeSrc(m_iconHierarchyAlt[hierarchyType][3][1]);
                        // Click and key handling are attached when the cell allows interaction, or
                        // when the settings allow navigation on hierarchies alone.
                        if (cell.isInteractionAllowed() || m_settings.hasOnlyNavigationOnHierarchies()) {
                            image.setOnImageClickAction(action);
                            registerOnKeyDown(action);
                        }
                    } else {
                        if (ReferenceEquals(((IHeaderPivotCell)cell).getHierarchyAlignment(), Alignment.BOTTOM)) {
                            image.setSrc(m_iconHierarchy[hierarchyType][2][0]);
                            image.setAlternativeSrc(m_iconHierarchyAlt[hierarchyType][3][0]);
                        } else {
                            image.setSrc(m_iconHierarchy[hierarchyType][3][0]);
                            image.setAlternativeSrc(m_iconHierarchyAlt[hierarchyType][2][0]);
                        }
                        if (cell.isInteractionAllowed() || m_settings.hasOnlyNavigationOnHierarchies()) {
                            image.setOnImageClickAction(action);
                            registerOnKeyDown(action);
                        }
                    }
                    // The localized tooltip receives the level as text. A missing or empty
                    // translation falls back to an English hint, so level 2 gives "To expand press
                    // + , level 2".
                    toolTip = m_settings.getLocalization().getLocalizedString(classOf(typeof(SharedText)), "tree_node_collapsed", new object[] { cell.getHierarchyLevel().ToString() });
                    if (toolTip == null || toolTip.Length == 0) {
                        toolTip = "To expand press + , level " + cell.getHierarchyLevel();
                    }
                    setToolTip(textContent, toolTip);
                } else if (drillState.isTypeOf(GenericDrillState.EXPANDED)) {
                    // An expanded row shows the bottom icon for EXPANDED_DOWN and the top icon
                    // otherwise. An expanded column always uses the bottom direction, with state 1
                    // for EXPANDED_DOWN and state 0 otherwise.
                    if (ReferenceEquals(cell.getAxisName(), Axis.ROWS)) {
                        if (drillState.isTypeOf(GenericDrillState.EXPANDED_DOWN)) {
                            image.setSrc(m_iconHierarchy[hierarchyType][1][0]);
                            image.setAlternativeSrc(m_iconHierarchyAlt[hierarchyType][1][0]);
                        } else {
                            image.setSrc(m_iconHierarchy[hierarchyType][0][0]);
                            image.setAlternativeSrc(m_iconHierarchyAlt[hierarchyType][0][0]);
                        }
                        if (cell.isInteractionAllowed() || m_settings.hasOnlyNavigationOnHierarchies()) {
                            image.setOnImageClickAction(action);
                            registerOnKeyDown(action);
                        }
                    } else {
                        if (drillState.isTypeOf(GenericDrillState.EXPANDED_DOWN)) {
                            image.setSrc(m_iconHierarchy[hierarchyType][1][1]);
                            image.setAlternativeSrc(m_iconHierarchyAlt[hierarchyType][1][1]);
                        } else {
                            image.setSrc(m_iconHierarchy[hierarchyType][1][0]);
                            image.setAlternativeSrc(m_iconHierarchyAlt[hierarchyType][1][0]);
                        }
                        if (cell.isInteractionAllowed() || m_settings.hasOnlyNavigationOnHierarchies()) {
                            image.setOnImageClickAction(action);
                            registerOnKeyDown(action);
                        }
                    }
                    // As for collapsed nodes, an empty translation falls back to an English hint
                    // that names the collapse key and the level.
                    toolTip = m_settings.getLocalization().getLocalizedString(classOf(typeof(SharedText)), "tree_node_expanded", new object[] { cell.getHierarchyLevel().ToString() });
                    if (toolTip == null || toolTip.Length == 0) {
                        toolTip = "To collapse press - , level " + cell.getHierarchyLevel();
                    }
                    setToolTip(textContent, toolTip);
                } else if (ReferenceEquals(drillState, GenericDrillState.LEAF)) {
                    image.setSrc(m_iconHierarchyLeaf);
                    image.setAlternativeSrc(m_iconHierarchyLeafAlt);
                } else {
                    // Only collapsed, expanded and leaf states have icons; any other state stops
                    // the conversion.
                    throw new RuntimeException("Unsupported hierarchy state.");
                }

                // Only slot 0 is written; the caller stores the array as the container's hierarchy
                // content.
                ILayoutInnerContent[] result = fetchLayoutArray();
                result[0] = fetchInnerContent(image, false, GenericAlignment.BEGIN);
                return result;
            }

            return null;
        }
        
        /// <summary>
        /// Builds a clickable sort-direction icon for the cell or, for a twin, for its left part.
        /// No icon appears when the direction is null or DISABLED, or when it is NONE and no
        /// sorting command exists.
        /// </summary>
        private ILayoutInnerContent createContent_SortIcon(IPivotCell cell) 
        {
            IPivotCell sortCell;
            if (cell.getPivotCellType().isTypeOf(PivotCellType.TWIN)) {
                sortCell = cell.getLeftCell();
            } else {
                sortCell = cell;
            }

            if (sortCell != null) {
                GenericSortDirection sortDirection = sortCell.getSortDirection();
                bool showIcon;
                if (sortDirection == null || ReferenceEquals(sortDirection, GenericSortDirection.DISABLED)) {
                    showIcon = false;
                } else {
                    showIcon = true;
                }

                if (sortCell.getSortingCommandSequence() == null && ReferenceEquals(sortDirection, GenericSortDirection.NONE)) {
                    showIcon = false;
                }

                if (showIcon) {
                    IImageCtrl image = fetchImage();
                    // In accessible mode the icon joins the tab order, so it can be reached by
                    // keyboard.
                    if (m_settings.isAccessible()) {
                        image.setIsInTabIndex(true);
                    }

                    // Each tooltip names the direction opposite to the alternative text; ascending
                    // shows the sort_descending text.
                    if (ReferenceEquals(sortDirection, GenericSortDirection.ASCENDING)) {
                        image.setSrc("css://urSTIconSortAsc");
                        image.setAlternativeSrc(SharedMimes.SORT_ASCENDING);
                        image.setAlternativeText(m_settings.getLocalization().getLocalizedString(classOf(typeof(SharedText)), "ascending"));
                        image.setToolTip(m_settings.getLocalization().getLocalizedString(classOf(typeof(SharedText)), "sort_descending"));
                    } else if (ReferenceEquals(sortDirection, GenericSortDirection.DESCENDING)) {
                        image.setSrc("css://urSTIconSortDesc");
                        image.setAlternativeSrc(SharedMimes.SORT_DESCENDING);
                        image.setAlternativeText(m_settings.getLocalization().getLocalizedString(classOf(typeof(SharedText)), "descending"));
                        image.setToolTip(m_settings.getLocalization().getLocalizedString(classOf(typeof(SharedText)), "sort_ascending"));
                    } else if (ReferenceEquals(sortDirection, GenericSortDirection.NONE)) {
                        // An unsorted column gets its icon only on the HTML client; on other
                        // clients this returns null.
                        if (ReferenceEquals(getMatrixClient(), GenericClientType.HTML)) {
                            image.setSrc(m_iconSortUndefined_NY);
                            image.setAlternativeSrc(SharedMimes.SORT_UNDEFINED_NY);
                            image.setAlternativeText(m_settings.getLocalization().getLocalizedString(classOf(typeof(SharedText)), "unsorted_asc"));
                            image.setToolTip(m_settings.getLocalization().getLocalizedString(classOf(typeof(SharedText)), "unsorted_asc"));
                        } else {
                            return null;
                        }
                    } else {
                        // Directions other than ascending, descending and none are not expected
                        // here.
                        throw new IllegalStateException("Assertion: Unknown sorting state: " + sortDirection.ToString());
                    }

                    // Sort icons are 12 x 12, smaller than the 14 x 14 document and lock icons,
                    // and are centered in their wrapper.
                    image.getWidth().set("12px");
                    image.getHeight().set("12px");
                    ICommandSequence sortingCommands = sortCell.getSortingCommandSequence();
                    // The click action is attached only when a sorting command sequence exists.
                    if (sortingCommands != null) {
                        ICommandAction action = m_converterFactory.createCommandAction(sortingCommands);
                        image.setOnImageClickAction(action);
                    }

                    return fetchInnerContent(image, false, GenericAlignment.CENTER);
                }
            }

            return null;
        }
        
        /// <summary>
        /// Returns null when the cell has no image before its text; otherwise it wraps a pooled
        /// image built from that mime.
        /// </summary>
        private ILayoutInnerContent createContent_MimeBeforeText(IPivotCell cell) 
        {
            IMime mime = cell.getMimeBeforeText();
            if (mime == null) {
                return null;
            }

            return fetchInnerContent(fetchImage(mime), false, GenericAlignment.BEGIN);
        }

        /// <summary>
        /// Same as createContent_MimeBeforeText, for the image after the text.
        /// </summary>
        private ILayoutInnerContent createContent_MimeAfterText(IPivotCell cell) 
        {
            IMime mime = cell.getMimeAfterText();
            if (mime == null) {
                return null;
            }

            return fetchInnerContent(fetchImage(mime), false, GenericAlignment.BEGIN);
        }
        
        /// <summary>
        /// Takes the next pooled image control, or one newly created by the factory when the pool
        /// has none free.
        /// </summary>
        private IImageCtrl fetchImage() 
        {
            if (!m_recycleImage.hasFreeObject()) {
                return (IImageCtrl)(object)m_recycleImage.next((IFeatureReset)m_converterFactory.createImageControl());
            }

            return (IImageCtrl)(object)m_recycleImage.next();
        }
        
        /// <summary>
        /// Key registration is left to the callback and is skipped when none is set.
        /// </summary>
        private void registerOnKeyDown(ICommandAction action) 
        {
            if (m_callback != null) {
                m_callback.registerOnKeyDown(action);
            }
        }
        
        /// <summary>
        /// Tooltips are likewise left to the callback and are skipped without one.
        /// </summary>
        private void setToolTip(ITextContent textContent, string toolTip) 
        {
            if (m_callback != null) {
                m_callback.setToolTip(textContent, toolTip);
            }
        }
        
        /// <summary>
        /// Copies the source, alternative source and alternative text of the mime onto a pooled
        /// image.
        /// </summary>
        private IImageCtrl fetchImage(IMime mime) 
        {
            IImageCtrl image = fetchImage();
            image.setSrc(mime.getSrc());
            image.setAlternativeSrc(mime.getAlternativeSrc());
            image.setAlternativeText(mime.getAlternativeText());
            return image;
        }
        
        /// <summary>
        /// Rebuilds the single recycled grid cell for (x, y) and returns it; the same object comes
        /// back on every call. It rewinds the pools if needed, resets the shared objects and copies
        /// span, alignment, sort and hierarchy data. It then builds content for the left part and
        /// any right part, attaches drag-drop data, sets the value, and strips borders when flag
        /// 4096 is off.
        /// </summary>
        public override IMxGridCell getCell(int x, int y) 
        {
            IPivotCell rightCell = null;
            // Pools are rewound when the row changes or x does not move right. Calls (0,0), (1,0),
            // (2,0) therefore share one run, while a following (0,1) or a repeat of (2,0) starts a
            // new one.
            if (m_lastPositionY != y || x <= m_lastPositionX) {
                m_recycleLayout.resetIndex();
                m_recycleInnerContent.resetIndex();
                m_recycleText.resetIndex();
                m_recycleImage.resetIndex();
                m_recycleInnerContentArray.resetIndex();
            }

            m_lastPositionX = x;
            m_lastPositionY = y;
            int exportMode = m_settings.getExportMode();
            IPivotCell pivotCell = m_virtualMatrix.getPivotCell(x, y);
            // Resets come before any filling, so nothing from the previous cell stays in the
            // shared cell, container, drag-drop definition or indentation style.
            m_recycleCell.reset();
            m_recycleContent.reset();
            m_recycleDragDropDef.reset();
            m_recycleBorderStyle.reset();
            m_recycleCell.setColSpan(pivotCell.getColSpan());
            m_recycleCell.setColSpanState(pivotCell.getColSpanState());
            m_recycleCell.setRowSpan(pivotCell.getRowSpan());
            m_recycleCell.setRowSpanState(pivotCell.getRowSpanState());
            m_recycleCell.setHAlign(pivotCell.getHorizontalAlignment());
            m_recycleCell.setVAlign(pivotCell.getVerticalAlignment());
            // Flag 512 gates the semantic style scheme.
            if (isActiveMode(exportMode, 512)) {
                m_recycleCell.setSemanticStyle(pivotCell.getStyleScheme());
            }

            // These values come from the matrix cell itself, before any twin split. A twin
            // therefore reports its outer cell's sort and drill data, which createCell_Content
            // later reads back.
            m_recycleCell.setSortDirection(pivotCell.getSortDirection());
            m_recycleCell.setHierarchyType(pivotCell.getHierarchyType());
            m_recycleCell.setDrillState(pivotCell.getDrillState());
            m_recycleCell.setHierarchyLevel(pivotCell.getHierarchyLevel());
            IPivotCell leftCell;
            // A twin holds a left and a right part. A plain cell is its own left part and has no
            // right part.
            if (pivotCell.getPivotCellType().isTypeOf(PivotCellType.TWIN)) {
                leftCell = pivotCell.getLeftCell();
                rightCell = pivotCell.getRightCell();
            } else {
                leftCell = pivotCell;
            }

            if (leftCell != null) {
                ILayoutInnerContent[] elements = fetchLayoutArray();
                createCell_Content(leftCell, m_recycleContent, m_recycleCell, x, y);
                m_recycleContent.addToElementArray(elements);
                int count;
                // To place the " | " separator, count walks back over trailing null slots and then
                // steps one past the last filled slot. With pieces in slots 0 and 1 it stops at 1
                // and becomes 2. The right part's pieces are then added after the separator.
                if (rightCell != null) {
                    for (count = elements.Length - 1; count >= 0 && elements[count] == null; count--) {
                    }

                    count++;
                    ITextCtrl separator = fetchText(x, y);
                    separator.setText(" | ");
                    elements[count] = fetchInnerContent(separator, false, GenericAlignment.BEGIN);
                    createCell_Content(rightCell, m_recycleContent, m_recycleCell, x, y);
                    m_recycleContent.addToElementArray(elements);
                }

                // The same scan gives the number of slots up to the last filled one. Only a
                // non-zero count gets a layout control, so a cell without pieces keeps no content.
                for (count = elements.Length - 1; count >= 0 && elements[count] == null; count--) {
                }

                count++;
                if (count > 0) {
                    ILayoutCtrl layout = fetchLayout();
                    layout.add(elements);
                    m_recycleCell.setContent(layout);
                }

                // firstRow, firstColumn and hence topLeft are 1 only at (0, 0). The top-left cell
                // gets drag-drop data even when it has no drag object.
                int firstRow;
                if (y != 0) {
                    firstRow = 0;
                } else {
                    firstRow = 1;
                }

                int firstColumn;
                if (x != 0) {
                    firstColumn = 0;
                } else {
                    firstColumn = 1;
                }

                int topLeft;
                if (firstRow == 0 || firstColumn == 0) {
                    topLeft = 0;
                } else {
                    topLeft = 1;
                }

                // Drag-drop data needs flag 2048, a top-left position or a drag object, and
                // interaction allowed by the settings.
                if (isActiveMode(exportMode, 2048)) {
                    object dragDropObject = leftCell.getDragDropObject();
                    if (topLeft != 0 || dragDropObject != null) {
                        if (m_settings.isInteractionAllowed()) {
                            // The definition attached is the recycled one that
                            // getRecycleDragDropDef also returns.
                            IDragDropDef dragDropDef = m_recycleDragDropDef;
                            m_recycleCell.setDragDropDefinition(dragDropDef);
                            dragDropDef.setContextMenuFactory(m_settings.getContextMenuFactory());
                            dragDropDef.setElement(leftCell.getDragDropObject());
                            dragDropDef.setIsDragSource(leftCell.isDragSource());
                            dragDropDef.setIsDropTarget(leftCell.isDropTarget());
                            dragDropDef.setDraggingIntoFreeSpace(draggingIntoFreeSpace(dragDropObject));
                            dragDropDef.setTargetDataproviders(m_settings.getTargetDataProviders());
                            // Title cells that accept drops contribute the smart-hover areas of
                            // both twin parts. The top-left cell adds the begin and top
                            // extensions, tagged 1 and 2, plus two further fixed bits.
                            int extensionMask = 0;
                            if (leftCell.isDropTarget() && leftCell.getPivotCellType().isTypeOf(PivotCellType.TITLE)) {
                                extensionMask |= leftCell.getSmartHoverAreas();
                                if (rightCell != null) {
                                    extensionMask |= rightCell.getSmartHoverAreas();
                                }
                            }

                            if (topLeft != 0) {
                                extensionMask |= IDragDropDef.Extension.BEGIN.getSmartHoverFlag() | IDragDropDef.Extension.TOP.getSmartHoverFlag() | 256 | 512;
                                dragDropDef.setSmartHoverTag(IDragDropDef.Extension.BEGIN, 1);
                                dragDropDef.setSmartHoverTag(IDragDropDef.Extension.TOP, 2);
                            }

                            dragDropDef.setExtensionMask(extensionMask);
                        }
                    }
                }

                // Only the left part's value goes into the grid cell; a twin's right part adds
                // content but no value.
                setValues(leftCell);
            }

            // A mode of zero or below enables flag 4096, so this runs only for a positive mode
            // without that bit. Each call makes a new style: no line, width 1, on all four sides,
            // plus a white background. This replaces any indentation border that
            // createContent_Hierarchy set.
            if (!isActiveMode(exportMode, 4096)) {
                AttributeBorderStyle noBorder = new AttributeBorderStyle();
                noBorder.setBorderLineType(GenericLineType.NONE);
                noBorder.setWidth(1);
                m_recycleCell.setBorderStyleTop(noBorder);
                m_recycleCell.setBorderStyleBottom(noBorder);
                m_recycleCell.setBorderStyleLead(noBorder);
                m_recycleCell.setBorderStyleTrail(noBorder);
                IMxGridCell gridCell = m_recycleCell;
                Rgb white = new Rgb();
                white.setColor(255, 255, 255);
                gridCell.setBackgroundColor(white);
                m_recycleCell.setUseBackgroundColor(true);
            }

            return m_recycleCell;
        }
        
        /// <summary>
        /// Prepares the virtual row at y. Its type value becomes a byte signature, its type-bound
        /// index becomes its index, and its context marks it selectable or default. The selection
        /// state is asked only for selectable rows and only when setup received one. The matrix's
        /// own line object is returned.
        /// </summary>
        public override IMxGridLine getRow(int y) 
        {
            IVirtualLine row = m_virtualMatrix.getPivotRow(y);
            row.setTypeSignature((byte)row.getType().getValue());
            row.setIndex(row.getTypeBoundIndex());
            if (row.isSelectable()) {
                row.setContext(IMxGridLine.Context.SELECTABLE);
            } else {
                row.setContext(IMxGridLine.Context.DEFAULT);
            }

            if (m_tableSelectionState != null && ReferenceEquals(row.getContext(), IMxGridLine.Context.SELECTABLE)) {
                bool selected = m_tableSelectionState.isLineSelected(row.getType(), row.getTypeBoundId(), GenericAxis.ROWS, y);
                row.setIsSelected(selected);
            }

            return row;
        }
        
        /// <summary>
        /// Mirrors getRow for the column at x, asking the selection state on the columns axis.
        /// </summary>
        public override IMxGridLine getColumn(int x) 
        {
            IVirtualLine column = m_virtualMatrix.getPivotColumn(x);
            column.setTypeSignature((byte)column.getType().getValue());
            column.setIndex(column.getTypeBoundIndex());
            if (column.isSelectable()) {
                column.setContext(IMxGridLine.Context.SELECTABLE);
            } else {
                column.setContext(IMxGridLine.Context.DEFAULT);
            }

            if (m_tableSelectionState != null && ReferenceEquals(column.getContext(), IMxGridLine.Context.SELECTABLE)) {
                bool selected = m_tableSelectionState.isLineSelected(column.getType(), column.getTypeBoundId(), GenericAxis.COLUMNS, x);
                column.setIsSelected(selected);
            }

            return column;
        }
        
        /// <summary>
        /// Returns the factory given to setup, or null before setup.
        /// </summary>
        public IPivotObjectFactory getConverterFactory() 
        {
            return m_converterFactory;
        }
        
        public IUniqueId getEventReceiverId() 
        {
            return m_eventReceiverId;
        }

        /// <summary>
        /// Returns the drag-drop definition that getCell attaches to cells and resets on every
        /// call.
        /// </summary>
        public IDragDropDef getRecycleDragDropDef() 
        {
            return m_recycleDragDropDef;
        }
        
        /// <summary>
        /// Affects only cells built after the call; passing null turns off the callback-driven
        /// pieces.
        /// </summary>
        public void setCallback(IVirtualMatrixConverterCallback callback) 
        {
            m_callback = callback;
        }
    }

}
