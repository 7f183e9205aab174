/*
 * Declares interface contracts for a BI data access layer: a query view characteristic, a
 * structure, a result set, several service and service description types, a pivot table manager, a
 * table design operation and a command result. None of them holds behavior of its own; each
 * carries method signatures plus shared constants such as XML mode bit flags, DOM names, service
 * type handles, factory handles, result type tokens and admin parameter keys. Each interface pairs
 * its constants with a nested, non-instantiable __Fields class that repeats them. Literal strings
 * and numbers are repeated by value, while object constants are read from the interface's own
 * field. IKVM attributes record the implemented interface names and the generic element types that
 * the raw java.util and list return types leave out.
 */
using System;
using java;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.@base.application.rri;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using java.io;
using java.util;
using dramevel.ip.bi.bics.dataaccess.consumer.km;
using dramevel.ip.bi.bics.dataaccess.consumer.km.metadata;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.drillpath;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.settings;
using dramevel.ip.bi.@base.application.display.matrix;
using dramevel.ip.bi.bics.dataaccess.@base;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.@base.application.environment;
using dramevel.ip.bi.bics.dataaccess.consumer.dataarea;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.service.logging;
using dramevel.ip.bi.@base.service.localization;
using dramevel.ip.bi.@base.service.connection;
using dramevel.ip.bi.@base.service.cache;
using dramevel.ip.bi.@base.service.objectfactory;
using java.util.concurrent;
using dramevel.ip.bi.bics.dataaccess.preparation.threading;
using dramevel.ip.bi.@base.application.variableprocessor;
using dramevel.ip.bi.@base.command;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview
{
    /// <summary>
    /// A characteristic as handled by the query view: its result visibility, axis and index,
    /// hierarchy, result aggregation, cloning, result set access modes, member lookup and drill
    /// paths. The ImplementsAttribute names five interfaces, and all five also appear in the longer
    /// base list.
    /// </summary>
    [IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvInfoObject", "dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttributeContainer", "dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic", "dramevel.ip.bi.base.service.session.ISessionBoundObject", "dramevel.ip.bi.bics.dataaccess.consumer.selector.ICustomTextSupport" })]
    public interface IQvCharacteristic : IQvInfoObject, IQvContext, dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject, dramevel.ip.bi.@base.@event.IEventSource, dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdInfoObject, dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.consumer.km.metadata.IMetaObject, dramevel.ip.bi.bics.dataaccess.@base.ILifeCycleInformation, dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor, dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainer, dramevel.ip.bi.@base.service.session.ISessionBoundObject, IQvAttributeContainer, dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeContainer, dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdAttributeContainer, dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic, dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectAttributeContainer, dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdCharacteristic, dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ITransientHierarchyManager, dramevel.ip.bi.bics.dataaccess.consumer.selector.ICustomTextSupport, dramevel.ip.bi.bics.dataaccess.consumer.selector.ICustomTextModifiable, dramevel.ip.bi.bics.dataaccess.consumer.selector.ICustomTextSupportability
    {
        // Read side of result visibility; setResultVisibility returns a bool rather than void, so
        // callers of the setter get an outcome flag back.
        dramevel.ip.bi.bics.dataaccess.@base.constants.Visibility getResultVisibility();
        int getIndex();
        // Sorting is exposed next to the separate capability query supportsResultSetSorting, so a
        // caller can ask first and then fetch the sorting object.
        IQvSorting getResultSetSorting();
        IQvAxis getAxis();
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvHierarchy getHierarchy();
        // The return type is the raw IRestrictedModifiableList; the SignatureAttribute states that
        // its elements are QvCharacteristicResultAggregationType values, so casts on items should
        // target that type.
        [IKVM.Attributes.SignatureAttribute("()Lcom/sap/ip/bi/bics/dataaccess/base/IRestrictedModifiableList<Lcom/sap/ip/bi/bics/dataaccess/base/constants/QvCharacteristicResultAggregationType;>;")]
        dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableList getResultAggregationModes();
        dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList getVisualSelectionStateForResultSet();
        // The parameterless overload takes no aggregation type, while the next overload selects
        // the result member for one given QvCharacteristicResultAggregationType.
        IQvCharacteristicMemberResult getResultMember();
        IQvCharacteristicMemberResult getResultMember(dramevel.ip.bi.bics.dataaccess.@base.constants.QvCharacteristicResultAggregationType qcrat);
        // isClone, createClone, releaseClone and getCloneParentCharacteristic together cover the
        // clone lifecycle, with supportsCloning as the matching capability query.
        bool isClone();
        bool supportsDrillDown();
        bool supportsAggregation();
        bool supportsCloning();
        IQvCharacteristic createClone();
        // This overload is marked obsolete and takes the clone as an argument; the parameterless
        // releaseClone just below is not marked.
        [System.Obsolete()]
        void releaseClone(IQvCharacteristic iqc);
        void releaseClone();
        // Marked obsolete, while the similar query isUsed below is not.
        [System.Obsolete()]
        bool isCloneInUse();
        bool isUsed();
        IQvCharacteristic getCloneParentCharacteristic();
        // Capability queries such as this one and supportsDrillDown and supportsAggregation only
        // report a bool; the shown interface ties none of them to a specific method call.
        bool supportsMemberCaching();
        bool setResultVisibility(dramevel.ip.bi.bics.dataaccess.@base.constants.Visibility v);
        bool supportsResultSetSorting();
        bool supportsResultSetAccessModes();
        [IKVM.Attributes.SignatureAttribute("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvResultSetAccessMode;>;")]
        dramevel.ip.bi.@base.application.@base.IUnmodifiableList getResultSetAccessModes();
        IQvResultSetAccessMode getDefaultResultSetAccessMode();
        IQvResultSetAccessMode getResultSetAccessMode();
        void setResultSetAccessMode(IQvResultSetAccessMode iqrsam);
        // Returns a member, not an access mode; it is declared next to the access mode methods and
        // is typed IQvCharacteristicMember.
        IQvCharacteristicMember getDefaultMemberForResultSetAccess();
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormulaCapabilities getFormulaCapabilities();
        // Member lookup is keyed by both a string and a Presentation constant, so the same string
        // can be passed together with different Presentation values.
        IQvCharacteristicMember getMember(string s, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation p);
        // The null member and the empty member below come from two separate accessors.
        IQvCharacteristicMember getNullMember();
        IQvCharacteristicMember getEmptyMember();
        bool supportsCreatingMembers();
        // Raw java.util.List; the SignatureAttribute gives its elements as IQvDrillPath, the type
        // that addDrillPath, removeDrillPath and setDrillPathForNavigation accept.
        [IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/drillpath/IQvDrillPath;>;")]
        java.util.List getDrillPaths();
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.drillpath.IQvDrillPath getDrillPath(string s);
        bool addDrillPath(dramevel.ip.bi.bics.dataaccess.consumer.queryview.drillpath.IQvDrillPath iqdp);
        bool removeDrillPath(dramevel.ip.bi.bics.dataaccess.consumer.queryview.drillpath.IQvDrillPath iqdp);
        // The navigation drill path is set here and read back through getDrillPathForNavigation;
        // both methods take or return IQvDrillPath.
        bool setDrillPathForNavigation(dramevel.ip.bi.bics.dataaccess.consumer.queryview.drillpath.IQvDrillPath iqdp);
        // Moves to a drill path level and takes an extra bool flag; drillToPreviousDrillPathLevel
        // also takes a single bool.
        bool changeToDrillPathLevel(dramevel.ip.bi.bics.dataaccess.consumer.queryview.drillpath.IQvDrillPathLevel iqdpl, bool b);
        bool drillToPreviousDrillPathLevel(bool b);
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.drillpath.IQvDrillPath getDrillPathForNavigation();
        // Interface fields are implicitly static, so this RSAdminParameter is built once during
        // type initialization, using its own field name as the key string.
        public static readonly dramevel.ip.bi.@base.rsadmin.RSAdminParameter PROPERTY_UI_HIER_DRILL_LEVEL_FIX = new dramevel.ip.bi.@base.rsadmin.RSAdminParameter("PROPERTY_UI_HIER_DRILL_LEVEL_FIX");

        // Holds the interface's constants in a nested class that is hidden from the Java side by
        // HideFromJavaAttribute.
        [IKVM.Attributes.HideFromJavaAttribute()]
        public sealed class __Fields
        {
            /// <summary>
            /// Reads the interface field instead of building a new parameter, so both names refer
            /// to one object.
            /// </summary>
            public static readonly dramevel.ip.bi.@base.rsadmin.RSAdminParameter PROPERTY_UI_HIER_DRILL_LEVEL_FIX = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic.PROPERTY_UI_HIER_DRILL_LEVEL_FIX;

            /// <summary>
            /// The private constructor keeps the class from being instantiated from outside, so it
            /// serves only as a holder of static members.
            /// </summary>
            private __Fields() { }
        }
    }
}


namespace dramevel.ip.bi.bics.dataaccess.consumer.selector
{
    /// <summary>
    /// A structure is a characteristic that also implements IMdStructure and
    /// IStructureWithKeyFigureCheck; the only member it adds is the alias prefix constant.
    /// </summary>
    [IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic", "dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdStructure" })]
    public interface IStructure : ICharacteristic, dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectAttributeContainer, IAttributeContainer, dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdAttributeContainer, dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject, dramevel.ip.bi.@base.@event.IEventSource, dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdInfoObject, dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.consumer.km.metadata.IMetaObject, dramevel.ip.bi.bics.dataaccess.@base.ILifeCycleInformation, dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor, dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainer, dramevel.ip.bi.@base.service.session.ISessionBoundObject, dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdCharacteristic, dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ITransientHierarchyManager, dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdStructure, dramevel.ip.bi.bics.dataaccess.consumer.selector.IStructureWithKeyFigureCheck
    {

        // A const string is copied into each calling assembly when that assembly compiles, so
        // changing it here requires recompiling every user of the constant.
        public const string STRUCTURE_NAME_ALIAS_PREFIX = "STRUCTURE_";

        [IKVM.Attributes.HideFromJavaAttribute()]
        public sealed class __Fields
        {
            /// <summary>
            /// This copy repeats the literal, so it must be changed together with the interface
            /// constant to keep the two equal.
            /// </summary>
            public const string STRUCTURE_NAME_ALIAS_PREFIX = "STRUCTURE_";

            private __Fields() { }
        }
    }
}


namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset
{
    /// <summary>
    /// A result set: data cells addressed by a flat index, by a row and column index or by axis
    /// tuples, together with rows and columns axes, a state, tracking of changed and newly entered
    /// cells, and state export as XML text, a stream or a DOM reader.
    /// </summary>
    [IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.base.service.xml.IStateSerializer", "dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext", "dramevel.ip.bi.base.event.IEventSource", "dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled", "dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAlertContext", "dramevel.ip.bi.base.application.variableprocessor.IVariableRequestor" })]
    public interface IResultSet : dramevel.ip.bi.@base.service.xml.IStateSerializer, dramevel.ip.bi.@base.service.xml.IStateDomReader, dramevel.ip.bi.@base.service.xml.IStateDomWriter, IQvContext, dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, dramevel.ip.bi.@base.@event.IEventSource, dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, IRsAlertContext, dramevel.ip.bi.@base.application.variableprocessor.IVariableRequestor
    {
        // The XML_MODE_ values are single bits except COMPRESS_DATA, so they can be joined with
        // bitwise OR. DEFAULT is 16777216 (2^24), the same value as ADD_RESULT_SET_PRESENTATIONS,
        // so a mask holding one of them also tests true for the other.
        public const long XML_MODE_DEFAULT = 16777216L;
        // Bit 0 (value 1).
        public const long XML_MODE_OMIT_XML_DECLARATION = 1L;
        // Bit 2 (value 4); none of the constants here uses bit 1.
        public const long XML_MODE_ADD_META_DATA = 4L;
        // Bit 16 (value 65536).
        public const long XML_MODE_SWAP_AXES = 65536L;
        // Bit 25 (2^25 = 33554432).
        public const long XML_MODE_SKIP_RESULTS = 33554432L;
        // Bit 26 (2^26 = 67108864).
        public const long XML_MODE_SKIP_EXPANDED_HIERARCHY_NODES = 67108864L;
        // Bit 27 (2^27 = 134217728), one half of COMPRESS_DATA.
        public const long XML_MODE_COMPRESS_TUPLE_ELEMENTS = 134217728L;
        // Bit 28 (2^28 = 268435456), the other half of COMPRESS_DATA.
        public const long XML_MODE_COMPRESS_DATA_CELLS = 268435456L;
        // Combines both compress bits: 134217728 + 268435456 = 402653184. A test such as (mode &
        // XML_MODE_COMPRESS_DATA) != 0 is true when either bit is set, while equality with the
        // constant needs both.
        public const long XML_MODE_COMPRESS_DATA = 402653184L;
        // Bit 29 (2^29 = 536870912).
        public const long XML_MODE_ADD_UNIQUE_SCALING_CURRENCY_INFORMATION = 536870912L;
        // Bit 30 (2^30 = 1073741824), the highest bit used among these constants; every value here
        // is declared long.
        public const long XML_MODE_ADD_QUERY_VIEW_STATE = 1073741824L;
        // Equal to XML_MODE_DEFAULT (16777216), so the two names cannot be told apart inside a
        // mask.
        public const long XML_MODE_ADD_RESULT_SET_PRESENTATIONS = 16777216L;
        // The DOM_ATTRIBUTE_ constants hold lowercase or lower camel case values, while the other
        // DOM_ names are upper snake case.
        public const string DOM_ATTRIBUTE_ROW = "row";
        public const string DOM_ATTRIBUTE_COLUMN = "column";
        public const string DOM_DISPLAY_LEVEL = "DISPLAY_LEVEL";
        public const string DOM_DISPLAY_VALUE = "DISPLAY_VALUE";
        public const string DOM_TUPLES = "TUPLES";
        public const string DOM_TUPLE = "TUPLE";
        public const string DOM_ELEMENT = "ELEMENT";
        public const string DOM_ATTRIBUTE_STATE = "state";
        public const string DOM_RESULT_SET = "RESULT_SET";
        public const string DOM_ATTRIBUTE_BREAK_HIERARCHY = "breakHierarchy";
        public const string DOM_NUMERICAL_PRECISION = "NUMERICAL_PRECISION";
        // A count of available cells, declared next to single-index access through
        // getDataCell(int).
        int getAvailableDataCellCount();
        IRsDataCell getDataCell(int i);
        IRsAxisTupleDataCellDetails getDataCellDetails();
        dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State getState();
        IRsAxis getRowsAxis();
        IRsAxis getColumnsAxis();
        bool containsDataCells();
        // Besides the flat index, a cell can be addressed by two ints or, in the next overload, by
        // a pair of axis tuples.
        IRsDataCell getDataCell(int i1, int i2);
        IRsDataCell getDataCell(IRsAxisTuple irat1, IRsAxisTuple irat2);
        IRsDataCellFormatter getDataCellFormatter();
        IRsAxis getAxis(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis a);
        bool isInSync();
        bool hasNewValues();
        // checkNewValues comes in a parameterless form and a form that takes one bool, while
        // checkNewLines takes four bools.
        bool checkNewValues();
        bool checkNewValues(bool b);
        bool checkNewLines(bool b1, bool b2, bool b3, bool b4);
        // The SignatureAttribute declares a set of subtypes of IRsDataCell. Callers can read from
        // this set, and resetChangedDataCells below clears the tracking.
        [IKVM.Attributes.SignatureAttribute("()Ljava/util/Set<+Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/resultset/IRsDataCell;>;")]
        java.util.Set getChangedDataCells();
        void resetChangedDataCells();
        [IKVM.Attributes.SignatureAttribute("()Ljava/util/Set<+Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/resultset/IRsDataCell;>;")]
        java.util.Set getDataEntryNewDataCells();
        void removeDataEntryNewDataCells();
        bool hasInvalidChangedDataCells();
        // The obsolete variant is typed with an exact IRsDataCell element, while
        // getInvalidChangedDataCellsExt below allows any subtype.
        [IKVM.Attributes.SignatureAttribute("()Ljava/util/Set<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/resultset/IRsDataCell;>;")]
        [System.Obsolete()]
        java.util.Set getInvalidChangedDataCells();
        [IKVM.Attributes.SignatureAttribute("()Ljava/util/Set<+Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/resultset/IRsDataCell;>;")]
        java.util.Set getInvalidChangedDataCellsExt();
        // Returns a long size, while the obsolete size() returns an int.
        long getResultSetSize();
        [IKVM.Attributes.SignatureAttribute("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/resultset/IRsDataCell;>;")]
        [System.Obsolete()]
        java.util.List getDataCells();
        [System.Obsolete()]
        [IKVM.Attributes.SignatureAttribute("()Ljava/util/Iterator<+Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/resultset/IRsDataCell;>;")]
        java.util.Iterator getDataCellsIterator();
        // The four-int overloads declare a windowed list and a windowed iterator; both are
        // obsolete, and activateWindow below takes the same four ints.
        [IKVM.Attributes.SignatureAttribute("(IIII)Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/resultset/IRsDataCell;>;")]
        [System.Obsolete()]
        java.util.List getDataCells(int i1, int i2, int i3, int i4);
        [IKVM.Attributes.SignatureAttribute("(IIII)Ljava/util/Iterator<+Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/resultset/IRsDataCell;>;")]
        [System.Obsolete()]
        java.util.Iterator getDataCellsIterator(int i1, int i2, int i3, int i4);
        [System.Obsolete()]
        int size();
        void destroy();
        void getAuthorizationDescription(java.io.OutputStream os);
        java.util.Date getDataAccessDate();
        java.util.Date getDataUpToDateness();
        java.util.Date getMaximumDataUpToDateness();
        // State XML comes in three forms, a string, a write to a given OutputStream and a DOM
        // reader, and each takes the same long mode and two tuple elements.
        string getStateXml(long l, IRsAxisTupleElement irate1, IRsAxisTupleElement irate2);
        void getStateXml(java.io.OutputStream os, long l, IRsAxisTupleElement irate1, IRsAxisTupleElement irate2);
        dramevel.ip.bi.@base.service.xml.IDomReader getStateDomReader(long l, IRsAxisTupleElement irate1, IRsAxisTupleElement irate2);
        void activateWindow(int i1, int i2, int i3, int i4);
        IRsResultSetManager getManager();
        IQueryView.ResultSetType getType();
        // Reports whether the lock state changed; it is declared apart from the changed-cell sets.
        bool hasChangedLockState();
        public static readonly dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State DATA_AVAILABLE;
        public static readonly dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State NO_DATA_AVAILABLE;
        public static readonly dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State USER_NOT_AUTHORIZED;
        public static readonly dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State INVALID_VARIABLE_VALUES;
        // Re-exports EventTypes.RESULT_SET_CHANGED, so listeners can compare against either name
        // and get the same object.
        public static readonly dramevel.ip.bi.@base.@event.EventType RESULT_SET_CHANGED = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.RESULT_SET_CHANGED;

        // Repeats the result set constants in a nested class that is hidden from the Java side.
        [IKVM.Attributes.HideFromJavaAttribute()]
        public sealed class __Fields
        {
            public static readonly dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State DATA_AVAILABLE = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet.DATA_AVAILABLE;
            public static readonly dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State NO_DATA_AVAILABLE = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet.NO_DATA_AVAILABLE;
            public static readonly dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State USER_NOT_AUTHORIZED = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet.USER_NOT_AUTHORIZED;
            public static readonly dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State INVALID_VARIABLE_VALUES = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet.INVALID_VARIABLE_VALUES;
            public static readonly dramevel.ip.bi.@base.@event.EventType RESULT_SET_CHANGED = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet.RESULT_SET_CHANGED;
            /// <summary>
            /// The numeric and string literals below are copies of the ones above; the two sets
            /// must match value for value, including DEFAULT sharing its value with
            /// ADD_RESULT_SET_PRESENTATIONS.
            /// </summary>
            public const long XML_MODE_DEFAULT = 16777216L;
            public const long XML_MODE_OMIT_XML_DECLARATION = 1L;
            public const long XML_MODE_ADD_META_DATA = 4L;
            public const long XML_MODE_SWAP_AXES = 65536L;
            public const long XML_MODE_SKIP_RESULTS = 33554432L;
            public const long XML_MODE_SKIP_EXPANDED_HIERARCHY_NODES = 67108864L;
            public const long XML_MODE_COMPRESS_TUPLE_ELEMENTS = 134217728L;
            public const long XML_MODE_COMPRESS_DATA_CELLS = 268435456L;
            public const long XML_MODE_COMPRESS_DATA = 402653184L;
            public const long XML_MODE_ADD_UNIQUE_SCALING_CURRENCY_INFORMATION = 536870912L;
            public const long XML_MODE_ADD_QUERY_VIEW_STATE = 1073741824L;
            public const long XML_MODE_ADD_RESULT_SET_PRESENTATIONS = 16777216L;
            public const string DOM_ATTRIBUTE_ROW = "row";
            public const string DOM_ATTRIBUTE_COLUMN = "column";
            public const string DOM_DISPLAY_LEVEL = "DISPLAY_LEVEL";
            public const string DOM_DISPLAY_VALUE = "DISPLAY_VALUE";
            public const string DOM_TUPLES = "TUPLES";
            public const string DOM_TUPLE = "TUPLE";
            public const string DOM_ELEMENT = "ELEMENT";
            public const string DOM_ATTRIBUTE_STATE = "state";
            public const string DOM_RESULT_SET = "RESULT_SET";
            public const string DOM_ATTRIBUTE_BREAK_HIERARCHY = "breakHierarchy";
            public const string DOM_NUMERICAL_PRECISION = "NUMERICAL_PRECISION";

            /// <summary>
            /// The private constructor allows no instances; the class holds only static members.
            /// </summary>
            private __Fields() { }
        }
    }
}


namespace dramevel.ip.bi.@base.application.environment
{
    /// <summary>
    /// A marked-obsolete service that gives access to logging, localization, caching and connection
    /// pool factory services within a session.
    /// </summary>
    [IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.base.application.service.IService" })]
    [System.Obsolete()]
    public interface IRuntimeEnvironmentService : dramevel.ip.bi.@base.application.service.IService, dramevel.ip.bi.@base.service.session.ISessionBoundObject
    {
        // The service type is registered under a string key with three java.lang.Class handles:
        // the service interface, its description interface and the
        // RuntimeEnvironmentServiceDescription implementation class. getClassFromTypeHandle turns
        // each .NET type handle into its java.lang.Class.
        [IKVM.Attributes.SignatureAttribute("Lcom/sap/ip/bi/base/application/service/ServiceType<Lcom/sap/ip/bi/base/application/environment/IRuntimeEnvironmentServiceDescription;Lcom/sap/ip/bi/base/application/environment/IRuntimeEnvironmentService;>;")]
        public static readonly dramevel.ip.bi.@base.application.service.ServiceType SERVICE_TYPE = dramevel.ip.bi.@base.application.service.ServiceType.create("RUNTIME_ENVIRONMENT_SERVICE", ikvm.runtime.Util.getClassFromTypeHandle(typeof(IRuntimeEnvironmentService).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(IRuntimeEnvironmentServiceDescription).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(impl.RuntimeEnvironmentServiceDescription).TypeHandle));
        dramevel.ip.bi.@base.service.logging.ILogging getLoggingService();
        dramevel.ip.bi.@base.service.localization.ILocalization getLocalizationService();
        dramevel.ip.bi.@base.service.cache.ICache getCachingService();
        dramevel.ip.bi.@base.service.connection.IConnectionPoolFactory getConnectionPoolFactory();

        [IKVM.Attributes.HideFromJavaAttribute()]
        public sealed class __Fields
        {
            /// <summary>
            /// Reads the interface's field, so both names refer to one ServiceType object.
            /// </summary>
            public static readonly dramevel.ip.bi.@base.application.service.ServiceType SERVICE_TYPE = dramevel.ip.bi.@base.application.environment.IRuntimeEnvironmentService.SERVICE_TYPE;

            private __Fields() { }
        }
    }
}


namespace dramevel.ip.bi.bics.dataaccess.consumer.dataarea
{
    /// <summary>
    /// Per the SignatureAttribute, this description is generic over a service type S bounded by
    /// ISystemService. Its two constants hold their own names as their values.
    /// </summary>
    [IKVM.Attributes.SignatureAttribute("<S::Lcom/sap/ip/bi/base/application/service/ISystemService;>Ljava/lang/Object;Lcom/sap/ip/bi/base/application/service/ISystemServiceWithVariablesDescription<TS;>;")]
    [IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.base.application.service.ISystemServiceWithVariablesDescription" })]
    public interface IPlanningWithContextServiceDescription : dramevel.ip.bi.@base.application.service.ISystemServiceWithVariablesDescription, dramevel.ip.bi.@base.application.service.ISystemServiceDescription, dramevel.ip.bi.@base.application.service.IServiceDescription, dramevel.ip.bi.@base.service.session.ISessionBoundObject, IServiceWithVariablesDescription
    {
        // Const strings are copied into callers when they compile; the copy in __Fields must keep
        // the same literal.
        public const string PROCESS_CHANGED_DATA = "PROCESS_CHANGED_DATA";
        public const string AGGREGATION_LEVEL = "AGGREGATION_LEVEL";

        [IKVM.Attributes.HideFromJavaAttribute()]
        public sealed class __Fields
        {
            public const string PROCESS_CHANGED_DATA = "PROCESS_CHANGED_DATA";
            public const string AGGREGATION_LEVEL = "AGGREGATION_LEVEL";

            private __Fields() { }
        }
    }
}


namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.manager
{
    /// <summary>
    /// Manages a pivot table: its settings, the validity of rendering and dataset, a virtual grid
    /// matrix, the result set state and the scaling factor axis.
    /// </summary>
    public interface IPivotTableManager
    {
        /// <summary>
        /// The factory is created from two string keys, and the SignatureAttribute types it as a
        /// factory of IPivotTableManager; it is built once when the interface type initializes.
        /// </summary>
        [IKVM.Attributes.SignatureAttribute("Lcom/sap/ip/bi/base/service/objectfactory/CustomObjectFactory<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/pivot/manager/IPivotTableManager;>;")]
        public static readonly dramevel.ip.bi.@base.service.objectfactory.CustomObjectFactory FACTORY = dramevel.ip.bi.@base.service.objectfactory.CustomObjectFactory.create("BICS", "PIVOT_TABLE_MANAGER");
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.settings.IPivotTableSettings getSettings();
        void setSettings(dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.settings.IPivotTableSettings ipts);
        /// <summary>
        /// validateRendering returns a bool, while invalidateRendering and invalidateDataset return
        /// nothing; dataset validity is read back through isValidDataset.
        /// </summary>
        bool validateRendering();
        void invalidateRendering();
        void invalidateDataset();
        bool isValidDataset();
        dramevel.ip.bi.@base.application.display.matrix.IMxGridMatrix getVirtualMatrix();
        /// <summary>
        /// Builds the virtual matrix and returns an int, while getVirtualMatrix returns the
        /// IMxGridMatrix itself.
        /// </summary>
        int buildVirtualMatrix();
        dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State getResultSetState();
        /// <summary>
        /// Takes an ISessionAnchor; no other member of this interface receives session context.
        /// </summary>
        void setup(dramevel.ip.bi.@base.service.session.ISessionAnchor isa);
        dramevel.ip.bi.bics.dataaccess.@base.constants.Axis getScalingFactorAxis();

        [IKVM.Attributes.HideFromJavaAttribute()]
        public sealed class __Fields
        {
            public static readonly dramevel.ip.bi.@base.service.objectfactory.CustomObjectFactory FACTORY = dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.manager.IPivotTableManager.FACTORY;

            private __Fields() { }
        }
    }
}


namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign
{
    /// <summary>
    /// A table design operation that is linked to parent and child operations, has a semantic
    /// address and may carry a name.
    /// </summary>
    [IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITdOperation" })]
    public interface ITableDesignOperation : ITdOperation
    {
        // Tag name constant; the __Fields copy repeats the literal and must stay equal to it.
        public const string XML_NAME_TAG = "OPERATION_NAME";
        // Raw java.util.List whose elements the SignatureAttribute declares as
        // ITableDesignOperation, the same for the children list below.
        [IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITableDesignOperation;>;")]
        java.util.List getParentOperations();
        [IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITableDesignOperation;>;")]
        java.util.List getChildrenOperations();
        ITableDesignSemanticAddress getAddress();
        // The name is optional: hasName, getName, setName and removeName cover checking, reading,
        // setting and clearing it.
        bool hasName();
        string getName();
        void setName(string s);
        void removeName();
        bool isVisible();

        [IKVM.Attributes.HideFromJavaAttribute()]
        public sealed class __Fields
        {
            public const string XML_NAME_TAG = "OPERATION_NAME";

            private __Fields() { }
        }
    }
}


namespace dramevel.ip.bi.bics.dataaccess.preparation.threading
{
    /// <summary>
    /// A session-bound service that submits Callable tasks and returns their futures or results.
    /// </summary>
    [IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.base.application.service.IService" })]
    public interface IThreadExecutorService : dramevel.ip.bi.@base.application.service.IService, dramevel.ip.bi.@base.service.session.ISessionBoundObject
    {
        // Re-exports SERVICE_TYPE from the interface with the same simple name in the
        // bics.service.threading namespace, so both refer to one ServiceType object.
        [IKVM.Attributes.SignatureAttribute("Lcom/sap/ip/bi/base/application/service/ServiceType<Lcom/sap/ip/bi/bics/dataaccess/preparation/threading/IThreadExecutorServiceDescription;Lcom/sap/ip/bi/bics/dataaccess/preparation/threading/IThreadExecutorService;>;")]
        public static readonly dramevel.ip.bi.@base.application.service.ServiceType SERVICE_TYPE = dramevel.ip.bi.bics.service.threading.IThreadExecutorService.SERVICE_TYPE;
        // Per the SignatureAttribute, this is generic in T: it takes a Callable of T and returns a
        // Future of T.
        [IKVM.Attributes.SignatureAttribute("<T:Ljava/lang/Object;>(Ljava/util/concurrent/Callable<TT;>;)Ljava/util/concurrent/Future<TT;>;")]
        java.util.concurrent.Future submitTask(java.util.concurrent.Callable c);
        // Takes a collection of Callable of T and a separate Callable of Boolean, returns a
        // Collection of T, and is declared through ThrowsAttribute to throw java.lang.Exception.
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.lang.Exception" })]
        [IKVM.Attributes.SignatureAttribute("<T:Ljava/lang/Object;S::Ljava/util/Collection<Ljava/util/concurrent/Callable<TT;>;>;>(TS;Ljava/util/concurrent/Callable<Ljava/lang/Boolean;>;)Ljava/util/Collection<TT;>;")]
        java.util.Collection submitTasks(java.util.Collection c1, java.util.concurrent.Callable c2);

        [IKVM.Attributes.HideFromJavaAttribute()]
        public sealed class __Fields
        {
            /// <summary>
            /// Reads this interface's SERVICE_TYPE, which itself points at the other namespace's
            /// field.
            /// </summary>
            public static readonly dramevel.ip.bi.@base.application.service.ServiceType SERVICE_TYPE = dramevel.ip.bi.bics.dataaccess.preparation.threading.IThreadExecutorService.SERVICE_TYPE;

            private __Fields() { }
        }
    }
}


namespace dramevel.ip.bi.@base.application
{
    /// <summary>
    /// Description for an IApplication service, per the SignatureAttribute. It merges application
    /// and session settings and locale interfaces and adds a logging setter.
    /// </summary>
    [IKVM.Attributes.SignatureAttribute("Ljava/lang/Object;Lcom/sap/ip/bi/base/application/service/IServiceDescription<Lcom/sap/ip/bi/base/application/IApplication;>;Lcom/sap/ip/bi/base/application/IApplicationSettingsBase;")]
    [IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.base.application.service.IServiceDescription", "dramevel.ip.bi.base.application.IApplicationSettingsBase" })]
    public interface IApplicationServiceDescription : dramevel.ip.bi.@base.application.service.IServiceDescription, dramevel.ip.bi.@base.service.session.ISessionBoundObject, IApplicationSettingsBase, IApplicationSettings, dramevel.ip.bi.@base.service.session.ISessionSettings, dramevel.ip.bi.@base.service.session.ISessionLocale, dramevel.ip.bi.@base.service.session.ISessionSettingsBase, dramevel.ip.bi.@base.service.session.ISessionLocaleBase
    {
        public const string DISABLE_TABLEINTERFACE = "DISABLE_TABLEINTERFACE";

        // The only method declared here; all other members come from the inherited settings
        // interfaces.
        void setLoggingService(dramevel.ip.bi.@base.service.logging.ILogging logging);

        [IKVM.Attributes.HideFromJavaAttribute()]
        public sealed class __Fields
        {
            /// <summary>
            /// Repeats the DISABLE_TABLEINTERFACE literal, so both copies must change together.
            /// </summary>
            public const string DISABLE_TABLEINTERFACE = "DISABLE_TABLEINTERFACE";

            private __Fields() { }
        }
    }
}


namespace dramevel.ip.bi.@base.command
{
    /// <summary>
    /// Result of a command: a CommandResultType token, content as a stream, reader, string or
    /// bytes, content type and disposition, a cache duration, an RRI result and an attached command
    /// sequence.
    /// </summary>
    public interface ICommandResult
    {
        /// <summary>
        /// Each token is a separate CommandResultType instance, built once from its own name during
        /// type initialization.
        /// </summary>
        public static readonly CommandResultType NOT_PROCESSED = new CommandResultType("NOT_PROCESSED");
        public static readonly CommandResultType PROCESSED = new CommandResultType("PROCESSED");
        public static readonly CommandResultType DIRECT_OUTPUT = new CommandResultType("DIRECT_OUTPUT");
        public static readonly CommandResultType RRI_RESULT = new CommandResultType("RRI_RESULT");
        public static readonly CommandResultType SKIP_COMMAND_SEQUENCE;
        public static readonly CommandResultType STACK_COMMAND_SEQUENCE;
        public static readonly CommandResultType COMMAND_SEQUENCE;
        CommandResultType getResult();
        /// <summary>
        /// Content can be read as an InputStream, a Reader, a string or a byte array through four
        /// separate accessors.
        /// </summary>
        java.io.InputStream getInputStream();
        java.io.Reader getReader();
        string getContent();
        byte[] getBinaryContent();
        string getContentType();
        string getContentDisposition();
        int getCacheDuration();
        dramevel.ip.bi.@base.application.rri.IResult getRRIResult();
        /// <summary>
        /// The command sequence has a setter and a getter here, so an attached sequence can be
        /// replaced after the result is created.
        /// </summary>
        void setCommandSequence(ICommandSequence ics);
        ICommandSequence getCommandSequence();

        [IKVM.Attributes.HideFromJavaAttribute()]
        public sealed class __Fields
        {
            /// <summary>
            /// Each entry reads the matching interface field, so both names yield the same
            /// CommandResultType object.
            /// </summary>
            public static readonly CommandResultType NOT_PROCESSED = dramevel.ip.bi.@base.command.ICommandResult.NOT_PROCESSED;
            public static readonly CommandResultType PROCESSED = dramevel.ip.bi.@base.command.ICommandResult.PROCESSED;
            public static readonly CommandResultType DIRECT_OUTPUT = dramevel.ip.bi.@base.command.ICommandResult.DIRECT_OUTPUT;
            public static readonly CommandResultType RRI_RESULT = dramevel.ip.bi.@base.command.ICommandResult.RRI_RESULT;
            public static readonly CommandResultType SKIP_COMMAND_SEQUENCE = dramevel.ip.bi.@base.command.ICommandResult.SKIP_COMMAND_SEQUENCE;
            public static readonly CommandResultType STACK_COMMAND_SEQUENCE = dramevel.ip.bi.@base.command.ICommandResult.STACK_COMMAND_SEQUENCE;
            public static readonly CommandResultType COMMAND_SEQUENCE = dramevel.ip.bi.@base.command.ICommandResult.COMMAND_SEQUENCE;

            private __Fields() { }
        }
    }
}
