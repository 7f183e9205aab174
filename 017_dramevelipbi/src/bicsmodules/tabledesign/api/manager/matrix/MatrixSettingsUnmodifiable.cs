/*
 * Wraps a MatrixSettings object and exposes it as an IPivotTableSettings that can be read but not
 * changed through this wrapper. Every getter calls the matching getter on the wrapped instance
 * each time it is invoked, so a caller sees later changes made through the MatrixSettings itself,
 * not a snapshot taken at construction. Every setter, and also applySettings, putAll and setup,
 * throws UnsupportedOperationException before touching any state. The only state is the reference
 * passed to the constructor. Objects returned by the getters are handed back exactly as the
 * wrapped settings return them, without being wrapped again.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;
using dramevel.ip.bi.@base.application.display.attributes;
using dramevel.ip.bi.@base.application.display.contextmenu;
using dramevel.ip.bi.@base.application.display.mime;
using dramevel.ip.bi.@base.command;
using dramevel.ip.bi.@base.parameter;
using dramevel.ip.bi.@base.service.localization;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.manager;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.settings;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.tableinterface;
using dramevel.ip.bi.web.metadata.v070;

namespace dramevel.ip.bi.bicsmodules.tabledesign.api.manager.matrix
{
	/// <summary>
	/// Because the class is sealed, no subclass can override one of the throwing setters to make it
	/// write through. Code that receives this object as IPivotTableSettings must therefore treat
	/// every mutator as unavailable, and must write through the MatrixSettings itself if it needs
	/// to change a value.
	/// </summary>
	[Implements(new string[] {
	"dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.settings.IPivotTableSettings"})]
	[Modifiers(Modifiers.Super)]
	internal sealed class MatrixSettingsUnmodifiable : java.lang.Object, IPivotTableSettings, 
		IAttributeWidth, IAttributeHeight
	{
		// The constructor is internal, so only code in the same assembly can create this view. It
		// does not check settings for null. If null is passed, construction still succeeds, but
		// the first getter call throws NullReferenceException. Setters would still throw
		// UnsupportedOperationException, because they never read the field.
		[LineNumberTable(new byte[] {
			159, 171, 104, 103})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal MatrixSettingsUnmodifiable(MatrixSettings settings)
		{
			// Only the reference is stored, and nothing is copied. Later changes made through the
			// MatrixSettings, for example a new work mode or block size, show up in the next
			// getter call here.
			matrixSettings = settings;
		}

		[LineNumberTable((ushort) 35)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IExtend getWidth()
		{
			// Returns the same IExtend the wrapped settings return. This wrapper does nothing to
			// stop that object from being changed, if its own type allows changes.
			return matrixSettings.getWidth();
		}

		[LineNumberTable((ushort) 40)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IExtend getHeight()
		{
			// Like getWidth, this forwards the wrapped height and does not wrap or check it.
			return matrixSettings.getHeight();
		}

		[LineNumberTable((ushort) 45)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IPivotTableSettings.WorkMode getWorkMode()
		{
			// The work mode is read live. If the owner of the MatrixSettings switches modes
			// between two calls, the two calls can return different values.
			return matrixSettings.getWorkMode();
		}

		[LineNumberTable((ushort) 50)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool hasDocIconsMetaData()
		{
			// The three doc-icon flags are forwarded separately. This wrapper does not combine
			// them or derive one from another.
			return matrixSettings.hasDocIconsMetaData();
		}

		[LineNumberTable((ushort) 55)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool hasDocIconsMasterData()
		{
			return matrixSettings.hasDocIconsMasterData();
		}

		[LineNumberTable((ushort) 60)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool hasDocIconsData()
		{
			return matrixSettings.hasDocIconsData();
		}

		[LineNumberTable((ushort) 65)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SharedMetadataParameter.EXCEPTION_RENDERING_Value getExceptionRendering()
		{
			// The rendering value is returned as is, so a null from the wrapped settings reaches
			// the caller unchanged.
			return matrixSettings.getExceptionRendering();
		}

		[LineNumberTable((ushort) 70)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool hasScrollbars()
		{
			return matrixSettings.hasScrollbars();
		}

		[LineNumberTable((ushort) 75)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool isPagingAreaTopVisible()
		{
			// Each paging-area getter reads its own flag on the wrapped object. The top and bottom
			// values are independent here.
			return matrixSettings.isPagingAreaTopVisible();
		}

		[LineNumberTable((ushort) 80)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setIsPagingAreaBottomVisible(bool value)
		{
			// This setter sits among the getters, but it behaves like every other mutator. It
			// always throws, so the bottom paging flag can only be changed through the wrapped
			// MatrixSettings.
			throw new UnsupportedOperationException();
		}

		[LineNumberTable((ushort) 85)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool isPagingAreaBottomVisible()
		{
			return matrixSettings.isPagingAreaBottomVisible();
		}

		[LineNumberTable((ushort) 90)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool isInteractionAllowed()
		{
			// Reports the wrapped interaction flag. Blocking setIsInteractionAllowed below does
			// not force this getter to return false.
			return matrixSettings.isInteractionAllowed();
		}

		[LineNumberTable((ushort) 95)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool hasOnlyNavigationOnHierarchies()
		{
			return matrixSettings.hasOnlyNavigationOnHierarchies();
		}

		[LineNumberTable((ushort) 100)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int getNewLinesCount()
		{
			// The count is returned unchanged. This wrapper applies no range check or clamping, so
			// a negative or zero count stored in the wrapped settings reaches the caller exactly
			// as stored.
			return matrixSettings.getNewLinesCount();
		}

		[LineNumberTable((ushort) 105)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SharedMetadataParameter.NEW_LINES_POSITION_Value getNewLinesPosition()
		{
			return matrixSettings.getNewLinesPosition();
		}

		[LineNumberTable((ushort) 110)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool isDataVisible()
		{
			return matrixSettings.isDataVisible();
		}

		[LineNumberTable((ushort) 115)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool hasRepetitionTexts()
		{
			return matrixSettings.hasRepetitionTexts();
		}

		[LineNumberTable((ushort) 120)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool hasAlternatingStyles()
		{
			return matrixSettings.hasAlternatingStyles();
		}

		[LineNumberTable((ushort) 125)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool hasScalingFactors()
		{
			return matrixSettings.hasScalingFactors();
		}

		[LineNumberTable((ushort) 130)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string getScript()
		{
			// The script string is forwarded without trimming or null handling. Null or empty
			// values pass through as stored.
			return matrixSettings.getScript();
		}

		[LineNumberTable((ushort) 135)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IAxisSettings getAxisSettings(GenericAxis axis)
		{
			// The axis argument is passed on unchecked, and the returned IAxisSettings is not
			// wrapped. Whether that object can be changed depends only on its own type, not on
			// this class.
			return matrixSettings.getAxisSettings(axis);
		}

		[LineNumberTable((ushort) 140)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IParameter getTargetDataProviderRefList()
		{
			return matrixSettings.getTargetDataProviderRefList();
		}

		[LineNumberTable((ushort) 145)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string[] getTargetDataProviders()
		{
			// The array comes straight from the wrapped getter. This wrapper does not copy it
			// before returning it.
			return matrixSettings.getTargetDataProviders();
		}

		[LineNumberTable((ushort) 150)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ICommunicationProcessor getDataProvider()
		{
			// The data provider and query view are live references to shared objects. Calling
			// methods on them can still change state elsewhere, even though this settings view
			// rejects setters.
			return matrixSettings.getDataProvider();
		}

		[LineNumberTable((ushort) 155)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IQueryView getQueryView()
		{
			return matrixSettings.getQueryView();
		}

		[LineNumberTable((ushort) 160)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool isDeletedDataCellWith0Replacement()
		{
			return matrixSettings.isDeletedDataCellWith0Replacement();
		}

		[LineNumberTable((ushort) 165)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int getBlockRowSize()
		{
			// The three block sizes are forwarded as plain ints with no validation. A caller that
			// divides by one of them must handle zero itself.
			return matrixSettings.getBlockRowSize();
		}

		[LineNumberTable((ushort) 170)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int getBlockColumnSize()
		{
			return matrixSettings.getBlockColumnSize();
		}

		[LineNumberTable((ushort) 175)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int getBlockCellSize()
		{
			return matrixSettings.getBlockCellSize();
		}

		[LineNumberTable((ushort) 180)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool isRtl()
		{
			return matrixSettings.isRtl();
		}

		[LineNumberTable((ushort) 185)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool isAccessible()
		{
			return matrixSettings.isAccessible();
		}

		[LineNumberTable((ushort) 190)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ILocalization getLocalization()
		{
			// The localization, context-menu factory, MIME processor, table interface and cell
			// factory getters each return the wrapped collaborator directly. None of them is
			// replaced by a read-only adapter.
			return matrixSettings.getLocalization();
		}

		[LineNumberTable((ushort) 195)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IContextMenuFactory getContextMenuFactory()
		{
			return matrixSettings.getContextMenuFactory();
		}

		[LineNumberTable((ushort) 200)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IGenericMimeProcessor getMimeProcessor()
		{
			return matrixSettings.getMimeProcessor();
		}

		[LineNumberTable((ushort) 205)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ITableInterface getTableInterface()
		{
			return matrixSettings.getTableInterface();
		}

		[LineNumberTable((ushort) 210)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IPivotCellFactory getCellFactory()
		{
			return matrixSettings.getCellFactory();
		}

		[LineNumberTable((ushort) 215)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public GenericClientType getClientType()
		{
			return matrixSettings.getClientType();
		}

		[LineNumberTable((ushort) 220)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IConverterMatrixFactory getConverterMatrixFactory()
		{
			return matrixSettings.getConverterMatrixFactory();
		}

		[LineNumberTable((ushort) 225)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IInteractiveMatrixCallback getInteractiveMatrixCallback()
		{
			// Returns the callback registered on the wrapped settings. This wrapper never invokes
			// it itself.
			return matrixSettings.getInteractiveMatrixCallback();
		}

		[LineNumberTable((ushort) 230)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool isComputeColWidthsEnabled()
		{
			return matrixSettings.isComputeColWidthsEnabled();
		}

		[LineNumberTable((ushort) 235)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool isRowColumnMergeEnabled()
		{
			return matrixSettings.isRowColumnMergeEnabled();
		}

		[LineNumberTable((ushort) 240)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool isKeyfigureStructureTitleVisible()
		{
			return matrixSettings.isKeyfigureStructureTitleVisible();
		}

		[LineNumberTable((ushort) 245)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool isNonKeyfigureStructureTitleVisible()
		{
			return matrixSettings.isNonKeyfigureStructureTitleVisible();
		}

		[LineNumberTable((ushort) 250)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool isUseKeyOverEmptyText()
		{
			return matrixSettings.isUseKeyOverEmptyText();
		}

		[LineNumberTable((ushort) 255)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool hasDeepCopyLayer()
		{
			// The deep-copy-layer flag is only reported here. Nothing in this class acts on it.
			return matrixSettings.hasDeepCopyLayer();
		}

		[LineNumberTable((ushort) 260)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool isUseDynamicInputCells()
		{
			return matrixSettings.isUseDynamicInputCells();
		}

		[LineNumberTable((ushort) 265)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IPivotContentProcessor getContentProcessor()
		{
			return matrixSettings.getContentProcessor();
		}

		[LineNumberTable((ushort) 270)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int getExportMode()
		{
			// The export mode is an int taken as is from the wrapped settings. This class does not
			// interpret its value.
			return matrixSettings.getExportMode();
		}

		[LineNumberTable((ushort) 275)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool hasNoScalingFactor()
		{
			return matrixSettings.hasNoScalingFactor();
		}

		[LineNumberTable((ushort) 280)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool isOutOfOrderCellGettingEnabled()
		{
			// Each remaining boolean getter down to isTitleRepetitionEnabled follows the same
			// pattern. It makes one call to the wrapped settings and caches nothing.
			return matrixSettings.isOutOfOrderCellGettingEnabled();
		}

		[LineNumberTable((ushort) 285)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool isForceScalingFactorDisplayAlways()
		{
			return matrixSettings.isForceScalingFactorDisplayAlways();
		}

		[LineNumberTable((ushort) 290)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool isForceScalingFactorDisplayForNewLines()
		{
			return matrixSettings.isForceScalingFactorDisplayForNewLines();
		}

		[LineNumberTable((ushort) 295)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool isTitleRepetitionEnabled()
		{
			return matrixSettings.isTitleRepetitionEnabled();
		}

		[LineNumberTable((ushort) 302)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setHasDocIconsData(bool value)
		{
			// From here to the end of the class, every mutator throws
			// UnsupportedOperationException as its only statement. It does this whatever the
			// argument is, null included, so no argument is ever examined or stored.
			throw new UnsupportedOperationException();
		}

		[LineNumberTable((ushort) 307)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setLocalization(ILocalization localization)
		{
			// A rejected setLocalization leaves getLocalization returning the wrapped value. The
			// exception is the only visible effect.
			throw new UnsupportedOperationException();
		}

		[LineNumberTable((ushort) 312)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setContextMenuFactory(IContextMenuFactory factory)
		{
			throw new UnsupportedOperationException();
		}

		[LineNumberTable((ushort) 317)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setIsComputeColWidthsEnabled(bool value)
		{
			throw new UnsupportedOperationException();
		}

		[LineNumberTable((ushort) 321)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void applySettings(IPivotTableManager manager)
		{
			// applySettings is rejected as well. This view therefore cannot push settings into an
			// IPivotTableManager, and that must be done through the wrapped MatrixSettings.
			throw new UnsupportedOperationException();
		}

		[LineNumberTable((ushort) 326)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void putAll(IPivotTableSettings settings)
		{
			// putAll would bulk-copy another settings object into this one. It is rejected before
			// the argument is read, so even passing this same view throws.
			throw new UnsupportedOperationException();
		}

		[LineNumberTable((ushort) 331)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setHasDocIconsMetaData(bool value)
		{
			throw new UnsupportedOperationException();
		}

		[LineNumberTable((ushort) 336)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setup(ISessionAnchor sessionAnchor)
		{
			// setup is rejected too, so this view cannot be initialised against a session anchor.
			// Any session-dependent setup must already have been done on the wrapped
			// MatrixSettings before callers use the view.
			throw new UnsupportedOperationException();
		}

		[LineNumberTable((ushort) 341)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setWorkMode(IPivotTableSettings.WorkMode workMode)
		{
			// Rejecting the work-mode setter keeps getWorkMode tied to whatever the wrapped
			// settings hold.
			throw new UnsupportedOperationException();
		}

		[LineNumberTable((ushort) 346)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setHasDocIconsMasterData(bool value)
		{
			throw new UnsupportedOperationException();
		}

		[LineNumberTable((ushort) 351)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setIsInteractionAllowed(bool value)
		{
			throw new UnsupportedOperationException();
		}

		[LineNumberTable((ushort) 356)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setExceptionRendering(SharedMetadataParameter.EXCEPTION_RENDERING_Value rendering)
		{
			throw new UnsupportedOperationException();
		}

		[LineNumberTable((ushort) 361)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setHasScrollbars(bool value)
		{
			throw new UnsupportedOperationException();
		}

		[LineNumberTable((ushort) 366)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setIsPagingAreaTopVisible(bool value)
		{
			throw new UnsupportedOperationException();
		}

		[LineNumberTable((ushort) 371)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setHasOnlyNavigationOnHierarchies(bool value)
		{
			throw new UnsupportedOperationException();
		}

		[LineNumberTable((ushort) 376)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setNewLinesCount(int value)
		{
			// Counts are rejected whatever their value, zero or negative included. Callers cannot
			// use this setter to test whether a value is valid.
			throw new UnsupportedOperationException();
		}

		[LineNumberTable((ushort) 381)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setNewLinesPosition(SharedMetadataParameter.NEW_LINES_POSITION_Value position)
		{
			throw new UnsupportedOperationException();
		}

		[LineNumberTable((ushort) 386)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setIsDataVisible(bool value)
		{
			throw new UnsupportedOperationException();
		}

		[LineNumberTable((ushort) 391)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setHasScalingFactors(bool value)
		{
			throw new UnsupportedOperationException();
		}

		[LineNumberTable((ushort) 396)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setScript(string script)
		{
			throw new UnsupportedOperationException();
		}

		[LineNumberTable((ushort) 401)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setHasRepetitionTexts(bool value)
		{
			throw new UnsupportedOperationException();
		}

		[LineNumberTable((ushort) 406)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setHasAlternatingStyles(bool value)
		{
			throw new UnsupportedOperationException();
		}

		[LineNumberTable((ushort) 411)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setTargetDataProviderRefList(IParameter refList)
		{
			throw new UnsupportedOperationException();
		}

		[LineNumberTable((ushort) 416)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setTargetDataProviders(string[] dataProviders)
		{
			// The array argument is ignored entirely. Passing null or an empty array still throws
			// the same exception.
			throw new UnsupportedOperationException();
		}

		[LineNumberTable((ushort) 421)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setDataProvider(ICommunicationProcessor dataProvider)
		{
			// Neither the data provider nor the query view can be swapped through this view,
			// although both references stay readable through their getters above.
			throw new UnsupportedOperationException();
		}

		[LineNumberTable((ushort) 426)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setQueryView(IQueryView queryView)
		{
			throw new UnsupportedOperationException();
		}

		[LineNumberTable((ushort) 431)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setIsDeletedDataCellWith0Replacement(bool value)
		{
			throw new UnsupportedOperationException();
		}

		[LineNumberTable((ushort) 436)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setBlockRowSize(int value)
		{
			// The block-size setters reject every int. Only the wrapped MatrixSettings can change
			// what getBlockRowSize, getBlockColumnSize and getBlockCellSize report.
			throw new UnsupportedOperationException();
		}

		[LineNumberTable((ushort) 441)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setBlockColumnSize(int value)
		{
			throw new UnsupportedOperationException();
		}

		[LineNumberTable((ushort) 446)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setBlockCellSize(int value)
		{
			throw new UnsupportedOperationException();
		}

		[LineNumberTable((ushort) 451)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setIsRtl(bool value)
		{
			throw new UnsupportedOperationException();
		}

		[LineNumberTable((ushort) 456)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setIsAccessible(bool value)
		{
			throw new UnsupportedOperationException();
		}

		[LineNumberTable((ushort) 461)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setMimeProcessor(IGenericMimeProcessor mimeProcessor)
		{
			throw new UnsupportedOperationException();
		}

		[LineNumberTable((ushort) 466)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setTableInterface(ITableInterface tableInterface)
		{
			// setTableInterface, setCellFactory and the other collaborator setters throw before
			// dereferencing the argument. A null argument therefore does not cause a
			// NullReferenceException here.
			throw new UnsupportedOperationException();
		}

		[LineNumberTable((ushort) 471)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setCellFactory(IPivotCellFactory cellFactory)
		{
			throw new UnsupportedOperationException();
		}

		[LineNumberTable((ushort) 476)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setClientType(GenericClientType clientType)
		{
			throw new UnsupportedOperationException();
		}

		[LineNumberTable((ushort) 481)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setConverterMatrixFactory(IConverterMatrixFactory factory)
		{
			throw new UnsupportedOperationException();
		}

		[LineNumberTable((ushort) 486)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setInteractiveMatrixCallback(IInteractiveMatrixCallback callback)
		{
			throw new UnsupportedOperationException();
		}

		[LineNumberTable((ushort) 491)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setIsRowColumnMergeEnabled(bool value)
		{
			throw new UnsupportedOperationException();
		}

		[LineNumberTable((ushort) 496)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setIsKeyfigureStructureTitleVisible(bool value)
		{
			throw new UnsupportedOperationException();
		}

		[LineNumberTable((ushort) 501)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setIsNonKeyfigureStructureTitleVisible(bool value)
		{
			throw new UnsupportedOperationException();
		}

		[LineNumberTable((ushort) 506)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setHasDeepCopyLayer(bool value)
		{
			throw new UnsupportedOperationException();
		}

		[LineNumberTable((ushort) 511)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setUseDynamicInputCells(bool value)
		{
			throw new UnsupportedOperationException();
		}

		[LineNumberTable((ushort) 516)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setContentProcessor(IPivotContentProcessor contentProcessor)
		{
			throw new UnsupportedOperationException();
		}

		[LineNumberTable((ushort) 521)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setExportMode(int value)
		{
			// The export mode cannot be changed through this view. getExportMode keeps returning
			// the wrapped value.
			throw new UnsupportedOperationException();
		}

		[LineNumberTable((ushort) 526)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setNoScalingFactor(bool value)
		{
			throw new UnsupportedOperationException();
		}

		[LineNumberTable((ushort) 531)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setOutOfOrderCellGettingEnabled(bool value)
		{
			throw new UnsupportedOperationException();
		}

		[LineNumberTable((ushort) 536)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setUseKeyOverEmptyText(bool value)
		{
			throw new UnsupportedOperationException();
		}

		[LineNumberTable((ushort) 541)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setForceScalingFactorDisplayAlways(bool value)
		{
			throw new UnsupportedOperationException();
		}

		[LineNumberTable((ushort) 546)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setForceScalingFactorDisplayForNewLines(bool value)
		{
			throw new UnsupportedOperationException();
		}

		[LineNumberTable((ushort) 551)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setTitleRepetitionEnabled(bool value)
		{
			// setTitleRepetitionEnabled is the last mutator, and like the others it always throws.
			// A new setter added to IPivotTableSettings needs a matching member here, and
			// following the pattern of this class it would throw as well.
			throw new UnsupportedOperationException();
		}

        // This single field is the whole state of the view. Every getter reads through it on each
        // call, and no setter ever reads or writes it.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
		private MatrixSettings matrixSettings;
	}
}
