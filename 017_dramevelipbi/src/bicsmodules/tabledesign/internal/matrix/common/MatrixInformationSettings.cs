/*
 * Holds a snapshot of the pivot-table settings that a table-design matrix needs, read once from
 * the table design manager when the object is built, and leaves all geometry, address and engine
 * queries to subclasses through abstract members. The constructor first stores the manager and its
 * legacy query view. It then copies the scaling-factor and structure-title flags, the planning
 * line count and the new-lines position from the pivot settings, or uses fixed defaults when there
 * are none, and from these picks the scaling-factor axis. Afterwards, hasSameSettings checks
 * whether a fresh settings object still agrees with this snapshot, and getPlanningLineCount
 * reports the stored planning count per axis.
 */
namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common {
    [IKVM.Attributes.ImplementsAttribute(new string[] {
        "dramevel.ip.bi.bicsmodules.tabledesign.internal.matrix.common.IMatrixInformation"
    })]
    public abstract class MatrixInformationSettings : java.lang.Object, dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation {
        // Manager passed to the constructor; the tdm property exposes it as well.
        internal dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tableDesignManager;
        
        // Legacy query view taken from the manager. computeTdPlanningLinesCount and the
        // scaling-factor axis lookup read it through the queryView property.
        internal dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView legacyQueryView;
        
        // This flag and the three below are assigned only in the constructor. With no pivot
        // settings they default to scaling factors on, both structure titles hidden and
        // hasNoScalingFactor off.
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private bool scalingFactors;
        
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private bool keyfigureStructureTitleVisible;
        
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private bool nonKeyfigureStructureTitleVisible;
        
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private bool hasNoScalingFactor;
        
        // BOTTOM when the constructor finds no pivot settings.
        private dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.NEW_LINES_POSITION_Value newLinesPosition;
        
        // Stays 0 when there are no pivot settings, because computeTdPlanningLinesCount runs only
        // in the other constructor branch. getPlanningLineCount returns it for the rows axis.
        private int planningCount;
        
        // Null unless scaling factors are on and hasNoScalingFactor is off; the last step of the
        // constructor sets it.
        internal dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis currentScalingFactorAxis;
        
        // None of the abstract members below is implemented here; subclasses supply matrix sizes,
        // areas, addresses, presentations and the engine.
        public abstract dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView getQueryView();
        
        public abstract int getTupleCount(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis axis);
        
        public abstract int getCellCount(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis axis);
        
        public abstract int getFixedCount(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis axis);
        
        public abstract TdMatrixArea getMatrixArea(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint point);
        
        public abstract int getSeparatorPosition(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis axis);
        
        public abstract bool isScalingFactorOnHeader();
        
        public abstract dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis getScalingFactorAxis();
        
        public abstract dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.locations.IAddressLocations getAddressLocations();
        
        public abstract bool isUniversalHierarchy(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis axis);
        
        public abstract void setEngine(dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core.TdMxGridMatrixEngine engine);
        
        public abstract dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core.TdMxGridMatrixEngine getEngine();
        
        public abstract int getFixedCountWithoutScaling(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis axis);
        
        public abstract int subtractOneIfScaling(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis axis, int count);
        
        public abstract bool isVisibleAddress(dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.ITdAddress address);
        
        public abstract bool isInvisibleAxis(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis axis);
        
        public abstract bool isEmptyAxis(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis axis);
        
        public abstract int getNumberOfPresentations(dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural characteristic);
        
        public abstract int getNumberOfCharacteristicPresentations(dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural characteristic);
        
        public abstract java.util.List getCharacteristicsOnQueryView(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis axis);
        
        public abstract java.util.List getPresentationsOnQueryView(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis axis);
        
        public abstract int getCharacteristicsCount(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis axis);
        
        public abstract dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager getTableDesignManager();
        
        public abstract bool hasNoDataArea(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis axis);
        
        public abstract bool hasNoDataArea();
        
        public abstract bool hasMatrixOnlyHeader();
        
        public abstract dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet getResultSet();
        
        public abstract bool isZeroSizeMatrix();
        
        public abstract dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint getPointInternal(dramevel.ip.bi.@base.application.display.matrix.IMxGridMatrix matrix, int row, int column);
        
        // Property view of tableDesignManager. The getter is hidden from Java callers and the
        // setter is internal to the assembly.
        protected internal dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tdm {
            [IKVM.Attributes.HideFromJava]
            get {
                return this.tableDesignManager;
            }
            internal set {
                this.tableDesignManager = value;
            }
        }
        
        // Property view of legacyQueryView, with the same access rules as tdm.
        protected internal dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView queryView {
            [IKVM.Attributes.HideFromJava]
            get {
                return this.legacyQueryView;
            }
            internal set {
                this.legacyQueryView = value;
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            5, 123, 103})]
        public virtual int computeTdPlanningLinesCount(dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.settings.IPivotTableSettings pivotTableSettings) {
            // Casts the legacy query view to IRsResultSetManagerSimple, so the view must implement
            // that interface or the cast throws. The value is the number of data-entry tuples on
            // the rows axis of its result set.
            int rowsSize = ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsResultSetManagerSimple)this.queryView).getResultSet().getAxis(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS).getDataEntryTuplesCount();
            int newLinesCount = pivotTableSettings.getNewLinesCount();
            // Returns the smaller of the two counts: 3 data-entry rows with 5 new lines gives 3,
            // and 10 rows with 5 new lines gives 5.
            return rowsSize >= newLinesCount ? newLinesCount : rowsSize;
        }
        
        // Property view of currentScalingFactorAxis, with the same access rules as tdm.
        protected internal dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis scalingFactorAxis {
            [IKVM.Attributes.HideFromJava]
            get {
                return this.currentScalingFactorAxis;
            }
            internal set {
                this.currentScalingFactorAxis = value;
            }
        }
        
        protected internal virtual bool isKeyfigureStructureTitleVisible() {
            return this.keyfigureStructureTitleVisible;
        }
        
        protected internal virtual bool isNonKeyfigureStructureTitleVisible() {
            return this.nonKeyfigureStructureTitleVisible;
        }
        
        protected internal virtual bool hasScalingFactors() {
            return this.scalingFactors;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            159, 173, 104, 103, 140, 108, 102, 103, 103, 103, 
            103, 107, 101, 108, 108, 108, 140, 109, 140, 127, 
            15})]
        public MatrixInformationSettings(dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tdm) : 
                base() {
            // Both fields must be set before anything below, because computeTdPlanningLinesCount
            // and ScalingFactorComputer read the legacy query view through the queryView property.
            this.tableDesignManager = tdm;
            this.legacyQueryView = tdm.getLegacyQueryView();
            // The settings come from the manager's current query view, while the row counts used
            // for planning come from the legacy query view.
            dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.settings.IPivotTableSettings pivotTableSettings = tdm.getQueryView().getPivotTableSettings();
            // Without settings, fixed defaults are used and planningCount keeps its default 0.
            if (pivotTableSettings == null) {
                this.scalingFactors = true;
                this.keyfigureStructureTitleVisible = false;
                this.nonKeyfigureStructureTitleVisible = false;
                this.hasNoScalingFactor = false;
                this.newLinesPosition = dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.NEW_LINES_POSITION_Value.BOTTOM;
            } else {
                this.scalingFactors = pivotTableSettings.hasScalingFactors();
                this.keyfigureStructureTitleVisible = pivotTableSettings.isKeyfigureStructureTitleVisible();
                this.nonKeyfigureStructureTitleVisible = pivotTableSettings.isNonKeyfigureStructureTitleVisible();
                this.hasNoScalingFactor = pivotTableSettings.hasNoScalingFactor();
                this.planningCount = this.computeTdPlanningLinesCount(pivotTableSettings);
                this.newLinesPosition = pivotTableSettings.getNewLinesPosition();
            }
            // The axis is looked up only when scaling factors are on and not suppressed. In the
            // no-settings branch the defaults lead to the lookup, so ScalingFactorComputer then
            // receives a null settings object.
            if (!this.scalingFactors || this.hasNoScalingFactor) {
                this.currentScalingFactorAxis = null;
            } else {
                this.currentScalingFactorAxis = dramevel.ip.bi.bicsmodules.tabledesign.api.manager.ScalingFactorComputer.getScalingFactorAxis(this.queryView, pivotTableSettings);
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            12, 107, 103, 107, 130})]
        public virtual int getPlanningLineCount(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis axis) {
            // Axes are compared by reference. Rows give the stored planning count and columns
            // always give 0. Any other value, including null, throws IllegalArgumentException.
            if (axis == dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis.ROWS) {
                return this.planningCount;
            }
            if (axis == dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis.COLUMNS) {
                return 0;
            }
            throw java.lang.Throwable.__unmap(new java.lang.IllegalArgumentException());
        }
        
        public virtual dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.NEW_LINES_POSITION_Value getNewLinesPosition() {
            return this.newLinesPosition;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            40, 121, 121, 121, 121, 123})]
        public virtual bool hasSameSettings(dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.settings.IPivotTableSettings settings) {
            // Each flag is compared with the stored snapshot. The settings argument must not be
            // null, because its methods are called directly.
            bool hasNoScalingFactorSame = settings.hasNoScalingFactor() == this.hasNoScalingFactor;
            bool isKeyfigureTitleVisibleSame = settings.isKeyfigureStructureTitleVisible() == this.isKeyfigureStructureTitleVisible();
            bool isNonKeyfigureTitleVisibleSame = settings.isNonKeyfigureStructureTitleVisible() == this.isNonKeyfigureStructureTitleVisible();
            bool hasScalingFactorsSame = settings.hasScalingFactors() == this.hasScalingFactors();
            // Recomputes the count from the current result set, so a change in data-entry rows
            // alone can make the settings differ. For example, with 5 new lines, 3 rows stored and
            // 4 rows now gives 3 against 4, which makes the result false.
            bool planningLineCountSame = this.planningCount == this.computeTdPlanningLinesCount(settings);
            // All five checks must hold. The new-lines position is not part of the comparison, and
            // every check runs, including the recount, even when an earlier one already differs.
            return hasNoScalingFactorSame && isKeyfigureTitleVisibleSame && isNonKeyfigureTitleVisibleSame && hasScalingFactorsSame && planningLineCountSame ? true : false;
        }
    }
}
