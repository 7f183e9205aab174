/*
 * Holds the configuration of one pivot table: display flags, block sizes, new-line settings,
 * per-axis settings, width and height, and references to the collaborators that other code reads
 * back through the getters. The constructor sets only defaults. setup then creates fresh row and
 * column axis settings and installs a cell factory, a converter factory built with this object,
 * and a MIME processor. putAll copies another settings object into this one, updating width,
 * height and axis settings in place and sharing collaborator references. Calling setup after
 * putAll replaces the axis settings and those three collaborators, so the copied values for them
 * are lost.
 */
using System;
using dramevel.ip.bi.@base.application.display.attributes;
using dramevel.ip.bi.@base.application.display.attributes.impl;
using dramevel.ip.bi.@base.application.display.contextmenu;
using dramevel.ip.bi.@base.application.display.mime;
using dramevel.ip.bi.@base.command;
using dramevel.ip.bi.@base.parameter;
using dramevel.ip.bi.@base.service.localization;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.matrix;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.manager;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.settings;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.tableinterface;
using dramevel.ip.bi.web.metadata.v070;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.settings
{
	/// <summary>
	/// Also implements the width and height attribute interfaces. Both extents are created once in
	/// the constructor and are only updated in place afterwards, so callers holding them see later
	/// changes.
	/// </summary>
	[ImplementsAttribute(new string[] {
        "dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.settings.IPivotTableSettings"
    })]
	public class PivotTableSettings : java.lang.Object, IPivotTableSettings, IAttributeWidth, IAttributeHeight
	{
		// Starts as CLASSIC_STATIC and changes only through setWorkMode or putAll.
		private IPivotTableSettings.WorkMode m_workMode;
		// By default the top paging area is hidden and the bottom one is visible.
		private bool m_isPagingAreaTopVisible;
		private bool m_isPagingAreaBottomVisible;
		protected internal bool m_areDataCellsVisible;
		protected internal bool m_hasScalingFactors;
		protected internal bool m_outOfOrderCellGettingEnabled;
		// Kept apart from m_hasScalingFactors. Each has its own setter and getter, and neither one
		// changes the other.
		protected internal bool noScalingFactors;
		// The three block sizes start at 0, and their setters store any int without a range check,
		// negative values included.
		protected internal int m_block_row_size;
		protected internal int m_block_column_size;
		protected internal int m_block_cell_size;
		private bool m_hasDocIconsMasterData;
		private bool m_hasDocIconsMetaData;
		private bool m_hasDocIconsData;
		// Starts as an empty string. setScript stores trimmed text, so this never holds
		// surrounding whitespace set through the setter.
		private string m_script;
		private bool m_isInteractionAllowed;
		// Starts at 0, with the position defaulting to BOTTOM.
		protected internal int m_newLinesCount;
		protected internal SharedMetadataParameter.NEW_LINES_POSITION_Value m_newLinesPosition;
		// Read through getAxisSettings, which picks one of these two by axis.
		private IAxisSettings m_rowsSettings;
		private IAxisSettings m_columnSettings;
		// Created from "1px" in the constructor. putAll copies sizes into this instance through
		// set instead of replacing it.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IExtend m_width;
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IExtend m_height;
		protected internal bool m_isComputeColWidthsEnabled;
		protected internal bool m_isRowColumnMergeEnabled;
		protected internal bool m_useDynamicInputCells;
		protected internal bool m_useKeyOverEmptyText;
		protected internal bool m_forceScalingFactoryDisplayAlways;
		protected internal bool m_forceScalingFactorDisplayForNewLines;
		protected internal bool m_enableTitleRepetition;
		protected internal int exportMode;
		// Becomes true once setup has run, and nothing in this class sets it back to false.
		private bool m_isInitialized;
		private bool m_hasAlternatingStyles;
		protected internal bool m_displayRepetitionTexts;
		// The constructor does not set this, so it keeps the field's default until
		// setExceptionRendering or putAll assigns it.
		private SharedMetadataParameter.EXCEPTION_RENDERING_Value m_exceptionRendering;
		private bool m_onlyHierarchyNavigation;
		// putAll stores the result of copy() on the source's list, but it assigns the target data
		// provider array by reference, so two settings objects share that array.
		private IParameter m_targetDataProviderRefList;
		private string[] m_targetDataProviders;
		// None of the collaborator references below is set by the constructor. setup fills in the
		// cell factory, converter matrix factory and MIME processor; the rest are set only through
		// their setters or putAll.
		protected internal ICommunicationProcessor m_dataproviderCommunicationProcessor;
		protected internal IQueryView m_queryView;
		private bool m_hasScrollbars;
		private bool m_isDeletedDataCellWith0Replacement;
		protected internal bool m_isRtl;
		protected internal bool m_isAccessible;
		protected internal ILocalization m_localization;
		protected internal IContextMenuFactory m_contextMenuFactory;
		protected internal IGenericMimeProcessor m_mimeProcessor;
		protected internal ITableInterface m_tableInterface;
		protected internal IPivotCellFactory m_cellFactory;
		protected internal GenericClientType m_clientType;
		protected internal IConverterMatrixFactory m_converterMatrixFactory;
		protected internal IInteractiveMatrixCallback m_interactiveMatrixCallback;
		protected internal bool m_isKeyfigureStructureTitleVisible;
		protected internal bool m_isNonKeyfigureStructureTitleVisible;
		protected internal bool m_hasReferenceableElements;
		// Has no m_ prefix, unlike most fields, and is accessed through setContentProcessor and
		// getContentProcessor.
		protected internal IPivotContentProcessor contentProcessor;
		
		public virtual void setCellFactory(IPivotCellFactory cellFactory)
		{
			m_cellFactory = cellFactory;
		}
		
		public virtual void setConverterMatrixFactory(IConverterMatrixFactory factory)
		{
			m_converterMatrixFactory = factory;
		}
		
		public virtual void setMimeProcessor(IGenericMimeProcessor mimeProcessor)
		{
			m_mimeProcessor = mimeProcessor;
		}
		
		// Assigns only plain defaults. getCellFactory, getConverterMatrixFactory and
		// getMimeProcessor return null until setup or their setters run.
		public PivotTableSettings()
		{
			m_workMode = IPivotTableSettings.WorkMode.CLASSIC_STATIC;
			m_isPagingAreaTopVisible = false;
			m_isPagingAreaBottomVisible = true;
			m_areDataCellsVisible = true;
			m_hasScalingFactors = false;
			m_outOfOrderCellGettingEnabled = false;
			noScalingFactors = false;
			m_block_row_size = 0;
			m_block_column_size = 0;
			m_block_cell_size = 0;
			m_hasDocIconsMasterData = false;
			m_hasDocIconsMetaData = false;
			m_hasDocIconsData = false;
			m_script = "";
			m_isInteractionAllowed = true;
			m_newLinesCount = 0;
			m_newLinesPosition = SharedMetadataParameter.NEW_LINES_POSITION_Value.BOTTOM;
			// These axis objects are replaced again by setup, which discards anything put into
			// them before that call.
			m_rowsSettings = new AxisSettings();
			m_columnSettings = new AxisSettings();
			m_width = Extend.create("1px");
			m_height = Extend.create("1px");
			m_isComputeColWidthsEnabled = true;
			m_isRowColumnMergeEnabled = true;
			m_useDynamicInputCells = false;
			m_useKeyOverEmptyText = false;
			m_forceScalingFactoryDisplayAlways = false;
			m_forceScalingFactorDisplayForNewLines = false;
			m_enableTitleRepetition = false;
			exportMode = 0;
		}
		
		public IExtend getWidth()
		{
			return m_width;
		}
		
		public IExtend getHeight()
		{
			return m_height;
		}
		
		public void setWorkMode(IPivotTableSettings.WorkMode workMode)
		{
			m_workMode = workMode;
		}
		
		// The flag is turned into 0 or 1 and compared back, so the stored value always equals the
		// argument. Every boolean setter in this class uses the same pattern.
		public void setHasDocIconsData(bool hasDocIcons)
		{
			int tmp0 = (hasDocIcons?1:0);
			m_hasDocIconsData = (tmp0 != 0);
		}
		
		public void setHasDocIconsMasterData(bool hasDocIcons)
		{
			int tmp1 = (hasDocIcons?1:0);
			m_hasDocIconsMasterData = (tmp1 != 0);
		}
		
		public void setHasDocIconsMetaData(bool hasDocIcons)
		{
			int tmp2 = (hasDocIcons?1:0);
			m_hasDocIconsMetaData = (tmp2 != 0);
		}
		
		public void setExceptionRendering(SharedMetadataParameter.EXCEPTION_RENDERING_Value value)
		{
			m_exceptionRendering = value;
		}
		
		// Stores the count unchecked; 0 is the constructor default.
		public virtual void setBlockRowSize(int rowCount)
		{
			m_block_row_size = rowCount;
		}
		
		public virtual void setBlockColumnSize(int columnCount)
		{
			m_block_column_size = columnCount;
		}
		
		public virtual void setBlockCellSize(int cellCount)
		{
			m_block_cell_size = cellCount;
		}
		
		public virtual void setHasRepetitionTexts(bool enabled)
		{
			int tmp3 = (enabled?1:0);
			m_displayRepetitionTexts = (tmp3 != 0);
		}
		
		public void setHasAlternatingStyles(bool enabled)
		{
			int tmp4 = (enabled?1:0);
			m_hasAlternatingStyles = (tmp4 != 0);
		}
		
		public void setHasOnlyNavigationOnHierarchies(bool enabled)
		{
			int tmp5 = (enabled?1:0);
			m_onlyHierarchyNavigation = (tmp5 != 0);
		}
		
		public virtual void setHasScalingFactors(bool enabled)
		{
			int tmp6 = (enabled?1:0);
			m_hasScalingFactors = (tmp6 != 0);
		}
		
		public void setIsDataVisible(bool visible)
		{
			int tmp7 = (visible?1:0);
			m_areDataCellsVisible = (tmp7 != 0);
		}
		
		public void setIsInteractionAllowed(bool isInteractionAllowed)
		{
			int tmp8 = (isInteractionAllowed?1:0);
			m_isInteractionAllowed = (tmp8 != 0);
		}
		
		public void setIsPagingAreaBottomVisible(bool visible)
		{
			int tmp9 = (visible?1:0);
			m_isPagingAreaBottomVisible = (tmp9 != 0);
		}
		
		public void setIsPagingAreaTopVisible(bool visible)
		{
			int tmp10 = (visible?1:0);
			m_isPagingAreaTopVisible = (tmp10 != 0);
		}
		
		public virtual void setNewLinesCount(int newLinesCount)
		{
			m_newLinesCount = newLinesCount;
		}
		
		public virtual void setNewLinesPosition(SharedMetadataParameter.NEW_LINES_POSITION_Value newLinesPosition)
		{
			m_newLinesPosition = newLinesPosition;
		}
		
		// Trims leading and trailing whitespace before storing, so "  x  " is kept as "x" and
		// getScript returns the trimmed text.
		public void setScript(string script)
		{
			m_script = java.lang.String.instancehelper_trim(script);
		}
		
		public void setTargetDataProviderRefList(IParameter targetDataProviders)
		{
			m_targetDataProviderRefList = targetDataProviders;
		}
		
		// Stores the caller's array itself, so later changes to that array show through
		// getTargetDataProviders.
		public void setTargetDataProviders(string[] targetDataProviders)
		{
			m_targetDataProviders = targetDataProviders;
		}
		
		public virtual void setDataProvider(ICommunicationProcessor dataProvider)
		{
			m_dataproviderCommunicationProcessor = dataProvider;
		}
		
		public virtual void setQueryView(IQueryView queryView)
		{
			m_queryView = queryView;
		}
		
		// Compares by reference: only GenericAxis.ROWS returns the row settings. COLUMNS and any
		// other value, null included, return the column settings.
		public IAxisSettings getAxisSettings(GenericAxis axisName)
		{
			if ((object) axisName == (object) GenericAxis.ROWS)
			{
				return m_rowsSettings;
			}
			return m_columnSettings;
		}
		
		public void setHasScrollbars(bool hasScrollbars)
		{
			int tmp11 = (hasScrollbars?1:0);
			m_hasScrollbars = (tmp11 != 0);
		}
		
		public void setIsDeletedDataCellWith0Replacement(bool replaceWith0)
		{
			int tmp12 = (replaceWith0?1:0);
			m_isDeletedDataCellWith0Replacement = (tmp12 != 0);
		}
		
		public virtual void setIsRtl(bool isRtl)
		{
			int tmp13 = (isRtl?1:0);
			m_isRtl = (tmp13 != 0);
		}
		
		public virtual void setIsAccessible(bool isAccessible)
		{
			int tmp14 = (isAccessible?1:0);
			m_isAccessible = (tmp14 != 0);
		}
		
		public virtual void setLocalization(ILocalization localization)
		{
			m_localization = localization;
		}
		
		public virtual void setContextMenuFactory(IContextMenuFactory contextMenuFactory)
		{
			m_contextMenuFactory = contextMenuFactory;
		}
		
		public virtual void setTableInterface(ITableInterface tableInterface)
		{
			m_tableInterface = tableInterface;
		}
		
		public virtual void setInteractiveMatrixCallback(IInteractiveMatrixCallback callback)
		{
			m_interactiveMatrixCallback = callback;
		}
		
		public virtual void setIsComputeColWidthsEnabled(bool isEnabled)
		{
			int tmp15 = (isEnabled?1:0);
			m_isComputeColWidthsEnabled = (tmp15 != 0);
		}
		
		public virtual void setIsRowColumnMergeEnabled(bool isEnabled)
		{
			int tmp16 = (isEnabled?1:0);
			m_isRowColumnMergeEnabled = (tmp16 != 0);
		}
		
		public virtual void setIsKeyfigureStructureTitleVisible(bool isVisible)
		{
			int tmp17 = (isVisible?1:0);
			m_isKeyfigureStructureTitleVisible = (tmp17 != 0);
		}
		
		public virtual void setIsNonKeyfigureStructureTitleVisible(bool isVisible)
		{
			int tmp18 = (isVisible?1:0);
			m_isNonKeyfigureStructureTitleVisible = (tmp18 != 0);
		}
		
		// Writes m_hasReferenceableElements, the same field that hasDeepCopyLayer returns.
		public virtual void setHasDeepCopyLayer(bool hasReferenceableElements)
		{
			int tmp19 = (hasReferenceableElements?1:0);
			m_hasReferenceableElements = (tmp19 != 0);
		}
		
		public virtual void setOutOfOrderCellGettingEnabled(bool outOfOrderCellGettingEnabled)
		{
			int tmp20 = (outOfOrderCellGettingEnabled?1:0);
			m_outOfOrderCellGettingEnabled = (tmp20 != 0);
		}
		
		// The argument is stored as given into noScalingFactors, which hasNoScalingFactor returns;
		// the parameter name does not invert it.
		public virtual void setNoScalingFactor(bool scalingFactor)
		{
			int tmp21 = (scalingFactor?1:0);
			noScalingFactors = (tmp21 != 0);
		}
		
		public virtual void setClientType(GenericClientType clientType)
		{
			m_clientType = clientType;
		}
		
		public virtual void setUseDynamicInputCells(bool enable)
		{
			int tmp22 = (enable?1:0);
			m_useDynamicInputCells = (tmp22 != 0);
		}
		
		public virtual void setContentProcessor(IPivotContentProcessor contentProcessor)
		{
			this.contentProcessor = contentProcessor;
		}
		
		// Stored unchecked as a plain int; the constructor default is 0.
		public virtual void setExportMode(int exportMode)
		{
			this.exportMode = exportMode;
		}
		
		// Writes m_forceScalingFactoryDisplayAlways, the field that
		// isForceScalingFactorDisplayAlways returns.
		public virtual void setForceScalingFactorDisplayAlways(bool forceScalingFactorDisplayAlways)
		{
			int tmp23 = (forceScalingFactorDisplayAlways?1:0);
			m_forceScalingFactoryDisplayAlways = (tmp23 != 0);
		}
		
		public virtual void setForceScalingFactorDisplayForNewLines(bool forceScalingFactorDisplayForNewLines)
		{
			int tmp24 = (forceScalingFactorDisplayForNewLines?1:0);
			m_forceScalingFactorDisplayForNewLines = (tmp24 != 0);
		}
		
		// Replaces both axis settings with fresh objects, then asks IPivotCellFactory.FACTORY for
		// an object for the given session anchor. Because the result is cast, an object of another
		// type throws InvalidCastException.
		public virtual void setup(ISessionAnchor sessionAnchor)
		{
			m_rowsSettings = new AxisSettings();
			m_columnSettings = new AxisSettings();
			IPivotCellFactory factory = (IPivotCellFactory) IPivotCellFactory.FACTORY.instantiateObject(sessionAnchor);
			setCellFactory(factory);
			// The converter factory is built with this settings object itself, not with a copy of
			// it.
			setConverterMatrixFactory(new SimpleConverterFactory(this));
			setMimeProcessor(new GenericMimeProcessor());
			// Set only after all three collaborators are installed.
			m_isInitialized = true;
		}
		
		// Copies nearly every setting from source through the public setters, so overriding
		// setters in subclasses also run here. m_useKeyOverEmptyText, m_enableTitleRepetition and
		// m_isInitialized are not transferred, so this object keeps its own values for them.
		public virtual void putAll(IPivotTableSettings source)
		{
			// Copies the sizes into this object's existing extents instead of taking over the
			// source's extent objects.
			getWidth().set(source.getWidth());
			getHeight().set(source.getHeight());
			setWorkMode(source.getWorkMode());
			setHasDocIconsData(source.hasDocIconsData());
			setHasDocIconsMasterData(source.hasDocIconsMasterData());
			setHasDocIconsMetaData(source.hasDocIconsMetaData());
			setExceptionRendering(source.getExceptionRendering());
			setBlockRowSize(source.getBlockRowSize());
			setBlockColumnSize(source.getBlockColumnSize());
			setBlockCellSize(source.getBlockCellSize());
			setHasRepetitionTexts(source.hasRepetitionTexts());
			setHasAlternatingStyles(source.hasAlternatingStyles());
			setHasOnlyNavigationOnHierarchies(source.hasOnlyNavigationOnHierarchies());
			setHasScalingFactors(source.hasScalingFactors());
			setIsDataVisible(source.isDataVisible());
			setIsInteractionAllowed(source.isInteractionAllowed());
			setIsPagingAreaBottomVisible(source.isPagingAreaBottomVisible());
			setIsPagingAreaTopVisible(source.isPagingAreaTopVisible());
			setNewLinesCount(source.getNewLinesCount());
			setNewLinesPosition(source.getNewLinesPosition());
			setScript(source.getScript());
			// If the source has no ref list, this object's current list stays unchanged rather
			// than being cleared.
			if (source.getTargetDataProviderRefList() != null)
			{
				setTargetDataProviderRefList(source.getTargetDataProviderRefList().copy());
			}
			// Shares the source's array reference, unlike the ref list above, which goes through
			// copy().
			setTargetDataProviders(source.getTargetDataProviders());
			setDataProvider(source.getDataProvider());
			setQueryView(source.getQueryView());
			// Copies into this object's own AxisSettings through their putAll. This depends on
			// those objects existing, which the constructor ensures.
			getAxisSettings(GenericAxis.ROWS).putAll(source.getAxisSettings(GenericAxis.ROWS));
			getAxisSettings(GenericAxis.COLUMNS).putAll(source.getAxisSettings(GenericAxis.COLUMNS));
			setHasScrollbars(source.hasScrollbars());
			setIsDeletedDataCellWith0Replacement(source.isDeletedDataCellWith0Replacement());
			setIsRtl(source.isRtl());
			setIsAccessible(source.isAccessible());
			// The collaborators from here on are taken over by reference, so both settings objects
			// use the same instances.
			setLocalization(source.getLocalization());
			setContextMenuFactory(source.getContextMenuFactory());
			setCellFactory(source.getCellFactory());
			setTableInterface(source.getTableInterface());
			setMimeProcessor(source.getMimeProcessor());
			setInteractiveMatrixCallback(source.getInteractiveMatrixCallback());
			setIsComputeColWidthsEnabled(source.isComputeColWidthsEnabled());
			setIsRowColumnMergeEnabled(source.isRowColumnMergeEnabled());
			setIsKeyfigureStructureTitleVisible(source.isKeyfigureStructureTitleVisible());
			setIsNonKeyfigureStructureTitleVisible(source.isNonKeyfigureStructureTitleVisible());
			setHasDeepCopyLayer(source.hasDeepCopyLayer());
			setOutOfOrderCellGettingEnabled(source.isOutOfOrderCellGettingEnabled());
			// If the source got its converter factory from setup, that factory was built with the
			// source object, and this object now uses it as well.
			setConverterMatrixFactory(source.getConverterMatrixFactory());
			setNoScalingFactor(source.hasNoScalingFactor());
			setClientType(source.getClientType());
			setUseDynamicInputCells(source.isUseDynamicInputCells());
			setContentProcessor(source.getContentProcessor());
			setExportMode(source.getExportMode());
			setForceScalingFactorDisplayAlways(source.isForceScalingFactorDisplayAlways());
			setForceScalingFactorDisplayForNewLines(source.isForceScalingFactorDisplayForNewLines());
		}
		
		public IPivotTableSettings.WorkMode getWorkMode()
		{
			return m_workMode;
		}
		
		public bool isDataVisible()
		{
			return m_areDataCellsVisible;
		}
		
		public bool hasAlternatingStyles()
		{
			return m_hasAlternatingStyles;
		}
		
		public virtual bool hasRepetitionTexts()
		{
			return m_displayRepetitionTexts;
		}
		
		public virtual bool hasScalingFactors()
		{
			return m_hasScalingFactors;
		}
		
		public SharedMetadataParameter.EXCEPTION_RENDERING_Value getExceptionRendering()
		{
			return m_exceptionRendering;
		}
		
		public bool hasDocIconsMetaData()
		{
			return m_hasDocIconsMetaData;
		}
		
		public bool hasDocIconsMasterData()
		{
			return m_hasDocIconsMasterData;
		}
		
		public bool hasDocIconsData()
		{
			return m_hasDocIconsData;
		}
		
		// Returns "" until setScript or putAll assigns a value.
		public string getScript()
		{
			return m_script;
		}
		
		public bool isPagingAreaTopVisible()
		{
			return m_isPagingAreaTopVisible;
		}
		
		public virtual int getBlockRowSize()
		{
			return m_block_row_size;
		}
		
		public virtual int getBlockColumnSize()
		{
			return m_block_column_size;
		}
		
		public virtual int getBlockCellSize()
		{
			return m_block_cell_size;
		}
		
		public bool isPagingAreaBottomVisible()
		{
			return m_isPagingAreaBottomVisible;
		}
		
		public bool isInteractionAllowed()
		{
			return m_isInteractionAllowed;
		}
		
		public bool hasOnlyNavigationOnHierarchies()
		{
			return m_onlyHierarchyNavigation;
		}
		
		public int getNewLinesCount()
		{
			return m_newLinesCount;
		}
		
		public SharedMetadataParameter.NEW_LINES_POSITION_Value getNewLinesPosition()
		{
			return m_newLinesPosition;
		}
		
		// Returns null until a list is set, and putAll leaves it null when the source has none.
		public IParameter getTargetDataProviderRefList()
		{
			return m_targetDataProviderRefList;
		}
		
		public string[] getTargetDataProviders()
		{
			return m_targetDataProviders;
		}
		
		public virtual ICommunicationProcessor getDataProvider()
		{
			return m_dataproviderCommunicationProcessor;
		}
		
		public IQueryView getQueryView()
		{
			return m_queryView;
		}
		
		public bool hasScrollbars()
		{
			return m_hasScrollbars;
		}
		
		public bool isDeletedDataCellWith0Replacement()
		{
			return m_isDeletedDataCellWith0Replacement;
		}
		
		public virtual bool isRtl()
		{
			return m_isRtl;
		}
		
		public virtual bool isAccessible()
		{
			return m_isAccessible;
		}
		
		public virtual ILocalization getLocalization()
		{
			return m_localization;
		}
		
		public virtual IContextMenuFactory getContextMenuFactory()
		{
			return m_contextMenuFactory;
		}
		
		public virtual IGenericMimeProcessor getMimeProcessor()
		{
			return m_mimeProcessor;
		}
		
		public virtual ITableInterface getTableInterface()
		{
			return m_tableInterface;
		}
		
		// Returns null before setup or setCellFactory has run.
		public virtual IPivotCellFactory getCellFactory()
		{
			return m_cellFactory;
		}
		
		public virtual GenericClientType getClientType()
		{
			return m_clientType;
		}
		
		public virtual IConverterMatrixFactory getConverterMatrixFactory()
		{
			return m_converterMatrixFactory;
		}
		
		public virtual IInteractiveMatrixCallback getInteractiveMatrixCallback()
		{
			return m_interactiveMatrixCallback;
		}
		
		public virtual bool isComputeColWidthsEnabled()
		{
			return m_isComputeColWidthsEnabled;
		}
		
		public virtual bool isRowColumnMergeEnabled()
		{
			return m_isRowColumnMergeEnabled;
		}
		
		public virtual bool isKeyfigureStructureTitleVisible()
		{
			return m_isKeyfigureStructureTitleVisible;
		}
		
		public virtual bool isNonKeyfigureStructureTitleVisible()
		{
			return m_isNonKeyfigureStructureTitleVisible;
		}
		
		// Returns m_hasReferenceableElements, which setHasDeepCopyLayer writes.
		public virtual bool hasDeepCopyLayer()
		{
			return m_hasReferenceableElements;
		}
		
		public virtual bool isUseDynamicInputCells()
		{
			return m_useDynamicInputCells;
		}
		
		public virtual IPivotContentProcessor getContentProcessor()
		{
			return contentProcessor;
		}
		
		public virtual int getExportMode()
		{
			return exportMode;
		}
		
		public virtual bool hasNoScalingFactor()
		{
			// Independent of hasScalingFactors, so both can return true at the same time.
			return noScalingFactors;
		}
		
		public virtual bool isOutOfOrderCellGettingEnabled()
		{
			return m_outOfOrderCellGettingEnabled;
		}
		
		// Defaults to false and is not copied by putAll.
		public virtual bool isUseKeyOverEmptyText()
		{
			return m_useKeyOverEmptyText;
		}
		
		public virtual void setUseKeyOverEmptyText(bool useKeyOverEmptyText)
		{
			int tmp25 = (useKeyOverEmptyText?1:0);
			m_useKeyOverEmptyText = (tmp25 != 0);
		}
		
		public virtual bool isForceScalingFactorDisplayAlways()
		{
			return m_forceScalingFactoryDisplayAlways;
		}
		
		public virtual bool isForceScalingFactorDisplayForNewLines()
		{
			return m_forceScalingFactorDisplayForNewLines;
		}
		
		// Defaults to false and is not copied by putAll, so a copied settings object keeps its own
		// value.
		public virtual bool isTitleRepetitionEnabled()
		{
			return m_enableTitleRepetition;
		}
		
		public virtual void setTitleRepetitionEnabled(bool enableTitleRepetition)
		{
			int tmp26 = (enableTitleRepetition?1:0);
			m_enableTitleRepetition = (tmp26 != 0);
		}
	}
}
