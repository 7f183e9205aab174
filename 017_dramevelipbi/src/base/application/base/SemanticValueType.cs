/*
 * Defines a closed set of named semantic kinds. Each kind is one shared instance, created once in
 * the static constructor and reachable through a static property. Every construction registers the
 * instance in a private map keyed by its name, and get and getAllConstants read from that map.
 * Because the map is a TreeMap, lookups match names exactly, and getAllConstants returns names in
 * alphabetical order, not in creation or declaration order. No instances can be made outside the
 * class, since the constructor is private.
 */
using System;
using java;
using java.lang;
using String = System.String;
using java.util;
using dramevel.ip.bi.@base.constants;

namespace dramevel.ip.bi.@base.application.@base
{
    /// <summary>
    /// Semantic type of a dimension or an attribute.
    /// </summary>
    public sealed class SemanticValueType : Constant
    {
        /// <summary>
        /// Runs once before the type is first used. Each line sets its property and, through the
        /// constructor, adds an entry to the map. A new constant therefore needs both a property
        /// declared below and a line here, and get finds only constants created here.
        /// </summary>
        static SemanticValueType()
        {
            VERSION = new SemanticValueType("VERSION");
            UNKNOWN = new SemanticValueType("UNKNOWN");
            OTHER = new SemanticValueType("OTHER");
            TIME = new SemanticValueType("TIME");
            DATE_TIME = new SemanticValueType("DATE_TIME");
            MEASURE = new SemanticValueType("MEASURE");
            ATTRIBUTE = new SemanticValueType("ATTRIBUTE");
            ATTRIBUTE_CALCULATIONS = new SemanticValueType("ATTRIBUTE_CALCULATIONS");
            QUANTITATIVE = new SemanticValueType("QUANTITATIVE");
            ACCOUNTS = new SemanticValueType("ACCOUNTS");
            CUSTOMERS = new SemanticValueType("CUSTOMERS");
            PRODUCTS = new SemanticValueType("PRODUCTS");
            SCENARIO = new SemanticValueType("SCENARIO");
            UTILITY = new SemanticValueType("UTILITY");
            CURRENCY = new SemanticValueType("CURRENCY");
            RATES = new SemanticValueType("RATES");
            CHANNEL = new SemanticValueType("CHANNEL");
            PROMOTION = new SemanticValueType("PROMOTION");
            ORGANIZATION = new SemanticValueType("ORGANIZATION");
            BILL_OF_MATERIALS = new SemanticValueType("BILL_OF_MATERIALS");
            GEOGRAPHY = new SemanticValueType("GEOGRAPHY");
            YEAR = new SemanticValueType("YEAR");
            QUARTER = new SemanticValueType("QUARTER");
            MONTH = new SemanticValueType("MONTH");
            DAY = new SemanticValueType("DAY");
            HOUR = new SemanticValueType("HOUR");
            MINUTE = new SemanticValueType("MINUTE");
            SECOND = new SemanticValueType("SECOND");
            COUNTRY = new SemanticValueType("COUNTRY");
            REGION = new SemanticValueType("REGION");
            SUBREGION = new SemanticValueType("SUBREGION");
            CITY = new SemanticValueType("CITY");
            NAVTEQ = new SemanticValueType("NAVTEQ");
            LONGITUDE = new SemanticValueType("LONGITUDE");
            LATITUDE = new SemanticValueType("LATITUDE");
            GEO_RECONCILIATION_STATUS = new SemanticValueType("GEO_RECONCILIATION_STATUS");
        }

        /// <summary>
        /// Passes the name as both the first and the last base argument, with the runtime class
        /// object of this type between them.
        /// </summary>
        private SemanticValueType(String a)
            : base(a, ikvm.runtime.Util.getClassFromTypeHandle(typeof(SemanticValueType).TypeHandle), a)
        {
            // The map field has no initializer, so the first constructor call (VERSION) creates it
            // and later calls reuse it. A repeated name would replace the earlier map entry, while
            // the earlier property would still hold the old instance.
            if (instances == null)
                instances = (new TreeMap() as Map);
            instances.put(a, this);
        }

        /// <summary>
        /// Returns the instance registered under exactly this name, for example get("CITY") gives
        /// CITY. A name not in the map yields null, and a null name makes the TreeMap throw.
        /// </summary>
        public static SemanticValueType get(String name)
        {
            return (SemanticValueType)instances.get(name);
        }

        public static SemanticValueType[] getAllConstants()
        {
            // Passing a zero-length typed array makes toArray allocate a new array of the right
            // element type. Each call therefore returns a fresh array, sorted by name, that
            // callers may change without affecting the map.
            return (SemanticValueType[])instances.values().toArray(new SemanticValueType[0]);
        }

        public static SemanticValueType VERSION { get; private set; }
        public static SemanticValueType UNKNOWN { get; private set; }
        public static SemanticValueType YEAR { get; private set; }
        public static SemanticValueType QUARTER { get; private set; }
        public static SemanticValueType MONTH { get; private set; }
        public static SemanticValueType DAY { get; private set; }
        public static SemanticValueType HOUR { get; private set; }
        public static SemanticValueType MINUTE { get; private set; }
        public static SemanticValueType SECOND { get; private set; }
        public static SemanticValueType COUNTRY { get; private set; }
        public static SemanticValueType REGION { get; private set; }
        public static SemanticValueType SUBREGION { get; private set; }
        public static SemanticValueType CITY { get; private set; }
        public static SemanticValueType OTHER { get; private set; }
        public static SemanticValueType NAVTEQ { get; private set; }
        public static SemanticValueType LONGITUDE { get; private set; }
        public static SemanticValueType LATITUDE { get; private set; }
        public static SemanticValueType GEO_RECONCILIATION_STATUS { get; private set; }
        public static SemanticValueType DATE_TIME { get; private set; }
        public static SemanticValueType TIME { get; private set; }
        public static SemanticValueType CURRENCY { get; private set; }
        public static SemanticValueType MEASURE { get; private set; }
        public static SemanticValueType ATTRIBUTE { get; private set; }
        public static SemanticValueType ATTRIBUTE_CALCULATIONS { get; private set; }
        public static SemanticValueType QUANTITATIVE { get; private set; }
        public static SemanticValueType ACCOUNTS { get; private set; }
        public static SemanticValueType CUSTOMERS { get; private set; }
        public static SemanticValueType PRODUCTS { get; private set; }
        public static SemanticValueType SCENARIO { get; private set; }
        public static SemanticValueType UTILITY { get; private set; }
        public static SemanticValueType RATES { get; private set; }
        public static SemanticValueType CHANNEL { get; private set; }
        public static SemanticValueType PROMOTION { get; private set; }
        public static SemanticValueType ORGANIZATION { get; private set; }
        public static SemanticValueType BILL_OF_MATERIALS { get; private set; }
        public static SemanticValueType GEOGRAPHY { get; private set; }

        private static Map instances;
    }
}
