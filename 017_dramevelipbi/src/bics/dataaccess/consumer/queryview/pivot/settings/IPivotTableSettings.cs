/*
 * Declares the contract for pivot table settings: accessors for display, interaction, paging and
 * export options, and for wiring objects such as the data provider, cell factory and processors,
 * plus width and height from the two attribute interfaces. It also defines shared constants, among
 * them a set of bit-valued export modes, and two enum-like classes, ModificationType and WorkMode,
 * whose instances are created once in static constructors. The interface holds no state and sets
 * no defaults, checks or call order; those belong to implementations.
 */
using System;

using dramevel.ip.bi.@base.application.display.attributes;
using dramevel.ip.bi.@base.application.display.contextmenu;
using dramevel.ip.bi.@base.application.display.mime;
using dramevel.ip.bi.@base.command;
using dramevel.ip.bi.@base.parameter;
using dramevel.ip.bi.@base.service.localization;
using dramevel.ip.bi.@base.service.objectfactory;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.manager;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.tableinterface;
using dramevel.ip.bi.web.metadata.v070;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.settings {
    public interface IPivotTableSettings : IAttributeWidth, IAttributeHeight {
        /// <summary>
        /// Created once, when the interface's static fields are initialised, from two fixed string
        /// keys. __Fields exposes this same instance.
        /// </summary>
        public static readonly CustomObjectFactory FACTORY = dramevel.ip.bi.@base.service.objectfactory.CustomObjectFactory.create("BICS", "PIVOT_TABLE_SETTINGS");

        public const int FIRST = 0;
        /// <summary>
        /// INFINITE and CALCULATED share the value -1, so a setting holding -1 cannot tell them
        /// apart by value alone. The member that reads it decides which meaning applies.
        /// </summary>
        public const int INFINITE = -1;
        public const int CALCULATED = -1;
        /// <summary>
        /// Each EXPORT_MODE_ value is a distinct power of two, thirteen bits from 1 to 4096, so any
        /// set of them fits into one int by bitwise OR. For example, EXPORT_MODE_TEXT |
        /// EXPORT_MODE_BORDERS is 128 + 4096 = 4224, and a mode contains a flag when (mode &amp;
        /// flag) != 0.
        /// </summary>
        public const int EXPORT_MODE_DOCUMENTS = 1;
        public const int EXPORT_MODE_LOCKS = 2;
        public const int EXPORT_MODE_INPUT_DATA = 4;
        public const int EXPORT_MODE_INPUT_HEADER = 8;
        public const int EXPORT_MODE_HIERARCHY = 16;
        public const int EXPORT_MODE_MIME_BEFORE = 32;
        public const int EXPORT_MODE_MIME_AFTER = 64;
        public const int EXPORT_MODE_TEXT = 128;
        public const int EXPORT_MODE_SORT_ICON = 256;
        public const int EXPORT_MODE_SEMANTIC_STYLE = 512;
        public const int EXPORT_MODE_BORDER_STYLE = 1024;
        public const int EXPORT_MODE_DRAG_DROP = 2048;
        public const int EXPORT_MODE_BORDERS = 4096;

        /// <summary>
        /// Repeats the interface's factory and every constant as fields of a sealed class whose
        /// private constructor blocks instantiation. A value changed above must be changed here
        /// too, or the two copies disagree.
        /// </summary>
        public sealed class __Fields {
            public static readonly CustomObjectFactory FACTORY = IPivotTableSettings.FACTORY;

            public const int FIRST = 0;
            public const int INFINITE = -1;
            public const int CALCULATED = -1;
            public const int EXPORT_MODE_DOCUMENTS = 1;
            public const int EXPORT_MODE_LOCKS = 2;
            public const int EXPORT_MODE_INPUT_DATA = 4;
            public const int EXPORT_MODE_INPUT_HEADER = 8;
            public const int EXPORT_MODE_HIERARCHY = 16;
            public const int EXPORT_MODE_MIME_BEFORE = 32;
            public const int EXPORT_MODE_MIME_AFTER = 64;
            public const int EXPORT_MODE_TEXT = 128;
            public const int EXPORT_MODE_SORT_ICON = 256;
            public const int EXPORT_MODE_SEMANTIC_STYLE = 512;
            public const int EXPORT_MODE_BORDER_STYLE = 1024;
            public const int EXPORT_MODE_DRAG_DROP = 2048;
            public const int EXPORT_MODE_BORDERS = 4096;
            private __Fields() {
            }
        }

        /// <summary>
        /// Enum-like class. Its constructor is private, so instances come only from the static
        /// constructor, which makes NONE and MODULE. Each instance carries a text that ToString
        /// returns, such as "None".
        /// </summary>
        public class ModificationType : java.lang.Object {
            internal static ModificationType none;

            internal static ModificationType module;

            private readonly string modificationTypeConstant;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private ModificationType(string constant) {
                modificationTypeConstant = constant;
            }

            /// <summary>
            /// Returns whatever the internal field holds; the static constructor fills it before
            /// the class is first used.
            /// </summary>
            public static ModificationType NONE {
                get {
                    return none;
                }
            }

            public static ModificationType MODULE {
                get {
                    return module;
                }
            }

            static ModificationType() {
                none = new ModificationType("None");
                module = new ModificationType("Module");
            }

            public override string ToString() {
                return modificationTypeConstant;
            }
        }

        /// <summary>
        /// Same pattern for work modes: the static constructor makes four instances. Each is
        /// labelled by the text its ToString returns; PLAIN_HTML, for example, gives "PlainHTML".
        /// </summary>
        public class WorkMode : java.lang.Object {
            internal static WorkMode classicStatic;

            internal static WorkMode spreadsheet;

            internal static WorkMode plainHtml;

            internal static WorkMode fastGrid;

            private readonly string workModeConstant;

            public static WorkMode CLASSIC_STATIC {
                get {
                    return classicStatic;
                }
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private WorkMode(string constant) {
                workModeConstant = constant;
            }

            public static WorkMode SPREADSHEET {
                get {
                    return spreadsheet;
                }
            }

            public static WorkMode PLAIN_HTML {
                get {
                    return plainHtml;
                }
            }

            public static WorkMode FAST_GRID {
                get {
                    return fastGrid;
                }
            }

            static WorkMode() {
                classicStatic = new WorkMode("ClassicStatic");
                spreadsheet = new WorkMode("Spreadsheet");
                plainHtml = new WorkMode("PlainHTML");
                fastGrid = new WorkMode("FastGrid");
            }

            public override string ToString() {
                return workModeConstant;
            }
        }

        /// <summary>
        /// The members below declare the settings themselves, mostly as get/set pairs such as
        /// hasScrollbars and setHasScrollbars. Storage, defaults and range checks are left to the
        /// implementing class.
        /// </summary>
        bool hasScalingFactors();

        bool isKeyfigureStructureTitleVisible();

        bool isNonKeyfigureStructureTitleVisible();

        bool hasNoScalingFactor();

        SharedMetadataParameter.NEW_LINES_POSITION_Value getNewLinesPosition();

        int getNewLinesCount();

        bool isInteractionAllowed();

        ICommunicationProcessor getDataProvider();

        bool isRowColumnMergeEnabled();

        bool hasRepetitionTexts();

        bool hasOnlyNavigationOnHierarchies();

        IParameter getTargetDataProviderRefList();

        SharedMetadataParameter.EXCEPTION_RENDERING_Value getExceptionRendering();

        IQueryView getQueryView();

        bool hasAlternatingStyles();

        IPivotContentProcessor getContentProcessor();

        IGenericMimeProcessor getMimeProcessor();

        bool isTitleRepetitionEnabled();

        bool hasDocIconsMetaData();

        bool isOutOfOrderCellGettingEnabled();

        bool isForceScalingFactorDisplayAlways();

        void setup(ISessionAnchor isa);

        GenericClientType getClientType();

        IPivotCellFactory getCellFactory();

        ITableInterface getTableInterface();

        bool isForceScalingFactorDisplayForNewLines();

        IAxisSettings getAxisSettings(GenericAxis ga);

        bool isDataVisible();

        bool hasDocIconsMasterData();

        bool hasDocIconsData();

        IInteractiveMatrixCallback getInteractiveMatrixCallback();

        bool isComputeColWidthsEnabled();

        int getBlockRowSize();

        int getBlockColumnSize();

        int getBlockCellSize();

        bool hasDeepCopyLayer();

        IConverterMatrixFactory getConverterMatrixFactory();

        void putAll(IPivotTableSettings ipts);

        void setLocalization(ILocalization il);

        void setQueryView(IQueryView iqv);

        /// <summary>
        /// Takes one of the four WorkMode instances defined above.
        /// </summary>
        void setWorkMode(IPivotTableSettings.WorkMode iptswm);

        IPivotTableSettings.WorkMode getWorkMode();

        void setHasDocIconsMetaData(bool b);

        void setHasDocIconsMasterData(bool b);

        void setHasDocIconsData(bool b);

        void setExceptionRendering(SharedMetadataParameter.EXCEPTION_RENDERING_Value smpexceptionrenderingv);

        bool hasScrollbars();

        void setHasScrollbars(bool b);

        void setIsPagingAreaTopVisible(bool b);

        bool isPagingAreaTopVisible();

        void setIsPagingAreaBottomVisible(bool b);

        bool isPagingAreaBottomVisible();

        void setIsInteractionAllowed(bool b);

        void setHasOnlyNavigationOnHierarchies(bool b);

        void setNewLinesCount(int i);

        void setNewLinesPosition(SharedMetadataParameter.NEW_LINES_POSITION_Value smpnewlinespositionv);

        void setIsDataVisible(bool b);

        void setHasRepetitionTexts(bool b);

        void setHasAlternatingStyles(bool b);

        void setHasScalingFactors(bool b);

        void setScript(string s);

        string getScript();

        void setTargetDataProviderRefList(IParameter ip);

        string[] getTargetDataProviders();

        void setTargetDataProviders(string[] sarr);

        void setDataProvider(ICommunicationProcessor icp);

        bool isDeletedDataCellWith0Replacement();

        void setIsDeletedDataCellWith0Replacement(bool b);

        void setBlockRowSize(int i);

        void setBlockColumnSize(int i);

        void setBlockCellSize(int i);

        bool isRtl();

        void setIsRtl(bool b);

        bool isAccessible();

        void setIsAccessible(bool b);

        ILocalization getLocalization();

        IContextMenuFactory getContextMenuFactory();

        void setContextMenuFactory(IContextMenuFactory icmf);

        void setMimeProcessor(IGenericMimeProcessor igmp);

        void setTableInterface(ITableInterface iti);

        void setCellFactory(IPivotCellFactory ipcf);

        void setClientType(GenericClientType gct);

        void setConverterMatrixFactory(IConverterMatrixFactory icmf);

        void setInteractiveMatrixCallback(IInteractiveMatrixCallback iimc);

        void setIsComputeColWidthsEnabled(bool b);

        void setIsRowColumnMergeEnabled(bool b);

        void setIsKeyfigureStructureTitleVisible(bool b);

        void setIsNonKeyfigureStructureTitleVisible(bool b);

        void setHasDeepCopyLayer(bool b);

        bool isUseDynamicInputCells();

        void setUseDynamicInputCells(bool b);

        void setContentProcessor(IPivotContentProcessor ipcp);

        /// <summary>
        /// Exchanged as a plain int, the form into which the EXPORT_MODE_ bit values combine.
        /// </summary>
        int getExportMode();

        void setExportMode(int i);

        void setNoScalingFactor(bool b);

        void setOutOfOrderCellGettingEnabled(bool b);

        bool isUseKeyOverEmptyText();

        void setUseKeyOverEmptyText(bool b);

        void setForceScalingFactorDisplayForNewLines(bool b);

        void setTitleRepetitionEnabled(bool b);

        void setForceScalingFactorDisplayAlways(bool b);
    }
}
