/*
 * Wraps the pivot table settings of one query view so they can be read, changed and moved between
 * pivot table managers as a single object. The constructor asks the query view for a new pivot
 * table manager and keeps only that manager's settings. Every getter and setter afterwards
 * forwards to that one settings object, so the wrapper holds no values of its own. Bulk moves go
 * through the private static applySettings: putAll pulls another settings object into the wrapped
 * one, and applySettings with a manager pushes the wrapped values out into that manager's
 * settings. Work mode, query view, width, height and axis settings are not part of that bulk copy
 * and change only through their own accessors.
 */
namespace dramevel.ip.bi.bicsmodules.tabledesign.api.manager
{
	using System.Runtime.CompilerServices;
	using global::java;
	using global::java.lang;
	using global::dramevel.ip.bi.@base.application.display.attributes;
	using global::dramevel.ip.bi.@base.application.display.contextmenu;
	using global::dramevel.ip.bi.@base.application.display.mime;
	using global::dramevel.ip.bi.@base.command;
	using global::dramevel.ip.bi.bics.dataaccess.consumer.queryview;
	using global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell;
	using global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.manager;
	using global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.settings;
	using global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.tableinterface;
	using global::dramevel.ip.bi.@base.parameter;
	using global::dramevel.ip.bi.@base.service.localization;
	using global::dramevel.ip.bi.@base.service.session;
	using global::dramevel.ip.bi.web.metadata.v070;
	using global::IKVM.Attributes;

	/// <summary>
	/// Implements the settings interface by delegation and also exposes width and height through
	/// the attribute interfaces. Both of those reads come straight from the wrapped settings, so
	/// anything sizing the table sees exactly what the underlying settings report.
	/// </summary>
	[ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.settings.IPivotTableSettings" })]
	public class MatrixSettings : Object, IPivotTableSettings, IAttributeWidth, IAttributeHeight
	{
		// The query view given to the constructor, used there to create the pivot table manager.
		// getQueryView does not read this field; it asks the wrapped settings instead.
		// setQueryView changes only the wrapped settings and leaves this field as it was.
		[Modifiers(Modifiers.Final | Modifiers.Private)]
		private IQueryView queryView;
		// Settings of the manager created in the constructor. It is assigned once and holds all
		// the state this wrapper reads and writes. If the manager returns null for its settings,
		// every later getter or setter fails with a null reference.
		[Modifiers(Modifiers.Final | Modifiers.Private)]
		private IPivotTableSettings settings;

		// Forwarded as is. This wrapper has no width setter and applySettings does not copy width,
		// so the value follows whatever the wrapped settings hold.
		[LineNumberTable(122)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IExtend getWidth() => settings.getWidth();

		// Same as width: there is no setter here and the bulk copy skips height.
		[LineNumberTable(127)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IExtend getHeight() => settings.getHeight();

		// Work mode changes only through this getter and setWorkMode. The bulk copy leaves the
		// target's work mode untouched, so a manager that receives applySettings keeps its own
		// mode.
		[LineNumberTable(142)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IPivotTableSettings.WorkMode getWorkMode() => settings.getWorkMode();

		// The three document icon flags, for metadata, master data and data, are independent
		// values. The bulk copy moves each one separately: data first, then master data, then
		// metadata.
		[LineNumberTable(152)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool hasDocIconsMetaData() => settings.hasDocIconsMetaData();

		[LineNumberTable(162)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool hasDocIconsMasterData() => settings.hasDocIconsMasterData();

		[LineNumberTable(172)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool hasDocIconsData() => settings.hasDocIconsData();

		// The enum value is forwarded without mapping. applySettings copies it right after the
		// icon flags.
		[LineNumberTable(182)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual SharedMetadataParameter.EXCEPTION_RENDERING_Value getExceptionRendering() => settings.getExceptionRendering();

		[LineNumberTable(187)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool hasScrollbars() => settings.hasScrollbars();

		// Top and bottom paging areas are separate flags. The bulk copy carries both, bottom
		// before top.
		[LineNumberTable(202)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isPagingAreaTopVisible() => settings.isPagingAreaTopVisible();

		[LineNumberTable(212)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isPagingAreaBottomVisible() => settings.isPagingAreaBottomVisible();

		[LineNumberTable(222)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isInteractionAllowed() => settings.isInteractionAllowed();

		[LineNumberTable(232)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool hasOnlyNavigationOnHierarchies() => settings.hasOnlyNavigationOnHierarchies();

		// An int count returned with no range check here. The bulk copy moves it together with the
		// position below, count first.
		[LineNumberTable(237)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getNewLinesCount() => settings.getNewLinesCount();

		[LineNumberTable(252)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual SharedMetadataParameter.NEW_LINES_POSITION_Value getNewLinesPosition() => settings.getNewLinesPosition();

		[LineNumberTable(262)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isDataVisible() => settings.isDataVisible();

		[LineNumberTable(272)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool hasRepetitionTexts() => settings.hasRepetitionTexts();

		[LineNumberTable(282)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool hasAlternatingStyles() => settings.hasAlternatingStyles();

		// Independent of hasNoScalingFactor and of the two force display flags further down. All
		// four are copied separately, so a target ends up with whatever combination the source
		// had, with nothing reconciling them.
		[LineNumberTable(292)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool hasScalingFactors() => settings.hasScalingFactors();

		// The script string passes through unchanged. Neither this getter nor the bulk copy checks
		// it for null.
		[LineNumberTable(302)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getScript() => settings.getScript();

		// Looks up per-axis settings for the given axis. There is no matching setter and the bulk
		// copy does not touch axis settings, so each manager keeps its own.
		[LineNumberTable(307)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IAxisSettings getAxisSettings(GenericAxis axisName) => settings.getAxisSettings(axisName);

		// Returned exactly as the wrapped settings hold it. The bulk copy instead hands the target
		// the result of copy() on this parameter, and only when it is not null.
		[LineNumberTable(317)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IParameter getTargetDataProviderRefList() => settings.getTargetDataProviderRefList();

		// The array form of the target data providers. The bulk copy passes this array reference
		// straight to the target with no copy call, unlike the reference list above.
		[LineNumberTable(322)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string[] getTargetDataProviders() => settings.getTargetDataProviders();

		[LineNumberTable(332)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ICommunicationProcessor getDataProvider() => settings.getDataProvider();

		// Answers from the wrapped settings, not from the queryView field. After setQueryView this
		// returns the new view, while the field keeps the constructor's view.
		[LineNumberTable(347)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IQueryView getQueryView() => settings.getQueryView();

		[LineNumberTable(352)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isDeletedDataCellWith0Replacement() => settings.isDeletedDataCellWith0Replacement();

		// Row, column and cell block sizes are three separate ints, and applySettings copies them
		// in that order. Nothing here checks them for zero or negative values.
		[LineNumberTable(367)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getBlockRowSize() => settings.getBlockRowSize();

		[LineNumberTable(377)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getBlockColumnSize() => settings.getBlockColumnSize();

		[LineNumberTable(387)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getBlockCellSize() => settings.getBlockCellSize();

		[LineNumberTable(392)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isRtl() => settings.isRtl();

		[LineNumberTable(402)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isAccessible() => settings.isAccessible();

		// Localization, the context menu factory, MIME processor, table interface and cell factory
		// are service objects. The bulk copy hands these to the target as the same references it
		// reads from the source.
		[LineNumberTable(412)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ILocalization getLocalization() => settings.getLocalization();

		[LineNumberTable(422)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IContextMenuFactory getContextMenuFactory() => settings.getContextMenuFactory();

		[LineNumberTable(437)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IGenericMimeProcessor getMimeProcessor() => settings.getMimeProcessor();

		[LineNumberTable(442)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ITableInterface getTableInterface() => settings.getTableInterface();

		[LineNumberTable(452)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IPivotCellFactory getCellFactory() => settings.getCellFactory();

		[LineNumberTable(462)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual GenericClientType getClientType() => settings.getClientType();

		// A factory object forwarded by reference. The bulk copy sets it on the target near the
		// end, after the deep copy layer flag.
		[LineNumberTable(472)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IConverterMatrixFactory getConverterMatrixFactory() => settings.getConverterMatrixFactory();

		// The callback object is returned as stored. The bulk copy passes the same reference on to
		// the target.
		[LineNumberTable(482)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IInteractiveMatrixCallback getInteractiveMatrixCallback() => settings.getInteractiveMatrixCallback();

		[LineNumberTable(492)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isComputeColWidthsEnabled() => settings.isComputeColWidthsEnabled();

		[LineNumberTable(502)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isRowColumnMergeEnabled() => settings.isRowColumnMergeEnabled();

		[LineNumberTable(512)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isKeyfigureStructureTitleVisible() => settings.isKeyfigureStructureTitleVisible();

		[LineNumberTable(522)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isNonKeyfigureStructureTitleVisible() => settings.isNonKeyfigureStructureTitleVisible();

		// Read here and carried over by applySettings. setUseKeyOverEmptyText also sets it on
		// a target.
		[LineNumberTable(592)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isUseKeyOverEmptyText() => settings.isUseKeyOverEmptyText();

		// A plain flag. The bulk copy moves it just before the converter matrix factory.
		[LineNumberTable(532)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool hasDeepCopyLayer() => settings.hasDeepCopyLayer();

		[LineNumberTable(542)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isUseDynamicInputCells() => settings.isUseDynamicInputCells();

		// The content processor object is forwarded as stored and copied by reference in the bulk
		// copy.
		[LineNumberTable(557)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IPivotContentProcessor getContentProcessor() => settings.getContentProcessor();

		// Export mode is an int passed through with no mapping or check in this wrapper.
		[LineNumberTable(562)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getExportMode() => settings.getExportMode();

		// Read back as a plain bool. setNoScalingFactor further down maps its argument to 0 or 1
		// and back, so the value it hands on equals what the caller passed.
		[LineNumberTable(572)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool hasNoScalingFactor() => settings.hasNoScalingFactor();

		[LineNumberTable(582)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isOutOfOrderCellGettingEnabled() => settings.isOutOfOrderCellGettingEnabled();

		// The two force display flags are separate from each other and from the scaling factor
		// flags. The bulk copy moves them one after the other.
		[LineNumberTable(602)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isForceScalingFactorDisplayAlways() => settings.isForceScalingFactorDisplayAlways();

		[LineNumberTable(612)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isForceScalingFactorDisplayForNewLines() => settings.isForceScalingFactorDisplayForNewLines();

		// The last value the bulk copy moves.
		[LineNumberTable(622)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isTitleRepetitionEnabled() => settings.isTitleRepetitionEnabled();

		// Calls each setter on target with the matching getter of source, 47 setter calls in all.
		// Neither argument is checked, so a null target or source fails on the first call. Values
		// are set in the order written, so if one setter throws, the settings before it are
		// already changed on target and the ones after it are not.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {
			159, 191, 108, 108, 140, 108, 108, 108, 140, 108, 108, 108, 140, 140,
			108, 108, 140, 108, 140, 140, 107, 177, 140, 140, 140, 108, 108, 108,
			108, 108, 108, 108, 108, 108, 108, 108, 140, 108, 140, 140, 108, 172,
			108, 108, 108, 108, 108, 108, 108, 108, 108
		})]
		private static void applySettings(IPivotTableSettings target, IPivotTableSettings source)
		{
			target.setHasDocIconsData(source.hasDocIconsData());
			target.setHasDocIconsMasterData(source.hasDocIconsMasterData());
			target.setHasDocIconsMetaData(source.hasDocIconsMetaData());
			target.setExceptionRendering(source.getExceptionRendering());
			target.setBlockRowSize(source.getBlockRowSize());
			target.setBlockColumnSize(source.getBlockColumnSize());
			target.setBlockCellSize(source.getBlockCellSize());
			target.setHasRepetitionTexts(source.hasRepetitionTexts());
			target.setHasAlternatingStyles(source.hasAlternatingStyles());
			target.setHasOnlyNavigationOnHierarchies(source.hasOnlyNavigationOnHierarchies());
			target.setHasScalingFactors(source.hasScalingFactors());
			target.setIsDataVisible(source.isDataVisible());
			target.setIsInteractionAllowed(source.isInteractionAllowed());
			target.setIsPagingAreaBottomVisible(source.isPagingAreaBottomVisible());
			target.setIsPagingAreaTopVisible(source.isPagingAreaTopVisible());
			target.setNewLinesCount(source.getNewLinesCount());
			target.setNewLinesPosition(source.getNewLinesPosition());
			target.setScript(source.getScript());
			// The guard keeps copy() from being called on a missing list. When source has no list,
			// target is not cleared; it keeps whatever list it already had.
			if (source.getTargetDataProviderRefList() != null)
			{
				target.setTargetDataProviderRefList(source.getTargetDataProviderRefList().copy());
			}

			// Set unconditionally, even when the reference list above was skipped. A target can
			// therefore end up with the source's array alongside its own older reference list.
			target.setTargetDataProviders(source.getTargetDataProviders());
			target.setDataProvider(source.getDataProvider());
			target.setHasScrollbars(source.hasScrollbars());
			target.setIsDeletedDataCellWith0Replacement(source.isDeletedDataCellWith0Replacement());
			target.setIsRtl(source.isRtl());
			target.setIsAccessible(source.isAccessible());
			// From here on the service objects are handed over as the same references source
			// returns. After the copy, target and source point at the same localization,
			// factories, processors and callback.
			target.setLocalization(source.getLocalization());
			target.setContextMenuFactory(source.getContextMenuFactory());
			target.setCellFactory(source.getCellFactory());
			target.setTableInterface(source.getTableInterface());
			target.setMimeProcessor(source.getMimeProcessor());
			target.setInteractiveMatrixCallback(source.getInteractiveMatrixCallback());
			target.setIsComputeColWidthsEnabled(source.isComputeColWidthsEnabled());
			target.setIsRowColumnMergeEnabled(source.isRowColumnMergeEnabled());
			target.setIsKeyfigureStructureTitleVisible(source.isKeyfigureStructureTitleVisible());
			target.setIsNonKeyfigureStructureTitleVisible(source.isNonKeyfigureStructureTitleVisible());
			target.setHasDeepCopyLayer(source.hasDeepCopyLayer());
			target.setConverterMatrixFactory(source.getConverterMatrixFactory());
			target.setOutOfOrderCellGettingEnabled(source.isOutOfOrderCellGettingEnabled());
			target.setUseKeyOverEmptyText(source.isUseKeyOverEmptyText());
			// Copied apart from hasScalingFactors, which was set earlier; the two flags are not
			// made consistent here.
			target.setNoScalingFactor(source.hasNoScalingFactor());
			target.setClientType(source.getClientType());
			target.setUseDynamicInputCells(source.isUseDynamicInputCells());
			target.setContentProcessor(source.getContentProcessor());
			target.setExportMode(source.getExportMode());
			target.setForceScalingFactorDisplayAlways(source.isForceScalingFactorDisplayAlways());
			target.setForceScalingFactorDisplayForNewLines(source.isForceScalingFactorDisplayForNewLines());
			target.setTitleRepetitionEnabled(source.isTitleRepetitionEnabled());
		}

		// Creates a fresh pivot table manager from the query view and keeps only its settings, so
		// the wrapper starts from that manager's values. A null query view throws a
		// NullReferenceException at the createPivotTableManager call.
		[LineNumberTable(new byte[] {
			159, 175, 104, 103, 108, 108
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MatrixSettings(IQueryView queryView)
		{
			this.queryView = queryView;
			IPivotTableManager pivotTableManager = this.queryView.createPivotTableManager();
			settings = pivotTableManager.getSettings();
		}

		// Pushes this wrapper's values into the given manager: the manager's settings are the
		// target and the wrapped settings are the source. For example, after setNewLinesCount(3)
		// here, a manager whose settings held 0 ends with 3, while its work mode stays as it was.
		[LineNumberTable(new byte[] {
			159, 182, 113
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void applySettings(IPivotTableManager pivotTableManager)
		{
			applySettings(pivotTableManager.getSettings(), settings);
		}

		// The reverse direction: values from sourceSettings overwrite the wrapped settings. The
		// one exception is a null reference list in sourceSettings, which leaves the current list
		// in place.
		[LineNumberTable(new byte[] {
			159, 187, 108
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void putAll(IPivotTableSettings sourceSettings)
		{
			applySettings(settings, sourceSettings);
		}

		// Hands the session anchor to the wrapped settings only. The bulk copy never calls setup,
		// so a manager filled through applySettings is not set up by it.
		[LineNumberTable(new byte[] { 82, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setup(ISessionAnchor sessionAnchor)
		{
			settings.setup(sessionAnchor);
		}

		// The only way to change work mode through this wrapper, since the bulk copy skips it.
		[LineNumberTable(new byte[] { 87, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setWorkMode(IPivotTableSettings.WorkMode workMode)
		{
			settings.setWorkMode(workMode);
		}

		// The three icon setters each change one flag and leave the other two alone.
		[LineNumberTable(new byte[] { 159, 106, 163, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setHasDocIconsMetaData(bool hasDocIcons)
		{
			settings.setHasDocIconsMetaData(hasDocIcons);
		}

		[LineNumberTable(new byte[] { 159, 103, 99, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setHasDocIconsMasterData(bool hasDocIcons)
		{
			settings.setHasDocIconsMasterData(hasDocIcons);
		}

		[LineNumberTable(new byte[] { 159, 101, 163, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setHasDocIconsData(bool hasDocIcons)
		{
			settings.setHasDocIconsData(hasDocIcons);
		}

		[LineNumberTable(new byte[] { 127, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setExceptionRendering(SharedMetadataParameter.EXCEPTION_RENDERING_Value value)
		{
			settings.setExceptionRendering(value);
		}

		[LineNumberTable(new byte[] { 159, 94, 67, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setHasScrollbars(bool hasScrollbars)
		{
			settings.setHasScrollbars(hasScrollbars);
		}

		[LineNumberTable(new byte[] { 159, 93, 99, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setIsPagingAreaTopVisible(bool visible)
		{
			settings.setIsPagingAreaTopVisible(visible);
		}

		[LineNumberTable(new byte[] { 159, 91, 163, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setIsPagingAreaBottomVisible(bool visible)
		{
			settings.setIsPagingAreaBottomVisible(visible);
		}

		[LineNumberTable(new byte[] { 159, 88, 99, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setIsInteractionAllowed(bool isInteractionAllowed)
		{
			settings.setIsInteractionAllowed(isInteractionAllowed);
		}

		[LineNumberTable(new byte[] { 159, 86, 163, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setHasOnlyNavigationOnHierarchies(bool enabled)
		{
			settings.setHasOnlyNavigationOnHierarchies(enabled);
		}

		// Passed on without a range check, so a zero or negative count reaches the wrapped
		// settings as given.
		[LineNumberTable(new byte[] { 160, 128, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setNewLinesCount(int newLinesCount)
		{
			settings.setNewLinesCount(newLinesCount);
		}

		// The position is an enum value, stored separately from the count set above.
		[LineNumberTable(new byte[] { 160, 133, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setNewLinesPosition(SharedMetadataParameter.NEW_LINES_POSITION_Value newLinesPosition)
		{
			settings.setNewLinesPosition(newLinesPosition);
		}

		[LineNumberTable(new byte[] { 159, 78, 99, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setIsDataVisible(bool visible)
		{
			settings.setIsDataVisible(visible);
		}

		[LineNumberTable(new byte[] { 159, 76, 163, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setHasRepetitionTexts(bool enabled)
		{
			settings.setHasRepetitionTexts(enabled);
		}

		[LineNumberTable(new byte[] { 159, 73, 99, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setHasAlternatingStyles(bool enabled)
		{
			settings.setHasAlternatingStyles(enabled);
		}

		[LineNumberTable(new byte[] { 159, 71, 163, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setHasScalingFactors(bool enabled)
		{
			settings.setHasScalingFactors(enabled);
		}

		// Stored as given, null included; there is no validation of the script text here.
		[LineNumberTable(new byte[] { 160, 183, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setScript(string script)
		{
			settings.setScript(script);
		}

		// Stores the given parameter as passed. No copy() is made on this path, unlike the bulk
		// copy.
		[LineNumberTable(new byte[] { 160, 198, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setTargetDataProviderRefList(IParameter targetDataProviders)
		{
			settings.setTargetDataProviderRefList(targetDataProviders);
		}

		// The array is handed on as given. It is set independently of the reference list, and
		// nothing here keeps the two in step.
		[LineNumberTable(new byte[] { 160, 213, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setTargetDataProviders(string[] targetDataProviders)
		{
			settings.setTargetDataProviders(targetDataProviders);
		}

		[LineNumberTable(new byte[] { 160, 223, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setDataProvider(ICommunicationProcessor dataProvider)
		{
			settings.setDataProvider(dataProvider);
		}

		// Changes the query view on the wrapped settings only; the queryView field keeps the one
		// given to the constructor.
		[LineNumberTable(new byte[] { 160, 228, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setQueryView(IQueryView queryView)
		{
			settings.setQueryView(queryView);
		}

		[LineNumberTable(new byte[] { 159, 53, 99, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setIsDeletedDataCellWith0Replacement(bool replaceWith0)
		{
			settings.setIsDeletedDataCellWith0Replacement(replaceWith0);
		}

		// Block sizes are handed on unchecked; zero or negative values reach the wrapped settings
		// unchanged.
		[LineNumberTable(new byte[] { 160, 248, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setBlockRowSize(int blockRowSize)
		{
			settings.setBlockRowSize(blockRowSize);
		}

		[LineNumberTable(new byte[] { 161, 2, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setBlockColumnSize(int blockColumnSize)
		{
			settings.setBlockColumnSize(blockColumnSize);
		}

		[LineNumberTable(new byte[] { 161, 12, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setBlockCellSize(int block_cell_size)
		{
			settings.setBlockCellSize(block_cell_size);
		}

		[LineNumberTable(new byte[] { 159, 43, 99, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setIsRtl(bool isRtl)
		{
			settings.setIsRtl(isRtl);
		}

		[LineNumberTable(new byte[] { 159, 41, 163, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setIsAccessible(bool isAccessible)
		{
			settings.setIsAccessible(isAccessible);
		}

		// Stores the reference on the wrapped settings. A later applySettings passes this same
		// object on to the target manager.
		[LineNumberTable(new byte[] { 161, 47, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setLocalization(ILocalization localization)
		{
			settings.setLocalization(localization);
		}

		[LineNumberTable(new byte[] { 161, 57, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setContextMenuFactory(IContextMenuFactory contextMenuFactory)
		{
			settings.setContextMenuFactory(contextMenuFactory);
		}

		[LineNumberTable(new byte[] { 161, 62, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setMimeProcessor(IGenericMimeProcessor mimeProcessor)
		{
			settings.setMimeProcessor(mimeProcessor);
		}

		[LineNumberTable(new byte[] { 161, 77, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setTableInterface(ITableInterface tableInterface)
		{
			settings.setTableInterface(tableInterface);
		}

		[LineNumberTable(new byte[] { 161, 87, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setCellFactory(IPivotCellFactory cellFactory)
		{
			settings.setCellFactory(cellFactory);
		}

		// The client type is forwarded unchanged and travels with the bulk copy near its end.
		[LineNumberTable(new byte[] { 161, 97, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setClientType(GenericClientType clientType)
		{
			settings.setClientType(clientType);
		}

		[LineNumberTable(new byte[] { 161, 107, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setConverterMatrixFactory(IConverterMatrixFactory factory)
		{
			settings.setConverterMatrixFactory(factory);
		}

		[LineNumberTable(new byte[] { 161, 117, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setInteractiveMatrixCallback(IInteractiveMatrixCallback callback)
		{
			settings.setInteractiveMatrixCallback(callback);
		}

		[LineNumberTable(new byte[] { 159, 18, 99, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setIsComputeColWidthsEnabled(bool isEnabled)
		{
			settings.setIsComputeColWidthsEnabled(isEnabled);
		}

		[LineNumberTable(new byte[] { 159, 16, 163, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setIsRowColumnMergeEnabled(bool isEnabled)
		{
			settings.setIsRowColumnMergeEnabled(isEnabled);
		}

		[LineNumberTable(new byte[] { 159, 13, 99, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setIsKeyfigureStructureTitleVisible(bool isVisible)
		{
			settings.setIsKeyfigureStructureTitleVisible(isVisible);
		}

		[LineNumberTable(new byte[] { 159, 11, 163, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setIsNonKeyfigureStructureTitleVisible(bool isVisible)
		{
			settings.setIsNonKeyfigureStructureTitleVisible(isVisible);
		}

		[LineNumberTable(new byte[] { 159, 8, 99, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setHasDeepCopyLayer(bool hasDeepCopyLayer)
		{
			settings.setHasDeepCopyLayer(hasDeepCopyLayer);
		}

		[LineNumberTable(new byte[] { 159, 6, 163, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setUseDynamicInputCells(bool enable)
		{
			settings.setUseDynamicInputCells(enable);
		}

		[LineNumberTable(new byte[] { 161, 182, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setContentProcessor(IPivotContentProcessor processor)
		{
			settings.setContentProcessor(processor);
		}

		// The int mode is forwarded unchanged, with no range check.
		[LineNumberTable(new byte[] { 161, 197, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setExportMode(int mode)
		{
			settings.setExportMode(mode);
		}

		// The flag is mapped to 1 or 0 and then compared with zero, so true reaches the wrapped
		// settings as true and false as false. For example, true gives noScaling 1, and 1 != 0 is
		// true.
		[LineNumberTable(new byte[] { 158, 254, 99, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setNoScalingFactor(bool scalingFactor)
		{
			int noScaling = scalingFactor ? 1 : 0;
			settings.setNoScalingFactor(noScaling != 0);
		}

		[LineNumberTable(new byte[] { 158, 252, 163, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setOutOfOrderCellGettingEnabled(bool outOfOrderCellGettingEnabled)
		{
			settings.setOutOfOrderCellGettingEnabled(outOfOrderCellGettingEnabled);
		}

		[LineNumberTable(new byte[] { 158, 249, 99, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setUseKeyOverEmptyText(bool useKeyOverEmptyText)
		{
			settings.setUseKeyOverEmptyText(useKeyOverEmptyText);
		}

		[LineNumberTable(new byte[] { 158, 247, 163, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setForceScalingFactorDisplayAlways(bool forceScalingFactorDisplayAlways)
		{
			settings.setForceScalingFactorDisplayAlways(forceScalingFactorDisplayAlways);
		}

		[LineNumberTable(new byte[] { 158, 244, 99, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setForceScalingFactorDisplayForNewLines(bool forceScalingFactorDisplayForNewLines)
		{
			settings.setForceScalingFactorDisplayForNewLines(forceScalingFactorDisplayForNewLines);
		}

		// The last setter, matching the last value applySettings copies.
		[LineNumberTable(new byte[] { 158, 242, 163, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setTitleRepetitionEnabled(bool enableTitleRepetition)
		{
			settings.setTitleRepetitionEnabled(enableTitleRepetition);
		}
	}
}
