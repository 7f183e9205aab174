/*
 * Declares interface contracts with no logic of their own: formula members of a query view,
 * planning sequences with a file-upload capability, selectors, RFC proxies and server functions,
 * logging, a DOM writer, a statistic service and a formula-parser visitor. Several interfaces
 * register themselves through static fields built by ServiceType.create, ObjectType.create or
 * CustomObjectFactory.create. These calls pair a string key with java.lang.Class values that
 * IKVM's getClassFromTypeHandle obtains from .NET type handles. Every interface has a nested
 * sealed __Fields class that repeats its constants and copies its static values in a static
 * constructor, so the two copies must be kept in step when either changes.
 */
using System;
using System.Collections.Generic;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula
{
    /// <summary>
    /// A formula that is itself a characteristic member and input-enabled. Its expression is
    /// reached through getRootElement and replaced with setRootElement, and createFormulaElement
    /// yields elements of a requested FormulaElementType.
    /// </summary>
    public interface IQvFormula : dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember, dramevel.ip.bi.@base.application.@base.IInputEnabled
    {
        dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation getMemberInputPresentation();
        IQvFormulaElement getRootElement();
        void setRootElement(IQvFormulaElement iqfe);
        void setAlternativeName(string s);
        void setText(string s);
        bool isValid();

        /// <summary>
        /// Marked [Obsolete], so each call site gets a compiler warning; the matching setter two
        /// members below carries the same mark.
        /// </summary>
        [Obsolete]
        bool isEvaluatedAfterCalculations();

        [Obsolete]
        void setEvaluationAfterCalculations(bool b);
        /// <summary>
        /// The FormulaElementType argument selects which kind of IQvFormulaElement is returned, so
        /// one factory method serves every element kind.
        /// </summary>
        IQvFormulaElement createFormulaElement(dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaElementType qffet);
        dramevel.ip.bi.@base.application.@base.IUnmodifiableList getUsedCharacteristicMembers();
        dramevel.ip.bi.@base.application.@base.ValueType getValueType();
        void setValueType(dramevel.ip.bi.@base.application.@base.ValueType vt);
        bool refresh();
        bool isListCalculationActiveOnMembersUsed();
        bool supportsParentMember();
        void setParentMember(dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember iiom);
        bool supportsPreviousMember();
        void setPreviousMember(dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember iiom);
        bool isBoundToHierarchy();
        void setHierarchy(string s);
        string getHierarchy();
        dramevel.ip.bi.@base.application.@base.IUnmodifiableList getSupportedMembers();
        /// <summary>
        /// The currency getter and setter both take a bool, and the same bool has to be passed to
        /// read back a value set under it.
        /// </summary>
        void setCurrencyUnit(string s, bool b);
        string getCurrencyUnit(bool b);
        void setPercentFormatting(bool b);
        bool isPercentFormatting();
        bool supportsCustomCurrencyUnitAndPercentFormatting();
        /// <summary>
        /// CHARACTERISTIC_MEMBER_IDENTIFIER is the one-character single quote. Its escaped form is
        /// two characters, a backslash then the quote, because the C# literal "\\'" yields a single
        /// backslash.
        /// </summary>
        public const string IDENTIFIER_ESCAPE_STRING = "_BKSLSH_SGL_QTE_";
        public const string CHARACTERISTIC_MEMBER_IDENTIFIER = "'";
        public const string CHARACTERISTIC_MEMBER_IDENTIFIER_ESCAPED = "\\'";

        /// <summary>
        /// Repeats the interface constants as class constants. C# copies const values into calling
        /// code at compile time, so editing only one copy leaves callers of the other on the old
        /// string.
        /// </summary>
        public sealed class __Fields
        {
            public const string IDENTIFIER_ESCAPE_STRING = "_BKSLSH_SGL_QTE_";
            public const string CHARACTERISTIC_MEMBER_IDENTIFIER = "'";
            public const string CHARACTERISTIC_MEMBER_IDENTIFIER_ESCAPED = "\\'";
            /// <summary>
            /// The private constructor stops instantiation from outside, so the class serves only
            /// as a holder of static members.
            /// </summary>
            private __Fields() { }
        }
    }
}
namespace dramevel.ip.bi.bics.dataaccess.consumer.dataarea
{
    /// <summary>
    /// A capability interface: supportsFileUpload reports a bool, and IPlanningSequence inherits
    /// it, so every planning sequence answers it.
    /// </summary>
    public interface IPlanningFileUpload
    {
        /// <summary>
        /// A plain string constant, duplicated in __Fields below; both copies must change together.
        /// </summary>
        public const string RFC_IS_FILE_UPLOAD_CAPABLE = "E_FILE_UPLOAD_SUPPORT";
        bool supportsFileUpload();

        public sealed class __Fields
        {
            public const string RFC_IS_FILE_UPLOAD_CAPABLE = "E_FILE_UPLOAD_SUPPORT";
            private __Fields() { }
        }
    }

    /// <summary>
    /// Combines a system service that takes variables with a data-area operation and the
    /// file-upload capability, so one object carries all three contracts.
    /// </summary>
    public interface IPlanningSequence : dramevel.ip.bi.@base.application.service.ISystemServiceWithVariables, IDataAreaOperation, IPlanningFileUpload
    {
        /// <summary>
        /// Built once when the interface's static fields initialise. It registers the key
        /// "BICS_PLANNING_SEQUENCE" with three classes: the service interface, its description
        /// interface and the description class.
        /// </summary>
        public static readonly dramevel.ip.bi.@base.application.service.ServiceType SERVICE_TYPE = dramevel.ip.bi.@base.application.service.ServiceType.create("BICS_PLANNING_SEQUENCE", ikvm.runtime.Util.getClassFromTypeHandle(typeof(IPlanningSequence).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(IPlanningSequenceServiceDescription).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(PlanningSequenceServiceDescription).TypeHandle));
        public static readonly dramevel.ip.bi.@base.application.variableprocessor.variants.VariantContextType VARIABLE_VARIANT_CONTEXT_TYPE = dramevel.ip.bi.@base.application.variableprocessor.variants.VariantContextType.PLANNING_SEQUENCE;
        bool supportsDeltaProcessing();
        string getName();
        string getText();
        bool executable();
        /// <summary>
        /// Returns a bool; executable is the separate query for whether a run is possible at all.
        /// </summary>
        bool execute();
        bool isReusable();

        public sealed class __Fields
        {
            public static readonly dramevel.ip.bi.@base.application.service.ServiceType SERVICE_TYPE;
            public static readonly dramevel.ip.bi.@base.application.variableprocessor.variants.VariantContextType VARIABLE_VARIANT_CONTEXT_TYPE;
            private __Fields() { }
            /// <summary>
            /// Reading the interface fields here runs the interface's static initialisation first.
            /// The copies therefore refer to the same ServiceType and VariantContextType instances
            /// rather than new ones.
            /// </summary>
            static __Fields() {
                SERVICE_TYPE = dramevel.ip.bi.bics.dataaccess.consumer.dataarea.IPlanningSequence.SERVICE_TYPE;
                VARIABLE_VARIANT_CONTEXT_TYPE = dramevel.ip.bi.bics.dataaccess.consumer.dataarea.IPlanningSequence.VARIABLE_VARIANT_CONTEXT_TYPE;
            }
        }
    }
}
namespace dramevel.ip.bi.bics.dataaccess.consumer.selector
{
    /// <summary>
    /// A selector combines many roles, including state serialisation to and from XML, system
    /// service, event source, variable requestor, command processor and structure container. It
    /// adds characteristic, structure, selection and dimension access on top of them.
    /// </summary>
    public interface ISelector : dramevel.ip.bi.@base.service.xml.IStateSerializer, dramevel.ip.bi.@base.application.service.ISystemService, dramevel.ip.bi.bics.dataaccess.consumer.km.metadata.IMetaObject, dramevel.ip.bi.@base.@event.IEventSource, dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, dramevel.ip.bi.@base.application.variableprocessor.IVariableRequestor, dramevel.ip.bi.@base.command.ICommandProcessor, dramevel.ip.bi.@base.application.rri.ISender, dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainer, dramevel.ip.bi.@base.application.service.ISupportInfoWriter, IStructureContainer
    {
        // Declared by both IObject and ICommandProcessorIdentifier; named here once so that calls
        // on a selector are not ambiguous.
        string getName();
        /// <summary>
        /// Binds selectors to the SELECTOR variant context, as IPlanningSequence does with
        /// PLANNING_SEQUENCE.
        /// </summary>
        public static readonly dramevel.ip.bi.@base.application.variableprocessor.variants.VariantContextType VARIABLE_VARIANT_CONTEXT_TYPE = dramevel.ip.bi.@base.application.variableprocessor.variants.VariantContextType.SELECTOR;
        /// <summary>
        /// Registers "BICS_SELECTOR" with the selector interface, its description interface and the
        /// description class, each as a java.lang.Class.
        /// </summary>
        public static readonly dramevel.ip.bi.@base.application.service.ServiceType SERVICE_TYPE_SELECTOR2 = dramevel.ip.bi.@base.application.service.ServiceType.create("BICS_SELECTOR", ikvm.runtime.Util.getClassFromTypeHandle(typeof(ISelector).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(ISelectorServiceDescription).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(SelectorServiceDescription).TypeHandle));
        /// <summary>
        /// Refers to the shared EventTypes.STATE_CHANGED instance, so it is the same object that
        /// other code reads from EventTypes.
        /// </summary>
        public static readonly dramevel.ip.bi.@base.@event.EventType STATE_CHANGED = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED;
        public const string SELECTOR_SERVICE_RELATION_NAME = "selector_service_relation_name";
        /// <summary>
        /// XML_MODE_DEFAULT is 0 and sets no bit, while each flag below is a distinct power of two
        /// from 512 up to 8192. They combine with |: omitting variable information and the service
        /// description gives 512 | 8192 = 8704. Their long type matches the long argument of the
        /// setStateByXml overloads.
        /// </summary>
        public const long XML_MODE_DEFAULT = 0L;
        public const long XML_MODE_OMIT_VARIABLE_INFORMATION = 512L;
        public const long XML_MODE_ADD_GIS_KEYS = 1024L;
        public const long XML_MODE_ADD_COMPOUNDMENT_INFOS = 2048L;
        public const long XML_MODE_ADD_TRANSIENT_HIERARCHIES = 4096L;
        public const long XML_MODE_OMIT_SERVICE_DESCRIPTION = 8192L;
        ICharacteristic getCharacteristic(string s);
        dramevel.ip.bi.@base.application.@base.IUnmodifiableList getCharacteristicsExt();
        dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdInfoProvider getInfoProvider();

        /// <summary>
        /// Obsolete, as is getSelectableCharacteristics; the Ext variants beside them return the
        /// same list type and carry no such mark.
        /// </summary>
        [Obsolete]
        dramevel.ip.bi.@base.application.@base.IUnmodifiableList getCharacteristics();
        /// <summary>
        /// Takes an int position, while getCharacteristic takes a string; getStructures returns a
        /// modifiable list.
        /// </summary>
        IStructure getStructure(int i);
        dramevel.ip.bi.@base.application.@base.IModifiableList getStructures();
        dramevel.ip.bi.@base.application.@base.IModifiableList getCharacteristicsWithoutStructures();

        [Obsolete]
        dramevel.ip.bi.@base.application.@base.IUnmodifiableList getSelectableCharacteristics();
        dramevel.ip.bi.@base.application.@base.IUnmodifiableList getSelectableCharacteristicsExt();
        /// <summary>
        /// createSelection makes a new selection, distinct from the space, state and effective
        /// selections that the getters below read from the selector.
        /// </summary>
        dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelection createSelection();
        dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelection getSelectionSpace();
        dramevel.ip.bi.@base.application.@base.IObjectSorting getSelectionSpaceSorting();
        dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelection getSelectionState();
        dramevel.ip.bi.@base.application.@base.IObjectSorting getSelectionStateSorting();
        dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelection getEffectiveSelection();
        java.util.Date getDueDate();
        dramevel.ip.bi.bics.dataaccess.consumer.selector.command.ICommandFactory getCommandFactory();
        void synchronizeServerState();
        void synchronizeServerStateForDrillDown();
        bool isInitialState();
        bool isStateInitialized();
        bool supportsDesignTimeInfo();
        IDesignTimeInfo getDesignTimeInfo();
        bool isValidated();
        bool validateState();
        dramevel.ip.bi.@base.application.@base.IUnmodifiableList getCustomerExitServices();
        /// <summary>
        /// A companion of synchronizeServerState and validateState with an added bool. The plain
        /// versions take no argument.
        /// </summary>
        void synchronizeServerStateAllowNotExistingValues(bool b);
        bool validateStateAllowNotExistingValues(bool b);
        /// <summary>
        /// Three overloads accept the same state as a DOM reader, a java.io.InputStream or a
        /// string. Each also takes a long such as a combination of the XML_MODE flags above.
        /// </summary>
        void setStateByXml(dramevel.ip.bi.@base.service.xml.IDomReader idr, long l);
        void setStateByXml(java.io.InputStream @is, long l);
        void setStateByXml(string s, long l);
        dramevel.ip.bi.@base.application.@base.IUnmodifiableList getMdDimensions();
        dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdDimension getMdDimension(string s);
        dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelection getPreSelectionSpace();

        /// <summary>
        /// Mixes const members with static readonly ones. A const cannot hold an object made by a
        /// method call, so the three object-valued fields are filled in the static constructor
        /// instead.
        /// </summary>
        public sealed class __Fields
        {
            public static readonly dramevel.ip.bi.@base.application.variableprocessor.variants.VariantContextType VARIABLE_VARIANT_CONTEXT_TYPE;
            public static readonly dramevel.ip.bi.@base.application.service.ServiceType SERVICE_TYPE_SELECTOR2;
            public static readonly dramevel.ip.bi.@base.@event.EventType STATE_CHANGED;
            public const string SELECTOR_SERVICE_RELATION_NAME = "selector_service_relation_name";
            public const long XML_MODE_DEFAULT = 0L;
            public const long XML_MODE_OMIT_VARIABLE_INFORMATION = 512L;
            public const long XML_MODE_ADD_GIS_KEYS = 1024L;
            public const long XML_MODE_ADD_COMPOUNDMENT_INFOS = 2048L;
            public const long XML_MODE_ADD_TRANSIENT_HIERARCHIES = 4096L;
            public const long XML_MODE_OMIT_SERVICE_DESCRIPTION = 8192L;
            private __Fields() { }
            static __Fields() {
                VARIABLE_VARIANT_CONTEXT_TYPE = dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector.VARIABLE_VARIANT_CONTEXT_TYPE;
                SERVICE_TYPE_SELECTOR2 = dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector.SERVICE_TYPE_SELECTOR2;
                STATE_CHANGED = dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector.STATE_CHANGED;
            }
        }
    }
}
namespace dramevel.ip.bi.@base.application.service.rfcproxy
{
    /// <summary>
    /// An RFC proxy is bound to a session, creates functions, structures and tables by name, keeps
    /// function listeners and holds a statistic manager.
    /// </summary>
    public interface IRfcProxy : dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess.IObjectTypeSupport, dramevel.ip.bi.@base.service.session.ISessionBoundObject
    {
        /// <summary>
        /// Created from the number 10000, the label "RFC call" and the RFC handle type when the
        /// interface's static fields initialise.
        /// </summary>
        public static readonly dramevel.ip.bi.@base.application.statistic.StatisticEventType STATISTIC_EVENT_RFC_CALL = dramevel.ip.bi.@base.application.statistic.StatisticEventType.create(10000, "RFC call", dramevel.ip.bi.@base.application.statistic.StatisticHandleType.RFC);
        /// <summary>
        /// Registers "RFC_PROXY" with the proxy interface class and the object description class;
        /// this factory form takes two classes, where ServiceType.create takes three.
        /// </summary>
        public static readonly dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess.ObjectType OBJECT_FACTORY_OBJECT_TYPE = dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess.ObjectType.create("RFC_PROXY", ikvm.runtime.Util.getClassFromTypeHandle(typeof(IRfcProxy).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(@base.impl.RfcProxyObjectDescription).TypeHandle));
        void setSessionAnchor(dramevel.ip.bi.@base.service.session.ISessionAnchor isa);
        /// <summary>
        /// addFunctionListener and removeFunctionListener are a pair, and getFunctionListener
        /// returns the listeners as a raw java.util.List.
        /// </summary>
        void addFunctionListener(IRfcFunctionListener irfl);
        /// <summary>
        /// Two explicit variants, with and without graceful failure, sit beside the obsolete
        /// createFunction. New callers choose the failure behaviour by name, and hasFunction offers
        /// a check by name.
        /// </summary>
        IRfcFunction createFunctionWithoutGracefulFailure(string s);
        void removeFunctionListener(IRfcFunctionListener irfl);
        IRfcFunction createFunctionWithGracefulFailure(string s);
        bool hasFunction(string s);
        java.util.List getFunctionListener();

        [Obsolete]
        IRfcFunction createFunction(string s);
        IRfcStructure createStructure(string s);
        IRfcTable createTable(string s);
        /// <summary>
        /// The setter and getter share the IStatisticManagerBase type, so a manager set here is the
        /// one read back by getStatisticManager.
        /// </summary>
        void setStatisticManager(dramevel.ip.bi.@base.application.statistic.IStatisticManagerBase ismb);
        dramevel.ip.bi.@base.application.statistic.IStatisticManagerBase getStatisticManager();

        public sealed class __Fields
        {
            public static readonly dramevel.ip.bi.@base.application.statistic.StatisticEventType STATISTIC_EVENT_RFC_CALL;
            public static readonly dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess.ObjectType OBJECT_FACTORY_OBJECT_TYPE;
            private __Fields() { }
            static __Fields() {
                STATISTIC_EVENT_RFC_CALL = dramevel.ip.bi.@base.application.service.rfcproxy.IRfcProxy.STATISTIC_EVENT_RFC_CALL;
                OBJECT_FACTORY_OBJECT_TYPE = dramevel.ip.bi.@base.application.service.rfcproxy.IRfcProxy.OBJECT_FACTORY_OBJECT_TYPE;
            }
        }
    }
}
namespace dramevel.ip.bi.@base.service.logging
{
    /// <summary>
    /// A core service that maps category names and classes to logging handles and exposes a locale
    /// and a debug level.
    /// </summary>
    public interface ILogging : ICoreService
    {
        /// <summary>
        /// A single line-feed character on every platform, not the platform's line separator.
        /// </summary>
        public const string NEW_LINE = "\n";
        ICategory getCategory(CategoryName cn);
        ILocation getLocation(java.lang.Class c);
        java.util.Locale getLocale();
        void setDebugLevel(int i);

        public sealed class __Fields
        {
            public const string NEW_LINE = "\n";
            private __Fields() { }
        }
    }
}
namespace dramevel.ip.bi.@base.service.xml
{
    /// <summary>
    /// Builds an XML document through calls: addNode and addNodeAttribute, addElement, setNodeValue
    /// and nodeCompleted, with getNodeLevel reporting the current level. Writing happens with
    /// writeXml, and getReader returns a reader of the result.
    /// </summary>
    public interface IDomWriter : dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess.IObjectTypeSupport
    {
        public static readonly dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess.ObjectType OBJECT_FACTORY_OBJECT_TYPE = dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess.ObjectType.create("DOM_WRITER", ikvm.runtime.Util.getClassFromTypeHandle(typeof(IDomWriter).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(impl.DomWriterObjectDescription).TypeHandle));
        /// <summary>
        /// Overloads take string, bool, long or double values. Date-time, calendar-day and
        /// time-span values use separately named methods because a java.util.Date or a long alone
        /// would clash with the other overloads. For example, addNodeAttribute(string, long) and
        /// addNodeAttributeTimeSpan(string, long) have identical signatures, so they must differ by
        /// name.
        /// </summary>
        void addNode(string s);
        void nodeCompleted();
        void addNodeAttribute(string s1, string s2);
        void addElement(string s1, string s2);
        void addElement(string s, bool b);
        void addNodeAttribute(string s, bool b);
        void addNode(string s1, string s2);
        int getNodeLevel();
        void addNodeAttribute(string s, long l);
        void addNodeAttribute(string s, double d);
        void addNodeAttributeDateTime(string s, java.util.Date d);
        void addNodeAttributeCalendarDay(string s, java.util.Date d);
        void addNodeAttributeTimeSpan(string s, long l);
        void setNodeValue(string s);
        void setNodeValue(long l);
        void setNodeValue(double d);
        void setNodeValueDateTime(java.util.Date d);
        void setNodeValueCalendarDay(java.util.Date d);
        void setNodeValueTimeSpan(long l);
        void addElement(string s, long l);
        void addElement(string s, double d);
        void addElementDateTime(string s, java.util.Date d);
        void addElementCalendarDay(string s, java.util.Date d);
        void addElementTimeSpan(string s, long l);
        /// <summary>
        /// Two bool flags accompany a parameter or a parameter list; the same shape is used for
        /// both.
        /// </summary>
        void addParameter(dramevel.ip.bi.@base.parameter.IParameter ip, bool b1, bool b2);
        void addParameterList(dramevel.ip.bi.@base.parameter.IParameterList ipl, bool b1, bool b2);
        /// <summary>
        /// The second overload adds a bool to the same stream and long, and the long is not typed
        /// as any enum.
        /// </summary>
        void writeXml(java.io.OutputStream os, long l);
        void writeXml(java.io.OutputStream os, long l, bool b);
        IDomReader getReader();
        /// <summary>
        /// Differs from getReader by also resetting the writer, so it suits a final handoff of the
        /// document.
        /// </summary>
        IDomReader getReaderAndReset();

        public sealed class __Fields
        {
            public static readonly dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess.ObjectType OBJECT_FACTORY_OBJECT_TYPE;
            private __Fields() { }
            static __Fields() {
                OBJECT_FACTORY_OBJECT_TYPE = dramevel.ip.bi.@base.service.xml.IDomWriter.OBJECT_FACTORY_OBJECT_TYPE;
            }
        }
    }
}
namespace dramevel.ip.bi.@base.application.statistic
{
    /// <summary>
    /// A statistic service registered as "SERVER_STATISTIC" that writes events, loads new data and
    /// exposes steps and work-process properties.
    /// </summary>
    public interface IStatisticService : dramevel.ip.bi.@base.application.service.ISystemService
    {
        public static readonly dramevel.ip.bi.@base.application.service.ServiceType SERVICE_TYPE = dramevel.ip.bi.@base.application.service.ServiceType.create("SERVER_STATISTIC", ikvm.runtime.Util.getClassFromTypeHandle(typeof(IStatisticService).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(IStatisticServiceDescription).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(impl.StatisticServiceDescription).TypeHandle));

        /// <summary>
        /// Has no initializer, so it and its copy in __Fields are null; SERVICE_TYPE holds the
        /// registered type.
        /// </summary>
        [Obsolete]
        public static readonly dramevel.ip.bi.@base.application.service.ServiceType STATISTIC_SERVICE_TYPE;
        /// <summary>
        /// One overload writes a given event array with an extra object. The other takes a bool and
        /// returns step ids.
        /// </summary>
        void writeEvents(IStatisticEvent[] isearr, object o);
        IBIStepIds writeEvents(bool b);
        void loadNewData();
        java.util.List getBIStatisticSteps();
        java.util.Properties getAbapWorkprocessProperties();
        void writeCloseStatistics();

        public sealed class __Fields
        {
            public static readonly dramevel.ip.bi.@base.application.service.ServiceType SERVICE_TYPE;
            public static readonly dramevel.ip.bi.@base.application.service.ServiceType STATISTIC_SERVICE_TYPE;
            private __Fields() { }
            static __Fields() {
                SERVICE_TYPE = dramevel.ip.bi.@base.application.statistic.IStatisticService.SERVICE_TYPE;
                STATISTIC_SERVICE_TYPE = dramevel.ip.bi.@base.application.statistic.IStatisticService.STATISTIC_SERVICE_TYPE;
            }
        }
    }
}
namespace dramevel.ip.bi.@base.application.service.rfcproxy
{
    /// <summary>
    /// Adds no methods of its own: it joins an RFC function with the server-call proxy, information
    /// and state-serializer contracts and object-type support, and registers "RFC_SERVER_FUNCTION".
    /// </summary>
    public interface IRfcServerFunction : dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction, dramevel.ip.bi.@base.application.service.validator.IServerCallProxy, dramevel.ip.bi.@base.application.service.validator.IServerCallInformationProvider, dramevel.ip.bi.@base.application.service.validator.IServerCallStateSerializer, dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess.IObjectTypeSupport
    {
        public static readonly dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess.ObjectType OBJECT_FACTORY_OBJECT_TYPE = dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess.ObjectType.create("RFC_SERVER_FUNCTION", ikvm.runtime.Util.getClassFromTypeHandle(typeof(IRfcServerFunction).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(@base.impl.RfcServerFunctionObjectDescription).TypeHandle));

        public sealed class __Fields
        {
            public static readonly dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess.ObjectType OBJECT_FACTORY_OBJECT_TYPE;
            private __Fields() { }
            static __Fields() {
                OBJECT_FACTORY_OBJECT_TYPE = dramevel.ip.bi.@base.application.service.rfcproxy.IRfcServerFunction.OBJECT_FACTORY_OBJECT_TYPE;
            }
        }
    }
}
namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser
{
    /// <summary>
    /// Walks a parsed formula tree with one visit overload per node type, each taking and returning
    /// an object so a value can be threaded through the walk. C# picks the overload from the static
    /// type, so a node held as IFormulaParserNode reaches the general overload.
    /// </summary>
    public interface ICalculatorVisitor
    {
        /// <summary>
        /// Built from the two strings "BICS" and "FORMULA_PARSER_CALCULATOR_VISITOR"; unlike the
        /// other interfaces it uses a CustomObjectFactory rather than a ServiceType or ObjectType.
        /// </summary>
        public static readonly dramevel.ip.bi.@base.service.objectfactory.CustomObjectFactory FACTORY = dramevel.ip.bi.@base.service.objectfactory.CustomObjectFactory.create("BICS", "FORMULA_PARSER_CALCULATOR_VISITOR");
        void setFormula(IQvFormula iqf);
        bool isFormulaCorrect();
        object visit(IFormulaParserNode ifpn, object o);
        object visit(IFormulaParserNodeFormula ifpnf, object o);
        object visit(IFormulaParserNodeOperator ifpno, object o);
        object visit(IFormulaParserNodeMember ifpnm, object o);
        object visit(IFormulaParserNodeConstant ifpnc, object o);
        IQvFormula getFormula();
        /// <summary>
        /// setup takes a query-view characteristic, setFormula and getFormula hold the formula,
        /// isFormulaCorrect reports a bool, and reset is the separate call for clearing state.
        /// </summary>
        void setup(IQvCharacteristic iqc);
        void reset();

        public sealed class __Fields
        {
            public static readonly dramevel.ip.bi.@base.service.objectfactory.CustomObjectFactory FACTORY;
            private __Fields() { }
            static __Fields() {
                FACTORY = dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser.ICalculatorVisitor.FACTORY;
            }
        }
    }
}
