/*
 * Declares what a result set manager offers beyond IRsResultSetManager, IRsResultSetManagerSimple
 * and ISessionBoundObject. It gives access to the managed result set and to an InvalidationReason,
 * and a family of notify methods that callers use to report that something feeding the result set
 * has changed. It also has the lifecycle calls setQueryView and destroy. The nested
 * InvalidationReason type is a closed set of named constants, built once in its static constructor
 * and read through upper-case properties, so callers and implementers share the same fourteen
 * instances.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.exception;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.@base.constants;
using dramevel.ip.bi.@base.service.session;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset
{
	[Implements(new string[]{"dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsResultSetManager", "dramevel.ip.bi.base.service.session.ISessionBoundObject"})]
	public interface IRsResultSetManagerBase : IRsResultSetManager, IRsResultSetManagerSimple, ISessionBoundObject
	{
		IResultSetBase getResultSet();
		// InvalidationReason has no public constructor and no way for another assembly to subclass
		// it, so code outside this assembly can only be handed one of the fourteen instances
		// created below, or null.
		IRsResultSetManagerBase.InvalidationReason getInvalidationReason();
		// A result set change can be reported in two ways: here with only an EventType, or through
		// notifyResultSetChangedEvent with the whole IEvent.
		void notifyResultSetChanged(dramevel.ip.bi.@base.@event.EventType et);
		void notifyNumberFormatterChange();
		void notifyResultSetChangedEvent(dramevel.ip.bi.@base.@event.IEvent ie);
		// Overloaded with the parameterless form below; this variant also passes the QvException
		// involved in the change.
		void notifyExceptionChange(QvException qe);
		void notifyExceptionChange();
		void notifyListCalculationChange();
		void notifyResultAggregationChange();
		void notifyResultSetDestroy();
		void notifyPredefinedMembersListChange();
		void destroy();
		// Binds the manager to a query view through the internal IQueryViewInternal type rather
		// than a public query view interface.
		void setQueryView(IQueryViewInternal iqvi);
		// Typed constant set of reasons; each instance carries its name through the Constant base,
		// and the internal constructor stops other assemblies from adding reasons.
		[SourceFile("IRsResultSetManagerBase.java")]
		[InnerClass(null, Modifiers.Public | Modifiers.Static)]
		public class InvalidationReason : Constant
		{
			/// <summary>
			/// Backing fields for the properties below; they are internal and not readonly, and
			/// within this file they are assigned only in the static constructor.
			/// </summary>
			internal static InvalidationReason clippingChanged;
			internal static InvalidationReason dataChanged;
			internal static InvalidationReason safetyBeltChanged;
			internal static InvalidationReason postProcessing;
			internal static InvalidationReason zeroSuppressionChanged;
			internal static InvalidationReason documentsChanged;
			internal static InvalidationReason variablesSubmitted;
			internal static InvalidationReason predefinedMemberListChanged;
			internal static InvalidationReason listCalculationChanged;
			internal static InvalidationReason resultAggregationChanged;
			internal static InvalidationReason exceptionChanged;
			internal static InvalidationReason numberFormatterChanged;
			internal static InvalidationReason destroy;
			internal static InvalidationReason generic;
			
			/// <summary>
			/// The body is empty, but C# runs the static constructor before any static member is
			/// first used, so a call to this ensures all fourteen constants are assigned.
			/// </summary>
			[SpecialName]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static void staticInitialize()
			{
			}
			
			[LineNumberTable(new byte[]{45, 103})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal InvalidationReason(string name) : base(name)
			{
			}
			
			/// <summary>
			/// Each property returns its backing field and creates nothing on read, so repeated
			/// reads yield the same object.
			/// </summary>
			public static InvalidationReason CLIPPING_CHANGED
			{
				[HideFromJava]
				get
				{
					return clippingChanged;
				}
			}
			
			public static InvalidationReason DATA_CHANGED
			{
				[HideFromJava]
				get
				{
					return dataChanged;
				}
			}
			
			public static InvalidationReason SAFETY_BELT_CHANGED
			{
				[HideFromJava]
				get
				{
					return safetyBeltChanged;
				}
			}
			
			public static InvalidationReason POST_PROCESSING
			{
				[HideFromJava]
				get
				{
					return postProcessing;
				}
			}
			
			public static InvalidationReason ZERO_SUPPRESSION_CHANGED
			{
				[HideFromJava]
				get
				{
					return zeroSuppressionChanged;
				}
			}
			
			public static InvalidationReason DOCUMENTS_CHANGED
			{
				[HideFromJava]
				get
				{
					return documentsChanged;
				}
			}
			
			public static InvalidationReason VARIABLES_SUBMITTED
			{
				[HideFromJava]
				get
				{
					return variablesSubmitted;
				}
			}
			
			public static InvalidationReason PREDEFINED_MEMBER_LIST_CHANGED
			{
				[HideFromJava]
				get
				{
					return predefinedMemberListChanged;
				}
			}
			
			public static InvalidationReason LIST_CALCULATION_CHANGED
			{
				[HideFromJava]
				get
				{
					return listCalculationChanged;
				}
			}
			
			public static InvalidationReason RESULT_AGGREGATION_CHANGED
			{
				[HideFromJava]
				get
				{
					return resultAggregationChanged;
				}
			}
			
			public static InvalidationReason EXCEPTION_CHANGED
			{
				[HideFromJava]
				get
				{
					return exceptionChanged;
				}
			}
			
			public static InvalidationReason NUMBER_FORMATTER_CHANGED
			{
				[HideFromJava]
				get
				{
					return numberFormatterChanged;
				}
			}
			
			public static InvalidationReason DESTROY
			{
				[HideFromJava]
				get
				{
					return destroy;
				}
			}
			
			public static InvalidationReason GENERIC
			{
				[HideFromJava]
				get
				{
					return generic;
				}
			}
			
			[LineNumberTable(new byte[]{159, 164, 239, 69, 239, 69, 239, 69, 239, 69, 239, 69, 239, 69, 239, 69, 239, 69, 239, 69, 239, 69, 239, 69, 239, 69, 239, 69})]
			static InvalidationReason()
			{
				// Each reason is created once here with a distinct name string; a new reason needs
				// a field, a property and a line in this block.
				clippingChanged = new IRsResultSetManagerBase.InvalidationReason("ClippingChanged");
				dataChanged = new IRsResultSetManagerBase.InvalidationReason("DataChanged");
				safetyBeltChanged = new IRsResultSetManagerBase.InvalidationReason("SafetyBeltChanged");
				postProcessing = new IRsResultSetManagerBase.InvalidationReason("PostProcessing");
				zeroSuppressionChanged = new IRsResultSetManagerBase.InvalidationReason("ZeroSuppressionChanged");
				documentsChanged = new IRsResultSetManagerBase.InvalidationReason("DocumentsChanged");
				variablesSubmitted = new IRsResultSetManagerBase.InvalidationReason("VariablesSubmitted");
				predefinedMemberListChanged = new IRsResultSetManagerBase.InvalidationReason("PredefinedMemberListChanged");
				listCalculationChanged = new IRsResultSetManagerBase.InvalidationReason("ListCalculationChanged");
				resultAggregationChanged = new IRsResultSetManagerBase.InvalidationReason("ResultAggregationChanged");
				exceptionChanged = new IRsResultSetManagerBase.InvalidationReason("ExceptionChanged");
				numberFormatterChanged = new IRsResultSetManagerBase.InvalidationReason("NumberFormatterChanged");
				destroy = new IRsResultSetManagerBase.InvalidationReason("Destroy");
				generic = new IRsResultSetManagerBase.InvalidationReason("Generic");
			}
		}
	}
}
