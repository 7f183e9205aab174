/*
 * Describes each kind of request with everything needed to build it: the service request type, its
 * predefined capabilities, the factory that writes the JSON body, the key the body sits under and
 * the reply parts to expand. The static constructor builds the seven constants once, with ordinals
 * 0 to 6, and collects them in enumValues in that order. values() and the inherited name lookup
 * depend on that order. The private constructor sets every per-constant field, and afterwards the
 * getters only read them.
 */
using IKVM.Attributes;
using dramevel.ip.bi.bics.poly.ina.req.api.type;
using dramevel.ip.bi.bics.poly.ina.req.impl.api;
using dramevel.ip.bi.bics.poly.ina.req.impl.factory;
using dramevel.ip.bi.bics.poly.ina.req.impl.factory.close;
using dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention;
using dramevel.ip.bi.bics.poly.ina.req.impl.factory.formula;
using dramevel.ip.bi.bics.poly.ina.req.impl.factory.hierarchy;
using dramevel.ip.bi.bics.poly.ina.req.impl.factory.measureProperties;
using dramevel.ip.bi.bics.poly.ina.req.impl.factory.member;
using dramevel.ip.bi.bics.poly.ina.req.impl.factory.resultset;
using java.util;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.type
{
	/// <summary>
	/// The kinds of request sent to the analytics service. Each constant names the service's
	/// request type, the capabilities it predefines, the factory that writes its JSON, the key its
	/// body is written under ("Analytics" or "Metadata") and the parts of the reply it expands.
	/// </summary>
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/ina/req/impl/type/InaJsRequestType;>;")]
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	public sealed class InaJsRequestType : java.lang.Enum
	{
		/// <summary>
		/// Body key shared by QUERY_SETUP, MEASURE_PROPERTIES and FORMULA_FUNCTIONS; the other four
		/// constants use InaConventionsType.ANALYTICS instead.
		/// </summary>
		private const string METADATA = "Metadata";

		internal static InaJsRequestType resultset;
		internal static InaJsRequestType querySetup;
		internal static InaJsRequestType member;
		internal static InaJsRequestType hierarchyLevel;
		internal static InaJsRequestType measureProperties;
		internal static InaJsRequestType formulaFunctions;
		internal static InaJsRequestType close;
		/// <summary>
		/// Holds every constant in ordinal order; values() hands out clones so callers cannot
		/// reorder or replace the shared array.
		/// </summary>
		private static InaJsRequestType[] enumValues;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private InaRequestType inaType;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private InaRequestCapabilities capabilities;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IInaReqRootFactory jsonFactory;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string key;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/InaExpandableType;>;")]
		private List expandables;

		/// <summary>
		/// The name and ordinal go to java.lang.Enum, and valueOf finds a constant by that name.
		/// The varargs array is wrapped read-only, so a constant given no expandables gets an empty
		/// list, not null.
		/// </summary>
		private InaJsRequestType(string name, int ordinal, InaRequestType inaType, InaRequestCapabilities capabilities, IInaReqRootFactory jsonFactory, string key, params InaExpandableType[] expandables) : base(name, ordinal)
		{
			this.inaType = inaType;
			this.capabilities = capabilities;
			this.jsonFactory = jsonFactory;
			this.key = key;
			this.expandables = Collections.unmodifiableList(Arrays.asList(expandables));
		}

		static InaJsRequestType()
		{
			// RESULTSET and QUERY_SETUP share InaReqFactory.INSTANCE and are the only constants
			// with expandables: GRID here, CUBE for QUERY_SETUP.
			resultset = new InaJsRequestType("RESULTSET", 0, InaRequestType.RESULTSET, InaRequestCapabilities.RESULTSET, InaReqFactory.INSTANCE, InaConventionsType.ANALYTICS, InaExpandableType.GRID);
			querySetup = new InaJsRequestType("QUERY_SETUP", 1, InaRequestType.QUERY_SETUP, InaRequestCapabilities.QUERY_SETUP, InaReqFactory.INSTANCE, METADATA, InaExpandableType.CUBE);
			member = new InaJsRequestType("MEMBER", 2, InaRequestType.MEMBER, InaRequestCapabilities.MEMBER, InaReqMemberFactory.INSTANCE, InaConventionsType.ANALYTICS);
			hierarchyLevel = new InaJsRequestType("HIERARCHY_LEVEL", 3, InaRequestType.HIERARCHY_LEVEL, InaRequestCapabilities.HIERARCHY_LEVEL, InaReqLevelFactory.INSTANCE, InaConventionsType.ANALYTICS);
			measureProperties = new InaJsRequestType("MEASURE_PROPERTIES", 4, InaRequestType.MEASURE_PROPERTIES, InaRequestCapabilities.MEASURE_PROPERTIES, InaReqMeasurePropsFactory.INSTANCE, METADATA);
			formulaFunctions = new InaJsRequestType("FORMULA_FUNCTIONS", 5, InaRequestType.FORMULA_FUNCTIONS, InaRequestCapabilities.FORMULA_FUNCTIONS, InaReqFormulaFunctionsFactory.INSTANCE, METADATA);
			close = new InaJsRequestType("CLOSE", 6, InaRequestType.CLOSE, InaRequestCapabilities.CLOSE, InaReqFactoryCloseDatasource.INSTANCE, InaConventionsType.ANALYTICS);
			// Must list the constants in the same order as their ordinals; a new constant has to
			// be added here too, or values() will leave it out.
			enumValues = new InaJsRequestType[] { resultset, querySetup, member, hierarchyLevel, measureProperties, formulaFunctions, close };
		}

		public InaRequestType getInaType()
		{
			return this.inaType;
		}

		public InaRequestCapabilities getCapabilities()
		{
			return this.capabilities;
		}

		public IInaReqRootFactory getJsonFactory()
		{
			return this.jsonFactory;
		}

		public string getKey()
		{
			return this.key;
		}

		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/InaExpandableType;>;")]
		public List getExpandables()
		{
			return this.expandables;
		}

		public static InaJsRequestType[] values()
		{
			// Returns a fresh shallow copy on each call; the constants inside are still the shared
			// instances.
			return (InaJsRequestType[])enumValues.Clone();
		}

		public static InaJsRequestType valueOf(string s)
		{
			// Looks a constant up by its exact name, such as "MEMBER"; an unknown name makes
			// java.lang.Enum.valueOf throw IllegalArgumentException.
			return (InaJsRequestType)(object)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(InaJsRequestType).TypeHandle), s);
		}

		/// <summary>
		/// These properties expose the constants to C# callers and are hidden from Java callers.
		/// </summary>
		public static InaJsRequestType RESULTSET { [HideFromJava] get { return resultset; } }

		public static InaJsRequestType QUERY_SETUP { [HideFromJava] get { return querySetup; } }

		public static InaJsRequestType MEMBER { [HideFromJava] get { return member; } }

		public static InaJsRequestType HIERARCHY_LEVEL { [HideFromJava] get { return hierarchyLevel; } }

		public static InaJsRequestType MEASURE_PROPERTIES { [HideFromJava] get { return measureProperties; } }

		public static InaJsRequestType FORMULA_FUNCTIONS { [HideFromJava] get { return formulaFunctions; } }

		public static InaJsRequestType CLOSE { [HideFromJava] get { return close; } }
	}
}
