/*
 * Keeps a static registry of object types, each with a numeric id, a short code name, a display
 * name matched ignoring case, and an optional second name matched exactly. The static constructor
 * builds the fixed set with ids 1 to 33 plus 100 and 200. Every constructor call enters the new
 * instance into up to three static maps and raises maxId. getByName and getByKmName never return
 * null, because a miss creates and registers a type numbered maxId + 1. getByWadName can return
 * null, and addNewType throws on a clash. Types numbered above the unknown type's 200 count as new
 * and describe themselves by their display name instead of through localization.
 */
using System;

using dramevel.ip.bi.@base.service.localization;

namespace dramevel.ip.bi.km.@base {

	using System;
	using LocalizationService = dramevel.ip.bi.@base.service.localization.LocalizationService;
	using java.util;
	using IKVM.Attributes;


	[
	Implements(new string[] { "dramevel.ip.bi.km.base.IEnumerationWithDescription" })
	]
	public class MetaObjectType : EnumerationWithName, IEnumerationWithDescription {
		
		

		
		
		
		
		// Predefined instances, each assigned once in the static constructor and exposed through
		// the uppercase read-only properties below.
		internal static MetaObjectType infoCube;
		
		
		internal static MetaObjectType infoProvider;
		
		
		internal static MetaObjectType unknown;
		
		
		internal static MetaObjectType infoObject;
		
		
		internal static MetaObjectType queryView;
		
		
		
		// Maps each display name, uppercased with the English locale, to its type, so lookups by
		// display name ignore case; setKmName moves an entry when the name changes.
		[Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/km/base/Met" + "aObjectType;>;")]
		private static Map kmNameMap;
		
		
		// Highest id seen so far; each type created at runtime takes maxId + 1, so after the
		// static constructor the first one gets 201 because the unknown type holds 200.
		private static int maxId;
		
		
		
		// Maps the optional second name to its type with exact, case-sensitive keys; types
		// constructed with a null second name are not entered.
		[Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/km/base/Met" + "aObjectType;>;")]
		private static Map wadNameMap;
		
		
		internal static MetaObjectType bwRole;
		
		
		internal static MetaObjectType aggregate;
		
		
		internal static MetaObjectType aggregationLevel;
		
		
		internal static MetaObjectType webItem;
		
		
		internal static MetaObjectType webTemplate;
		
		
		internal static MetaObjectType crystalReport;
		
		
		internal static MetaObjectType dataAccessService;
		
		
		internal static MetaObjectType dataModel;
		
		
		internal static MetaObjectType query;
		
		
		internal static MetaObjectType enterpriseReportElement;
		
		
		internal static MetaObjectType enterpriseReport;
		
		
		internal static MetaObjectType infoObjectCatalog;
		
		
		internal static MetaObjectType infoSet;
		
		
		internal static MetaObjectType fileDataSource;
		
		
		internal static MetaObjectType infoPackage;
		
		
		internal static MetaObjectType transferRules;
		
		
		internal static MetaObjectType infoSource;
		
		
		internal static MetaObjectType item;
		
		
		internal static MetaObjectType multiProvider;
		
		
		internal static MetaObjectType odsObject;
		
		
		internal static MetaObjectType reportAgentPackage;
		
		
		internal static MetaObjectType reportAgentSetting;
		
		
		internal static MetaObjectType dataSource;
		
		
		internal static MetaObjectType processChain;
		
		
		internal static MetaObjectType processVariant;
		
		
		internal static MetaObjectType dateDetermination;
		
		
		internal static MetaObjectType template;
		
		
		internal static MetaObjectType quantityTranslationType;
		
		
		internal static MetaObjectType updateRules;
		
		
		internal static MetaObjectType excelWorkbook;
		
		
		private String kmName;
		

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private String wadName;
		
		
		// Maps the short code name to its type. It is not created in the static constructor; the
		// first constructor call creates it as a TreeMap, so its keys stay sorted.
		[Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/km/base/MetaObject" + "Type;>;")]
		private static Map instances;
		
		
		
		// Calling this empty method runs the static constructor first, as any static member access
		// does, so callers can force the predefined types and maps to be built.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), System.Runtime.CompilerServices.SpecialName]
		public static void ensureInitialized() {}
		
		public static MetaObjectType INFOCUBE {
			[HideFromJava] 
			get { return infoCube; }
		}
		
		// Looks up the short code name in instances and returns the registered type when there is
		// one.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), LineNumberTable(new byte[] { (byte)160, (byte)83, (byte)113, (byte)102, (byte)162 })]
		public static MetaObjectType getByName(String name) {
			MetaObjectType a = (MetaObjectType) instances.get(name);
			if (a != null) {
                return a;
			}
			
			
			// On a miss the given name serves as code, display and second name, and the
			// constructor registers it, so a second call with the same name returns this same
			// instance; right after startup getByName("XYZ") yields id 201 and getByKmName("xyz")
			// then finds it.
			return new MetaObjectType(maxId + 1, name, name, name);
		}
		
		public static MetaObjectType INFOPROVIDER {
			[HideFromJava] 
			get { return infoProvider; }
		}
		
		public static MetaObjectType UNKNOWN {
			[HideFromJava] 
			get { return unknown; }
		}
		
		public static MetaObjectType INFOOBJECT {
			[HideFromJava] 
			get { return infoObject; }
		}
		
		public static MetaObjectType QUERY_VIEW {
			[HideFromJava] 
			get { return queryView; }
		}
		
		// Stores the names and registers the instance: the display name always goes into
		// kmNameMap, the second name only when non-null, and the code name into instances, where
		// an existing entry with the same key is replaced. Both name maps must already exist,
		// which is why the static constructor creates them before building any instance.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 68, 106, 103, 151, 104, 103, 174, 107, 134, 106, 159, 3, 141 })]
		private MetaObjectType(int a, String b, String c, String d) : base(a, b) {
			kmName = c;
			// Locale.ENGLISH keeps the uppercasing independent of the default locale, so every
			// insert and lookup on this map produce the same key.
			kmNameMap.put(java.lang.String.instancehelper_toUpperCase(c, java.util.Locale.ENGLISH), this);
			wadName = d;
			if (d != null) {
				wadNameMap.put(d, this);
			}
			// Ids need not arrive in ascending order, as 100 and 200 in the static constructor
			// show, so only a larger id raises maxId.
			if (a > maxId) {
				maxId = a;
			}
			if (instances == null) {
				instances = new java.util.TreeMap();
			}
			instances.put(b, this);
		}
		
		public static MetaObjectType BW_ROLE {
			[HideFromJava] 
			get { return bwRole; }
		}
		
		public static MetaObjectType AGGREGATE {
			[HideFromJava] 
			get { return aggregate; }
		}
		
		public static MetaObjectType AGGRETATION_LEVEL {
			[HideFromJava] 
			get { return aggregationLevel; }
		}
		
		public static MetaObjectType WEB_ITEM {
			[HideFromJava] 
			get { return webItem; }
		}
		
		public static MetaObjectType WEB_TEMPLATE {
			[HideFromJava] 
			get { return webTemplate; }
		}
		
		public static MetaObjectType CRYSTAL_REPORT {
			[HideFromJava] 
			get { return crystalReport; }
		}
		
		public static MetaObjectType DATA_ACCESS_SERVICE {
			[HideFromJava] 
			get { return dataAccessService; }
		}
		
		public static MetaObjectType DATA_MODEL {
			[HideFromJava] 
			get { return dataModel; }
		}
		
		public static MetaObjectType QUERY {
			[HideFromJava] 
			get { return query; }
		}
		
		public static MetaObjectType ENTERPRISE_REPORT_ELEMENT {
			[HideFromJava] 
			get { return enterpriseReportElement; }
		}
		
		public static MetaObjectType ENTERPRISE_REPORT {
			[HideFromJava] 
			get { return enterpriseReport; }
		}
		
		public static MetaObjectType INFOOBJECT_CATALOG {
			[HideFromJava] 
			get { return infoObjectCatalog; }
		}
		
		public static MetaObjectType INFOSET {
			[HideFromJava] 
			get { return infoSet; }
		}
		
		public static MetaObjectType FILE_DATASOURCE {
			[HideFromJava] 
			get { return fileDataSource; }
		}
		
		public static MetaObjectType INFOPACKAGE {
			[HideFromJava] 
			get { return infoPackage; }
		}
		
		public static MetaObjectType TRANSFER_RULES {
			[HideFromJava] 
			get { return transferRules; }
		}
		
		public static MetaObjectType INFOSOURCE {
			[HideFromJava] 
			get { return infoSource; }
		}
		
		public static MetaObjectType ITEM {
			[HideFromJava] 
			get { return item; }
		}
		
		public static MetaObjectType MULTI_PROVIDER {
			[HideFromJava] 
			get { return multiProvider; }
		}
		
		public static MetaObjectType ODS_OBJECT {
			[HideFromJava] 
			get { return odsObject; }
		}
		
		public static MetaObjectType REPORT_AGENT_PACKAGE {
			[HideFromJava] 
			get { return reportAgentPackage; }
		}
		
		public static MetaObjectType REPORT_AGENT_SETTING {
			[HideFromJava] 
			get { return reportAgentSetting; }
		}
		
		public static MetaObjectType DATASOURCE {
			[HideFromJava] 
			get { return dataSource; }
		}
		
		public static MetaObjectType PROCESS_CHAIN {
			[HideFromJava] 
			get { return processChain; }
		}
		
		public static MetaObjectType PROCESS_VARIANT {
			[HideFromJava] 
			get { return processVariant; }
		}
		
		public static MetaObjectType DATE_DETERMINATION {
			[HideFromJava] 
			get { return dateDetermination; }
		}
		
		public static MetaObjectType TEMPLATE {
			[HideFromJava] 
			get { return template; }
		}
		
		public static MetaObjectType QUANTITY_TRANSLATION_TYPE {
			[HideFromJava] 
			get { return quantityTranslationType; }
		}
		
		public static MetaObjectType UPDATE_RULES {
			[HideFromJava] 
			get { return updateRules; }
		}
		
		public static MetaObjectType EXCEL_WORKBOOK {
			[HideFromJava] 
			get { return excelWorkbook; }
		}
		
		// True only for ids above the unknown type's 200, which means types created at runtime
		// through getByName, getByKmName or addNewType; the predefined ones, including 100 and 200
		// themselves, are not new.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), LineNumberTable(276)]
		private Boolean isNew() {
			if (id > UNKNOWN.getId()) {
				return true;
			}
			return false;
		}
		
		// Drops every underscore by joining the tokens between them, so "INFO_OBJECT" becomes
		// "INFOOBJECT". StringTokenizer skips empty tokens, so runs of underscores and leading or
		// trailing ones vanish too, and a string without underscores comes back unchanged.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), LineNumberTable(new byte[] { (byte)160, (byte)146, (byte)108, (byte)102, (byte)101, (byte)60, (byte)168 })]
		public static String parseString(String originalStr) {
			java.util.StringTokenizer a = new java.util.StringTokenizer(originalStr, "_");
			String s = "";
			while (a.hasMoreTokens()) {
				s = new java.lang.StringBuilder().append(s).append(a.nextToken()).ToString();
			}
			return s;
		}
		
		// The two name maps and maxId are set before the first instance is built, because the
		// constructor writes into both maps. The ids 100 and 200 sit apart from the 1 to 33 run,
		// and 200 is the threshold that isNew compares against.
		[LineNumberTable(new byte[] { 159, 168, 138, 166, 170, 150, 150, 150, (byte)154, (byte)154, (byte)154, 150, 150, 151, (byte)155, 151, (byte)155, 151, (byte)155, 151, 151, 151, 151, (byte)155, 151, 151, 151, (byte)155, 151, 151, 151, 151, 151, 151, 151, 151, 151, (byte)187, (byte)187, (byte)218 })]
		static MetaObjectType() {
			kmNameMap = new java.util.HashMap();
			maxId = 1;
			wadNameMap = new java.util.HashMap();
			bwRole = new MetaObjectType(1, "ACGR", "Role", null);
			aggregate = new MetaObjectType(2, "AGGR", "Aggregate", null);
			aggregationLevel = new MetaObjectType(3, "ALVL", "AggregationLevel", null);
			webItem = new MetaObjectType(4, "BITM", "BIWebItem", "REUSABLE_WEB_ITEM");
			webTemplate = new MetaObjectType(5, "BTMP", "BIWebTemplate", "TEMPLATE");
			crystalReport = new MetaObjectType(6, "CRWB", "CrystalReport", "CRYSTAL_REPORT");
			infoCube = new MetaObjectType(7, "CUBE", "InfoCube", null);
			dataAccessService = new MetaObjectType(8, "DDAS", "DataAccessService", null);
			dataModel = new MetaObjectType(9, "DMOD", "DataModel", null);
			query = new MetaObjectType(10, "ELEM", "Query", "QUERY");
			enterpriseReportElement = new MetaObjectType(11, "EREL", "EnterpriseReportElement", null);
			enterpriseReport = new MetaObjectType(12, "ERPT", "EnterpriseReport", "REPORT");
			infoObjectCatalog = new MetaObjectType(13, "IOBC", "InfoObjectCatalog", null);
			infoObject = new MetaObjectType(14, "IOBJ", "InfoObject", "INFOOBJECT");
			infoSet = new MetaObjectType(15, "ISET", "InfoSet", null);
			fileDataSource = new MetaObjectType(16, "ISFS", "FileDataSource", null);
			infoPackage = new MetaObjectType(17, "ISIP", "InfoPackage", null);
			transferRules = new MetaObjectType(18, "ISMP", "TransferRule", null);
			infoSource = new MetaObjectType(19, "ISTD", "InfoSource", "INFOSOURCE");
			item = new MetaObjectType(20, "ITEM", "WebItem", null);
			multiProvider = new MetaObjectType(21, "MPRO", "MultiProvider", null);
			odsObject = new MetaObjectType(22, "ODSO", "OdsObject", null);
			queryView = new MetaObjectType(23, "QVIW", "QueryView", "VIEW");
			reportAgentPackage = new MetaObjectType(24, "RAPA", "ReportagentPackage", null);
			reportAgentSetting = new MetaObjectType(25, "RASE", "ReportagentSetting", null);
			dataSource = new MetaObjectType(26, "RSDS", "DataSource", null);
			processChain = new MetaObjectType(27, "RSPC", "ProcessChain", null);
			processVariant = new MetaObjectType(28, "RSPV", "ProcessVariant", null);
			dateDetermination = new MetaObjectType(29, "THJT", "DateDetermination", null);
			template = new MetaObjectType(30, "TMPL", "WebTemplate", null);
			quantityTranslationType = new MetaObjectType(31, "UOMT", "QuantityTranslationType", null);
			updateRules = new MetaObjectType(32, "UPDR", "UpdateRule", null);
			excelWorkbook = new MetaObjectType(33, "XLWB", "Workbook", "EXCEL_WORKBOOK");
			infoProvider = new MetaObjectType(100, "IPRO", "InfoProvider", "INFOPROVIDER");
			unknown = new MetaObjectType(200, "UNKW", "Unknown", null);
		}
		
		public virtual String getKmName() {
			return (String) kmName;
		}
		
		public virtual String getWadName() {
			return (String) wadName;
		}
		
		// Ignores null, empty or unchanged names. Otherwise it removes the old uppercased key
		// before storing the new name and registering it, so getByKmName then finds the type only
		// under the new name. The put replaces whatever type was registered under the same
		// uppercased key.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 113, 159, 8, 214, 155, 103, 156 })]
		public virtual void setKmName(String kmName) {
			if ((kmName != null) && !kmName.Equals("") && !kmName.Equals(this.kmName)) {
				kmNameMap.get(java.lang.String.instancehelper_toUpperCase(kmName, java.util.Locale.ENGLISH));
				kmNameMap.remove(java.lang.String.instancehelper_toUpperCase(this.kmName, java.util.Locale.ENGLISH));
				this.kmName = kmName;
				kmNameMap.put(java.lang.String.instancehelper_toUpperCase(this.kmName, java.util.Locale.ENGLISH), this);
			}
		}
		
		// Types created at runtime return their display name directly; predefined types go to the
		// getDescription overload that takes the LocalizationService instance for the given
		// locale.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), LineNumberTable(new byte[] { (byte)160, (byte)70, (byte)107, (byte)135 })]
		public virtual String getDescription(java.util.Locale locale) {
			if (isNew()) {
				return kmName;
			}
			return getDescription(LocalizationService.getInstance(locale));
		}
		
		// Matches ignoring case, so "infocube" finds the InfoCube type because both uppercase to
		// "INFOCUBE". On a miss it creates a type using the given string as code, display and
		// second name, so it also becomes reachable through getByName and getByWadName.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), LineNumberTable(new byte[] { (byte)160, (byte)95, (byte)123, (byte)102, (byte)162 })]
		public static MetaObjectType getByKmName(String kmName) {
			MetaObjectType mot = (MetaObjectType) kmNameMap.get(java.lang.String.instancehelper_toUpperCase(kmName, java.util.Locale.ENGLISH));
			if (mot != null) {
				return mot;
			}
			return new MetaObjectType(maxId + 1, kmName, kmName, kmName);
		}

        // Tries an exact match first, then the same string with underscores removed, so
        // "INFO_OBJECT" reaches the type registered as "INFOOBJECT". Unlike the other lookups it
        // creates nothing and returns null when both attempts miss.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), LineNumberTable(new byte[] { (byte)160, (byte)107, (byte)113, (byte)102, (byte)162, (byte)118 })]
        public static MetaObjectType getByWadName(String wadName)
        {
            MetaObjectType mot = (MetaObjectType)wadNameMap.get(wadName);
            if (mot != null)
            {
                return mot;
            }
            mot = (MetaObjectType)wadNameMap.get(parseString(wadName));

            return mot;
        }
		
		// Rejects a missing code name and uses the code name as the display name when none is
		// given. It throws with the message key "MetaObjectType.0001" when the display name is
		// already taken ignoring case. The new type gets id maxId + 1 and no second name, so
		// getByWadName will not find it.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), LineNumberTable(new byte[] { (byte)160, (byte)125, (byte)118, (byte)149, (byte)118, (byte)163, (byte)122, (byte)191, (byte)10 })]
		public static MetaObjectType addNewType(String name, String kmName) {
			if ((name == null) || name.Equals("")) {
				throw new BIKmBaseException("MetaObjectType is null");
			}
			if ((kmName == null) || kmName.Equals("")) {
				kmName = name;
			}
			if (kmNameMap.get(java.lang.String.instancehelper_toUpperCase(kmName, java.util.Locale.ENGLISH)) != null) {
				throw new BIKmBaseException(ikvm.runtime.Util.getClassFromTypeHandle(typeof(MetaObjectType).TypeHandle), "MetaObjectType.0001", new Object[] { kmName });
			}
			return new MetaObjectType(maxId + 1, name, kmName, null);
		}
		
	}
}
