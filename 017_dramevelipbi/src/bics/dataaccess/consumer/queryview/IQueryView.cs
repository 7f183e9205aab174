/*
 * Declares the query view contract: one service object that exposes axes, characteristics,
 * structures and data cells, along with conditions, exceptions, drill operations and drill paths.
 * It also carries switches for data entry, sign and zero presentation, currency translation and
 * cloning, on top of the service, state-serialization, event and command interfaces it inherits.
 * Constants shared by every implementation live on the interface itself: a service type, a variant
 * context type, RSAdminParameter keys, single-bit XML mode flags and two -1 defaults. The nested
 * ResultSetType class is a Java-style enum whose four instances are built in its static
 * constructor. __Fields mirrors every interface constant, so reading it first runs the interface's
 * own field initializers.
 */
#pragma warning disable 109

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview
{
	/// <summary>
	/// The attribute names three of the inherited interfaces, while the C# base list names all of
	/// them. These are two separate declarations, so removing one of those three interfaces from
	/// the base list leaves it still named in the attribute.
	/// </summary>
	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector", "dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsResultSetManagerSimple", "dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicContainer" })]
	public interface IQueryView : global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector, global::dramevel.ip.bi.@base.service.xml.IStateSerializer, global::dramevel.ip.bi.@base.service.xml.IStateDomReader, global::dramevel.ip.bi.@base.service.xml.IStateDomWriter, global::dramevel.ip.bi.@base.application.service.ISystemService, global::dramevel.ip.bi.@base.application.service.IServiceBase, global::dramevel.ip.bi.@base.application.service.IService, global::dramevel.ip.bi.@base.service.session.ISessionBoundObject, global::dramevel.ip.bi.bics.dataaccess.consumer.km.metadata.IMetaObject, global::dramevel.ip.bi.@base.application.@base.IObject, global::dramevel.ip.bi.bics.dataaccess.@base.ILifeCycleInformation, global::dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, global::dramevel.ip.bi.@base.@event.IEventSource, global::dramevel.ip.bi.@base.application.variableprocessor.IVariableRequestor, global::dramevel.ip.bi.@base.command.ICommandProcessor, global::dramevel.ip.bi.@base.command.ICommandProcessorIdentifier, global::dramevel.ip.bi.@base.application.rri.ISender, global::dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainer, global::dramevel.ip.bi.@base.application.service.ISupportInfoWriter, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IStructureContainer, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsResultSetManagerSimple, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicContainer
	{
		/// <summary>
		/// The Signature attribute ties this ServiceType to the description interface and to
		/// IQueryView as generic arguments. C# sees only the raw ServiceType, so generic-aware
		/// callers rely on this string rather than on the field type.
		/// </summary>
		[global::IKVM.Attributes.Signature("Lcom/sap/ip/bi/base/application/service/ServiceType<Lcom/sap/ip/bi/bics/data" +
			"access/consumer/queryview/IQvServiceDescription;Lcom/sap/ip/bi/bics/dataaccess/" +
			"consumer/queryview/IQueryView;>;")]
		public static readonly global::dramevel.ip.bi.@base.application.service.ServiceType SERVICE_TYPE_QUERY_VIEW = global::dramevel.ip.bi.@base.application.service.ServiceType.create("BICS_QUERY_VIEW", global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(IQueryView).TypeHandle), global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(IQvServiceDescription).TypeHandle), "BICS_QUERY_VIEW", "SERVICE_TYPE_QUERY_VIEW");
		
		/// <summary>
		/// Binds query views to the QUERY_VIEW variant context. The value is read from
		/// VariantContextType at initialisation, so that type is initialised first.
		/// </summary>
		public static readonly global::dramevel.ip.bi.@base.application.variableprocessor.variants.VariantContextType VARIABLE_VARIANT_CONTEXT_TYPE = global::dramevel.ip.bi.@base.application.variableprocessor.variants.VariantContextType.QUERY_VIEW;
		
		/// <summary>
		/// Each RSAdminParameter below is built from a string identical to its field's name.
		/// Renaming a field without changing its string therefore leaves the two out of step.
		/// </summary>
		public static readonly global::dramevel.ip.bi.@base.rsadmin.RSAdminParameter PROPERTY_RESULT_SET_SIZE_LIMIT_DEFAULT = new global::dramevel.ip.bi.@base.rsadmin.RSAdminParameter("PROPERTY_RESULT_SET_SIZE_LIMIT_DEFAULT");
		
		public static readonly global::dramevel.ip.bi.@base.rsadmin.RSAdminParameter PROPERTY_BICS_LIST_CALC_GROUP_LEVEL_OLD = new global::dramevel.ip.bi.@base.rsadmin.RSAdminParameter("PROPERTY_BICS_LIST_CALC_GROUP_LEVEL_OLD");
		
		public static readonly global::dramevel.ip.bi.@base.rsadmin.RSAdminParameter PROPERTY_RESULT_SET_SIZE_LIMIT_MAX = new global::dramevel.ip.bi.@base.rsadmin.RSAdminParameter("PROPERTY_RESULT_SET_SIZE_LIMIT_MAX");
		
		/// <summary>
		/// This limit has a matching int default of -1, declared further down as
		/// PROPERTY_MEMBER_SIZE_LIMIT_MAX_DEFAULT.
		/// </summary>
		public static readonly global::dramevel.ip.bi.@base.rsadmin.RSAdminParameter PROPERTY_MEMBER_SIZE_LIMIT_MAX = new global::dramevel.ip.bi.@base.rsadmin.RSAdminParameter("PROPERTY_MEMBER_SIZE_LIMIT_MAX");
		
		/// <summary>
		/// This limit is also paired with a -1 default,
		/// PROPERTY_MEMBER_SELECTION_LIMIT_MAX_DEFAULT, further down.
		/// </summary>
		public static readonly global::dramevel.ip.bi.@base.rsadmin.RSAdminParameter PROPERTY_MEMBER_SELECTION_LIMIT_MAX = new global::dramevel.ip.bi.@base.rsadmin.RSAdminParameter("PROPERTY_MEMBER_SELECTION_LIMIT_MAX");
		
		public static readonly global::dramevel.ip.bi.@base.rsadmin.RSAdminParameter PROPERTY_RESULT_OPTIMIZATION = new global::dramevel.ip.bi.@base.rsadmin.RSAdminParameter("PROPERTY_RESULT_OPTIMIZATION");
		
		public static readonly global::dramevel.ip.bi.@base.rsadmin.RSAdminParameter PROPERTY_INPUT_STRING_WITH_LEAF = new global::dramevel.ip.bi.@base.rsadmin.RSAdminParameter("PROPERTY_INPUT_STRING_WITH_LEAF");
		
		public static readonly global::dramevel.ip.bi.@base.rsadmin.RSAdminParameter PROPERTY_INPUT_STRING_PRIORITY = new global::dramevel.ip.bi.@base.rsadmin.RSAdminParameter("PROPERTY_INPUT_STRING_PRIORITY");
		
		
		
		
		/// <summary>
		/// This is the read side of setDataEntryEnabled. That setter returns a bool, unlike most
		/// setters on this interface.
		/// </summary>
		bool isDataEntryEnabled();
		
		/// <summary>
		/// The Signature declares a type parameter bounded by IModuleManagerBase and returned as
		/// that parameter. C# sees only the base type, so callers cast the result to the manager
		/// type they need.
		/// </summary>
		[global::IKVM.Attributes.Signature("<T::Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/IModuleManager" +
			"Base;>()TT;")]
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.IModuleManagerBase getModuleManager();
		
		
		/// <summary>
		/// This is paired with setAllowActiveConditionsDataEntry below.
		/// </summary>
		bool isAllowActiveConditionsDataEntry();
		
		
		/// <summary>
		/// The columns, rows, free and format axes each have their own getter. getAxis reaches an
		/// axis by the Axis constant instead.
		/// </summary>
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAxis getColumnsAxis();
		
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAxis getRowsAxis();
		
		/// <summary>
		/// This is the non-obsolete counterpart of getQvCharacteristic and takes the same single
		/// string argument.
		/// </summary>
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic getCharacteristic(string s);
		
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsResultSetManager getResultSetManager();
		
		/// <summary>
		/// This returns an ISelection, the same selection type used by the inherited ISelector
		/// interface.
		/// </summary>
		global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelection getVisualSelectionStateForResultSet();
		
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvDrillOperation createDrillOperation();
		
		
		/// <summary>
		/// Three overloads take zero, one or two IQvStructureMember arguments. Each returns a
		/// single IQvDataCell, while getDataCells returns the whole list.
		/// </summary>
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDataCell getDataCell();
		// Declared by both IObject and ICommandProcessorIdentifier; named here once so that calls
		// on a query view are not ambiguous.
		string getName();
		
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDataCell getDataCell(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMember iqsm);
		
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDataCell getDataCell(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMember iqsm1, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMember iqsm2);
		
		/// <summary>
		/// The Signature marks the element type as a wildcard bound ('+'). Generic-aware callers
		/// may therefore read cells but not add any through this type. The list is also declared
		/// unmodifiable.
		/// </summary>
		[global::IKVM.Attributes.Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/bics/d" +
			"ataaccess/consumer/queryview/IQvDataCell;>;")]
		global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList getDataCells();
		
		
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAxis getFreeAxis();
		
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAxis getAxis(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Axis a);
		
		/// <summary>
		/// Obsolete. Its Signature gives an exact IQvAxis element type. getAxesExt returns the same
		/// kind of list with a wildcard-bounded element type.
		/// </summary>
		[global::System.Obsolete]
		[global::IKVM.Attributes.Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/d" +
			"ataaccess/consumer/queryview/IQvAxis;>;")]
		global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList getAxes();
		
		/// <summary>
		/// This is the replacement for getAxes. The only difference visible here is the '+'
		/// wildcard bound in the element type.
		/// </summary>
		[global::IKVM.Attributes.Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/bics/d" +
			"ataaccess/consumer/queryview/IQvAxis;>;")]
		global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList getAxesExt();
		
		
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAxis getFormatAxis();

		/// <summary>
		/// Obsolete in favour of getCharacteristicsExt, which differs in the same way as getAxes
		/// and getAxesExt.
		/// </summary>
		[global::System.Obsolete]
		[global::IKVM.Attributes.Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/d" +
			"ataaccess/consumer/queryview/IQvCharacteristic;>;")]
		global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList getQvCharacteristics();
		
		[global::IKVM.Attributes.Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/bics/d" +
			"ataaccess/consumer/queryview/IQvCharacteristic;>;")]
		global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList getCharacteristicsExt();
		
		/// <summary>
		/// Obsolete in favour of getCharacteristicsForDrillDown below. The attribute order differs
		/// from the other obsolete members but has no effect.
		/// </summary>
		[global::IKVM.Attributes.Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/d" +
			"ataaccess/consumer/queryview/IQvCharacteristic;>;")]
		[global::System.Obsolete]
		global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList getQvCharacteristicsForDrillDown();
		
		[global::IKVM.Attributes.Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/bics/d" +
			"ataaccess/consumer/queryview/IQvCharacteristic;>;")]
		global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList getCharacteristicsForDrillDown();
		
		[global::IKVM.Attributes.Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/bics/d" +
			"ataaccess/consumer/queryview/IQvCharacteristic;>;")]
		global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList getSelectableCharacteristicsExt();
		
		/// <summary>
		/// Unlike the Ext getters, the Signature here gives an exact element type with no wildcard.
		/// </summary>
		[global::IKVM.Attributes.Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/d" +
			"ataaccess/consumer/queryview/IQvCharacteristic;>;")]
		global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList getCloneQvCharacteristics();
		
		/// <summary>
		/// This returns an IObjectSorting rather than a list. The name ties it to the drill-down
		/// characteristic list.
		/// </summary>
		global::dramevel.ip.bi.@base.application.@base.IObjectSorting getQvCharacteristicsForDrillDownSorting();
		
		/// <summary>
		/// Obsolete duplicate of getCharacteristic(string).
		/// </summary>
		[global::System.Obsolete]
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic getQvCharacteristic(string s);
		
		
		
		/// <summary>
		/// Obsolete duplicate of getStructure(int), with the same int argument.
		/// </summary>
		[global::System.Obsolete]
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructure getQvStructure(int i);
		
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructure getStructure(int i);
		
		/// <summary>
		/// The supports methods report whether a feature is available. Callers can test one before
		/// using the matching getters, for example supportsConditions before getConditions.
		/// </summary>
		bool supportsDataCells();
		
		
		bool supportsSimpleConditions();
		
		bool supportsConditions();
		
		bool supportsExceptions();
		
		/// <summary>
		/// Unlike the axis and cell lists, conditions come back in an IModifiableList. addCondition
		/// and createCondition below work on the same kind of object.
		/// </summary>
		[global::IKVM.Attributes.Signature("()Lcom/sap/ip/bi/base/application/base/IModifiableList<+Lcom/sap/ip/bi/bics/d" +
			"ataaccess/consumer/queryview/condition/IQvCondition;>;")]
		global::dramevel.ip.bi.@base.application.@base.IModifiableList getConditions();
		
		
		/// <summary>
		/// This takes an IQvCondition, the same type that createCondition returns.
		/// </summary>
		void addCondition(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.condition.IQvCondition iqc);
		
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.condition.IQvCondition createCondition();
		
		/// <summary>
		/// Exceptions follow the same pattern as conditions: a modifiable list, an add method and a
		/// create method.
		/// </summary>
		[global::IKVM.Attributes.Signature("()Lcom/sap/ip/bi/base/application/base/IModifiableList<+Lcom/sap/ip/bi/bics/d" +
			"ataaccess/consumer/queryview/exception/IQvException;>;")]
		global::dramevel.ip.bi.@base.application.@base.IModifiableList getExceptions();
		
		
		void addException(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvException iqe);
		
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvException createException();
		
		/// <summary>
		/// Its element type is exact, with no '+', and its elements are of the type that
		/// createDrillOperation returns.
		/// </summary>
		[global::IKVM.Attributes.Signature("()Lcom/sap/ip/bi/base/application/base/IModifiableList<Lcom/sap/ip/bi/bics/d" +
			"ataaccess/consumer/queryview/hierarchy/IQvDrillOperation;>;")]
		global::dramevel.ip.bi.@base.application.@base.IModifiableList getDrillOperations();
		
		global::dramevel.ip.bi.@base.application.@base.SignPresentation getSignPresentation();
		
		void setSignPresentation(global::dramevel.ip.bi.@base.application.@base.SignPresentation sp);
		
		/// <summary>
		/// Zero presentation has two setters: one takes the ZeroPresentation enum, the other takes
		/// a string. The string is exposed again through getZeroPresentationCustomString.
		/// </summary>
		global::dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.ZeroPresentation getZeroPresentation();

		void setZeroPresentation(global::dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.ZeroPresentation dczp);
		
		void setZeroPresentation(string s);
		
		string getZeroPresentationCustomString();
		
		bool supportsDataEntry();
		
		
		
		bool isDisaggregateWithoutData();
		
		bool isNewLinesOnAnyLevel();
		
		
		/// <summary>
		/// This returns a bool, unlike setAllowActiveConditionsDataEntry and the presentation
		/// setters, which return void.
		/// </summary>
		bool setDataEntryEnabled(bool b);
		
		void setAllowActiveConditionsDataEntry(bool b);
		
		bool supportsDeleteData();
		
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.command.IQvCommandFactory getCommandFactory();
		
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDesignTimeInfo getDesignTimeInfo();
		
		bool supportsCurrencyTranslation();
		
		bool hasCurrencyTranslationSettings();
		
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.currencytranslation.IQvCurrencyTranslationSetting getCurrencyTranslationSetting();
		
		void swapAxes();
		
		/// <summary>
		/// This takes two IQvCharacteristic arguments, while swapAxes above takes none.
		/// </summary>
		void swapCharacteristics(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic iqc1, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic iqc2);
		
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.manager.IPivotTableManager createPivotTableManager();
		
		bool isDataValidationActive();
		
		global::dramevel.ip.bi.@base.application.service.IValidationDataWriter getValidationDataWriter();
		
		/// <summary>
		/// Both overloads take two bools and return a new IQueryView. The second overload also
		/// passes an IVariableContainer.
		/// </summary>
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView createClone(bool b1, bool b2);
		
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView createClone(bool b1, bool b2, global::dramevel.ip.bi.@base.application.variableprocessor.IVariableContainer ivc);
		
		bool supportsBackendValueLocking();
		
		bool isBackendValueLockingActive();
		
		bool supportsAdHocHierarchies();
		
		bool supportsNewLineCheckService();
		
		/// <summary>
		/// Its Signature gives a java.util.List of IQvDrillPath. This is the only list on the
		/// interface declared as a java.util.List rather than one of the library's own list types.
		/// </summary>
		[global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/drillpath/I" +
			"QvDrillPath;>;")]
		global::java.util.List getDrillPaths();
		
		void resetDrillPaths();
		
		/// <summary>
		/// createDrillPath builds a path from two strings. addDrillPath and removeDrillPath return
		/// a bool, and resetDrillPaths takes no arguments.
		/// </summary>
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.drillpath.IQvDrillPath createDrillPath(string s1, string s2);
		
		bool addDrillPath(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.drillpath.IQvDrillPath iqdp);
		
		bool removeDrillPath(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.drillpath.IQvDrillPath iqdp);
		
		/// <summary>
		/// Capabilities come back as one IQvCapabilities object, next to the separate supports
		/// methods.
		/// </summary>
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.capabilities.IQvCapabilities getCapabilities();
		
		bool supportsDocuments();
		
		bool supportsFormulaMode();

		/// <summary>
		/// The class is a Java enum subclass of java.lang.Enum. Its instances are reference
		/// singletons held in static fields, so two ResultSetType values can be compared by
		/// reference.
		/// </summary>
		[global::IKVM.Attributes.Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQueryView$R" +
			"esultSetType;>;")]
		[global::IKVM.Attributes.InnerClass(null, global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		[global::IKVM.Attributes.SourceFile("IQueryView.java")]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Enum)]
		sealed public class ResultSetType : global::java.lang.Enum
		{
			/// <summary>
			/// The nested C# enum uses default numbering, so its members run from 0 to 3 in order.
			/// These match the ordinals passed to the constructor in the static constructor, for
			/// example OBJECTS = 1.
			/// </summary>
			[global::System.Serializable]
			[global::IKVM.Attributes.HideFromJava]
			public enum __Enum
			{
				
				DEFAULT,
				
				OBJECTS,
				
				EXPORT,
				
				CURSOR,
			}
			
			
			/// <summary>
			/// The four instance fields are assigned only in the static constructor. Their
			/// declaration order here has no effect on their values.
			/// </summary>
			internal static global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.ResultSetType cursorValue;
			
			
			internal static global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.ResultSetType defaultValue;
			
			
			internal static global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.ResultSetType objectsValue;
			
			
			internal static global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.ResultSetType exportValue;
			
			
			/// <summary>
			/// This is the shared backing array behind values(). It is never handed out directly.
			/// </summary>
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
			private static global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.ResultSetType[] allValues;
			
			/// <summary>
			/// The body is empty, but calling any static method of a class that has an explicit
			/// static constructor runs that constructor first. A call here therefore guarantees the
			/// four instances exist before their fields are read directly.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::System.Runtime.CompilerServices.SpecialName]
			public static void EnsureInitialized()
			{
				
			}
			
			/// <summary>
			/// Each of the four properties returns its backing field as it is. The static
			/// constructor reads these properties to fill allValues.
			/// </summary>
			public static global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.ResultSetType DEFAULT
			{
				[global::IKVM.Attributes.HideFromJava]
				[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
get
				{
					return defaultValue;
				}
				
				
			}
			
			public static global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.ResultSetType OBJECTS
			{
				[global::IKVM.Attributes.HideFromJava]
				[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
get
				{
					return objectsValue;
				}
				
				
			}
			
			public static global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.ResultSetType EXPORT
			{
				[global::IKVM.Attributes.HideFromJava]
				[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
get
				{
					return exportValue;
				}
				
				
			}
			
			public static global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.ResultSetType CURSOR
			{
				[global::IKVM.Attributes.HideFromJava]
				[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
get
				{
					return cursorValue;
				}
				
				
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTable(141)]
			private ResultSetType(string a, int b)
				: base(a, b)
			{
				global::System.GC.KeepAlive(this);
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTable(1)]
			public static global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.ResultSetType[] values()
			{
				global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.ResultSetType[] d = allValues;
				global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.ResultSetType[] a = d;
				int e = 0;
				int b;
				global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.ResultSetType[] c = new global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.ResultSetType[b = a.Length];
				global::java.lang.System2.arraycopy(d, e, c, 0, b);
				return c;
			}
			
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTable(1)]
			public static global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.ResultSetType valueOf(string s)
			{
				return (global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.ResultSetType)(object)global::java.lang.Enum.valueOf(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.ResultSetType).TypeHandle), s);
			}
			
			[global::IKVM.Attributes.LineNumberTable(new byte[] { 92, 235, 69, 133, 203, 133, 235, 69, 133, 235, 69, 229, 38 })]
			static ResultSetType()
			{
				defaultValue = new global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.ResultSetType("DEFAULT", 0);
				objectsValue = new global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.ResultSetType("OBJECTS", 1);
				exportValue = new global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.ResultSetType("EXPORT", 2);
				cursorValue = new global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.ResultSetType("CURSOR", 3);
				// This line must come after the four assignments above. The properties it reads
				// return the fields, and reading them any earlier would put nulls into allValues
				// and into every values() copy.
				allValues = new global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.ResultSetType[] { DEFAULT, OBJECTS, EXPORT, CURSOR };
			}
		}
		
		
		/// <summary>
		/// Each XML flag is one distinct bit: 2^16, 2^17 and 2^18. Because the bits never overlap,
		/// they combine by OR. For example, XML_MODE_SWAP_AXES | XML_SKIP_DATA_CELLS = 65536 +
		/// 262144 = 327680, and that value still tests true for each bit on its own.
		/// </summary>
		const long XML_MODE_SWAP_AXES = 65536L;
		
		const long XML_ADD_RESULT_SET = 131072L;
		
		const long XML_SKIP_DATA_CELLS = 262144L;
		
		/// <summary>
		/// The default is -1. It lies below zero, so it can be told apart from any non-negative
		/// value set through PROPERTY_MEMBER_SIZE_LIMIT_MAX.
		/// </summary>
		const int PROPERTY_MEMBER_SIZE_LIMIT_MAX_DEFAULT = -1;
		
		/// <summary>
		/// This default is also -1, and it sits next to PROPERTY_MEMBER_SELECTION_LIMIT_MAX in the
		/// same way.
		/// </summary>
		const int PROPERTY_MEMBER_SELECTION_LIMIT_MAX_DEFAULT = -1;
		[global::IKVM.Attributes.HideFromJava]
		public sealed class __Fields
		{
			private __Fields()
			{
				
			}
			
			/// <summary>
			/// The readonly statics get their values only in the static constructor below. A
			/// constant added to IQueryView needs a field here and an assignment there to appear in
			/// __Fields.
			/// </summary>
			public static readonly global::dramevel.ip.bi.@base.application.service.ServiceType SERVICE_TYPE_QUERY_VIEW;
			public static readonly global::dramevel.ip.bi.@base.application.variableprocessor.variants.VariantContextType VARIABLE_VARIANT_CONTEXT_TYPE;
			public const long XML_MODE_SWAP_AXES = 65536L;
			public const long XML_ADD_RESULT_SET = 131072L;
			public const long XML_SKIP_DATA_CELLS = 262144L;
			public static readonly global::dramevel.ip.bi.@base.rsadmin.RSAdminParameter PROPERTY_RESULT_SET_SIZE_LIMIT_DEFAULT;
			public static readonly global::dramevel.ip.bi.@base.rsadmin.RSAdminParameter PROPERTY_BICS_LIST_CALC_GROUP_LEVEL_OLD;
			public static readonly global::dramevel.ip.bi.@base.rsadmin.RSAdminParameter PROPERTY_RESULT_SET_SIZE_LIMIT_MAX;
			public static readonly global::dramevel.ip.bi.@base.rsadmin.RSAdminParameter PROPERTY_MEMBER_SIZE_LIMIT_MAX;
			public const int PROPERTY_MEMBER_SIZE_LIMIT_MAX_DEFAULT = -1;
			public static readonly global::dramevel.ip.bi.@base.rsadmin.RSAdminParameter PROPERTY_MEMBER_SELECTION_LIMIT_MAX;
			public const int PROPERTY_MEMBER_SELECTION_LIMIT_MAX_DEFAULT = -1;
			public static readonly global::dramevel.ip.bi.@base.rsadmin.RSAdminParameter PROPERTY_RESULT_OPTIMIZATION;
			public static readonly global::dramevel.ip.bi.@base.rsadmin.RSAdminParameter PROPERTY_INPUT_STRING_WITH_LEAF;
			public static readonly global::dramevel.ip.bi.@base.rsadmin.RSAdminParameter PROPERTY_INPUT_STRING_PRIORITY;
			/// <summary>
			/// Each field copies the interface field of the same name.
			/// </summary>
			static __Fields()
			{
				// The first read of an IQueryView static field runs the interface's initializers.
				// This copy therefore receives the ServiceType instance already built there, not a
				// new one.
				SERVICE_TYPE_QUERY_VIEW = global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.SERVICE_TYPE_QUERY_VIEW;
				VARIABLE_VARIANT_CONTEXT_TYPE = global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.VARIABLE_VARIANT_CONTEXT_TYPE;
				PROPERTY_RESULT_SET_SIZE_LIMIT_DEFAULT = global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.PROPERTY_RESULT_SET_SIZE_LIMIT_DEFAULT;
				PROPERTY_BICS_LIST_CALC_GROUP_LEVEL_OLD = global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.PROPERTY_BICS_LIST_CALC_GROUP_LEVEL_OLD;
				PROPERTY_RESULT_SET_SIZE_LIMIT_MAX = global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.PROPERTY_RESULT_SET_SIZE_LIMIT_MAX;
				PROPERTY_MEMBER_SIZE_LIMIT_MAX = global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.PROPERTY_MEMBER_SIZE_LIMIT_MAX;
				PROPERTY_MEMBER_SELECTION_LIMIT_MAX = global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.PROPERTY_MEMBER_SELECTION_LIMIT_MAX;
				PROPERTY_RESULT_OPTIMIZATION = global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.PROPERTY_RESULT_OPTIMIZATION;
				PROPERTY_INPUT_STRING_WITH_LEAF = global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.PROPERTY_INPUT_STRING_WITH_LEAF;
				PROPERTY_INPUT_STRING_PRIORITY = global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.PROPERTY_INPUT_STRING_PRIORITY;
			}
		}
	}
}
