/*
 * Holds small value types for a BI result-set and metadata layer: a reusable data-cell formatting
 * record, two fixed two-constant enums, a registry of parameter categories keyed by code, and a
 * service registrator. ProviderRsDataCellSettings is filled by setup from a DataCellAccessor and
 * an RFC structure, read through getters, compared by its formatting values, and emptied by
 * destroy. Its hash is cached until the next setup. TdAxis and InaRequestType build their
 * constants once in static constructors, and their values methods return copies of a private
 * array. MdParameterCategory keeps a static map from code to one shared instance, so create hands
 * back the same object for the same code.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset {
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;

    using System;

    using java;
    using java.io;
    using java.lang;
    using java.text;
    using java.util;

    using dramevel.ip.bi.@base.application.@base.impl;
    using dramevel.ip.bi.@base.application.service.rfcproxy;
    using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional;
    using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.fieldaccessors;

    /// <summary>
    /// Formatting settings of one result-set data cell: precision, decimal places, scaling, value
    /// type, value exception and currency unit, plus an id kept apart from those values. Instances
    /// are built empty, filled by setup and cleared by destroy, so one object can be filled again
    /// with different values.
    /// </summary>
    [Implements(new string[] {"dramevel.ip.bi.base.application.base.impl.IDestructible"})]
    public class ProviderRsDataCellSettings : java.lang.Object, IDestructible 
    {
        
        [LineNumberTable(new byte[] {159, 181, 102})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ProviderRsDataCellSettings()
        {
        }
        
        // Copies the formatting values of one result-set data cell through the accessor and keeps
        // the currency unit reference. The id is not touched here; the cached hash is cleared so
        // that it is computed from the new values.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            4, 109, 109, 109, 109, 
            109, 103
        })]
        public virtual void setup(DataCellAccessor dataCellAccessor, IRfcStructure dataCell, IProviderRsCurrencyUnit currencyUnit)
        {
            // Each value is read from the same dataCell structure through the accessor. The
            // accessor owns the layout of the RFC structure, and this class only stores what it
            // returns.
            this.m_maxPrec = dataCellAccessor.getMaxPrec(dataCell);
            this.m_numPrec = dataCellAccessor.getNumPrec(dataCell);
            this.m_valueException = dataCellAccessor.getValueException(dataCell);
            this.m_valueType = dataCellAccessor.getValueType(dataCell);
            this.m_defaultScale = dataCellAccessor.getDefaultScale(dataCell);
            this.m_currencyUnit = currencyUnit;
            this.m_hash = 0;
        }
        
        public virtual int getId()
        {
            return this.m_id;
        }
        
        public virtual void setId(int id)
        {
            this.m_id = id;
        }
        
        // The result is null after destroy, and before the first setup.
        public virtual 
            dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException 
        getValueException()
        {
            return this.m_valueException;
        }
        
        // Returns m_maxPrec, not m_numPrec. A caller who wants the number of decimal places must
        // call getDefaultDecimalPlaces instead.
        public virtual int getNumericalPrecision()
        {
            return this.m_maxPrec;
        }
        
        public virtual 
            IProviderRsCurrencyUnit 
        getCurrencyUnit()
        {
            return this.m_currencyUnit;
        }
        
        public virtual 
            dramevel.ip.bi.@base.application.@base.ValueType 
        getValueType()
        {
            return this.m_valueType;
        }
        
        // Returns m_numPrec. The two precision fields are easy to swap, so keep this mapping in
        // line with getNumericalPrecision.
        public virtual int getDefaultDecimalPlaces()
        {
            return this.m_numPrec;
        }
        
        public virtual int getDefaultScalingFactor()
        {
            return this.m_defaultScale;
        }
        
        // Releases references and zeroes the numbers so the instance can be reused or dropped.
        // m_id and m_hash keep their values; setup() clears the cached hash before reuse.
        public virtual void destroy()
        {
            this.m_currencyUnit = null;
            this.m_valueException = null;
            this.m_valueType = null;
            this.m_numPrec = 0;
            this.m_maxPrec = 0;
            this.m_defaultScale = 0;
        }
        
        [LineNumberTable(new byte[] {59, 107, 103, 145, 31, 59, 196})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool equals(object obj)
        {
            // The is test rejects null and any other type before the cast, so the cast below
            // cannot fail.
            if (!(obj is ProviderRsDataCellSettings))
            {
                return false;
            }
            ProviderRsDataCellSettings providerRsDataCellSettings = (ProviderRsDataCellSettings)obj;
            // The value exception and the value type are compared by reference, and the currency
            // unit through its Equals. m_id is left out, so two settings with different ids but
            // the same formatting count as equal, and a shared instance can stand for both.
            if (providerRsDataCellSettings.m_defaultScale == this.m_defaultScale && providerRsDataCellSettings.m_maxPrec == this.m_maxPrec && providerRsDataCellSettings.m_numPrec == this.m_numPrec && providerRsDataCellSettings.m_valueException == this.m_valueException && providerRsDataCellSettings.m_valueType == this.m_valueType && providerRsDataCellSettings.m_currencyUnit.Equals(this.m_currencyUnit))
            {
                return true;
            }
            return false;
        }
        
        [LineNumberTable(new byte[] {71, 107, 150, 118, 118, 187})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int hashCode()
        {
            // The hash is computed once and cached in m_hash. A result of 0 is indistinguishable
            // from "not yet computed", so that case is recomputed on every call.
            if (this.m_hash == 0)
            {
                // A worked example: defaultScale 1, maxPrec 2, numPrec 3 and a currency hash of 5
                // give 1, then 1*31+2=33, then 33*31+3=1026, then 1026*31+5=31811. The value
                // exception and the value type are not hashed. Equal objects still get equal
                // hashes, because every hashed field is also compared in equals.
                this.m_hash = 31 * this.m_hash + this.m_defaultScale;
                this.m_hash = 31 * this.m_hash + this.m_maxPrec;
                this.m_hash = 31 * this.m_hash + this.m_numPrec;
                this.m_hash = 31 * this.m_hash + this.m_currencyUnit.GetHashCode();
            }
            return this.m_hash;
        }
        
        // Maximum precision, exposed as getNumericalPrecision.
        private int m_maxPrec;
        
        // Numeric precision, exposed as getDefaultDecimalPlaces.
        private int m_numPrec;
        
        private 
            dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException 
        m_valueException;
        
        private 
            dramevel.ip.bi.@base.application.@base.ValueType 
        m_valueType;
        
        private int m_defaultScale;
        
        private 
            IProviderRsCurrencyUnit 
        m_currencyUnit;
        
        // Changed only by setId. It is not read by setup, destroy, equals or hashCode.
        private int m_id;
        
        // Cached hash. Zero means it has not been computed yet. setup resets it, and hashCode
        // fills it.
        private int m_hash;
    }
}
namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign {
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;

    using System;

    using java;
    using java.io;
    using java.lang;
    using java.text;
    using java.util;

    using dramevel.ip.bi.bics.dataaccess.@base.constants;

    /// <summary>
    /// Enum of the two table-design axes, ROWS (ordinal 0) and COLUMNS (ordinal 1). It maps both
    /// ways to the shared Axis constants.
    /// </summary>
    [Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
    [Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdAxis;>;")]
    public sealed class TdAxis : java.lang.Enum
    {
        
        [LineNumberTable((ushort)10)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private TdAxis(string @string, int n)
            : base(@string, n)
        {
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Swaps ROWS and COLUMNS. The final null return is only reached by an instance that is
        /// neither of the two constants.
        /// </summary>
        public TdAxis opposite()
        {
            if (this == ROWS)
            {
                return COLUMNS;
            }
            if (this == COLUMNS)
            {
                return ROWS;
            }
            return null;
        }
        
        /// <summary>
        /// Maps to the Axis constant of the same name, so getAxis(x.toAxis()) gives back x for both
        /// constants.
        /// </summary>
        [LineNumberTable(new byte[] {159, 169, 107, 134, 107, 134})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Axis toAxis()
        {
            if (this == ROWS)
            {
                return Axis.ROWS;
            }
            if (this == COLUMNS)
            {
                return Axis.COLUMNS;
            }
            return null;
        }

        /// <summary>
        /// The reverse of toAxis. Any Axis other than ROWS or COLUMNS, including null, yields null
        /// rather than an exception.
        /// </summary>
        [LineNumberTable(new byte[] {159, 179, 107, 134, 107, 134})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TdAxis getAxis(Axis axis)
        {
            if (axis == Axis.COLUMNS)
            {
                return COLUMNS;
            }
            if (axis == Axis.ROWS)
            {
                return ROWS;
            }
            return null;
        }

        [LineNumberTable((ushort)1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TdAxis[] values()
        {
            // A new array is returned on each call, so a caller who changes it cannot change
            // valuesArray or what later callers see.
            TdAxis[] array = valuesArray;
            TdAxis[] array2 = array;
            int start = 0;
            TdAxis[] tdAxis;
            TdAxis[] result = tdAxis = new TdAxis[array2.Length];
            TdAxis[] array3 = result;
            System2.arraycopy(array, start, tdAxis, 0, array2.Length);
            return array3;
        }
        
        [LineNumberTable((ushort)1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TdAxis valueOf(string name)
        {
            // Looks up by constant name through java.lang.Enum.valueOf, so only the exact names
            // "ROWS" and "COLUMNS" match. Any other name throws IllegalArgumentException.
            return (TdAxis)valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(TdAxis).TypeHandle), name);
        }

        public static TdAxis ROWS
        {
            [HideFromJava]
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            get
            {
                return rows;
            }
        }
        
        public static TdAxis COLUMNS
        {
            [HideFromJava]
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            get
            {
                return columns;
            }
        }

        internal static TdAxis rows;

        internal static TdAxis columns;
    
        [LineNumberTable(new byte[] {159, 153, 112, 159, 12})]
        static TdAxis()
        {
            
            // The two constants must be created before valuesArray, because the array is filled
            // through the ROWS and COLUMNS properties, which read these fields.
            rows = new TdAxis("ROWS", 0);
            columns = new TdAxis("COLUMNS", 1);
            valuesArray = new TdAxis[]
	            {
	                ROWS,
	                COLUMNS
	            };
            
        }

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
        private static TdAxis[] valuesArray;

        /// <summary>
        /// Name of the XML element used for an axis.
        /// </summary>
        public const string XML_TAG = "AXIS";
    }
}
namespace dramevel.ip.bi.bics.poly.ina.res.impl.jsonParser.convention {
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;

    using System;

    using java;
    using java.io;
    using java.lang;
    using java.text;
    using java.util;

    /// <summary>
    /// Enum of the two INA request kinds. Each constant carries a mixed-case key separate from its
    /// upper-case constant name.
    /// </summary>
    [Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
    [Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/ina/res/impl/jsonParser/convention/InaRequestType;>;")]
    public sealed class InaRequestType : java.lang.Enum
    {
        
        [LineNumberTable(new byte[] {159, 151, 106, 103})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private InaRequestType(string @string, int n, string string2)
            : base(@string, n)
        {
            // Stores the key beside the name and ordinal that the Enum base constructor keeps.
            this.key = string2;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Returns the mixed-case key, for example "Analytics" for ANALYTICS. valueOf does not
        /// accept this key: it matches only the constant name.
        /// </summary>
        public string getKey()
        {
            return this.key;
        }

        [LineNumberTable((ushort)1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static InaRequestType[] values()
        {
            // Same copy-on-read pattern as TdAxis.values: the private array is never handed out.
            InaRequestType[] array = valuesArray;
            InaRequestType[] array2 = array;
            int start = 0;
            InaRequestType[] inaRequestType;
            InaRequestType[] result = inaRequestType = new InaRequestType[array2.Length];
            InaRequestType[] array3 = result;
            System2.arraycopy(array, start, inaRequestType, 0, array2.Length);
            return array3;
        }

        [LineNumberTable((ushort)1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static InaRequestType valueOf(string name)
        {
            return (InaRequestType)valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(InaRequestType).TypeHandle), name);
        }

        public static InaRequestType ANALYTICS
        {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            [HideFromJava]
            get
            {
                return analytics;
            }
        }
        
        public static InaRequestType METADATA
        {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            [HideFromJava]
            get
            {
                return metadata;
            }
        }

        internal static InaRequestType analytics;

        internal static InaRequestType metadata;
        
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private string key;
        
        [LineNumberTable(new byte[] {159, 146, 117, 21})]
        static InaRequestType()
        {
            // Order matters: both constants exist before valuesArray reads them through the
            // properties.
            analytics = new InaRequestType("ANALYTICS", 0, "Analytics");
            metadata = new InaRequestType("METADATA", 1, "Metadata");
            valuesArray = new InaRequestType[]
	            {
	                ANALYTICS,
	                METADATA
	            };
        }

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
        private static InaRequestType[] valuesArray;
    }
}
namespace dramevel.ip.bi.metadata {
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;

    using System;

    using java;
    using java.io;
    using java.lang;
    using java.text;
    using java.util;

    /// <summary>
    /// A registry-backed category type. Each code maps to one shared instance held in the static
    /// categories map. ToString gives the code, and mapToConstant gives the constant name.
    /// </summary>
    public sealed class MdParameterCategory : java.lang.Object
    {

        /// <summary>
        /// Uses the code as its constant name as well. For example, create("XY") gives an instance
        /// whose ToString and mapToConstant both return "XY", unless "XY" is already registered.
        /// </summary>
        [LineNumberTable((ushort)77)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static MdParameterCategory create(string category)
        {
            return create(category, category);
        }
        
        public string mapToConstant()
        {
            return this.javaName;
        }
        
        /// <summary>
        /// Internal, so code outside this assembly gets instances only through create, which
        /// registers them.
        /// </summary>
        [LineNumberTable(new byte[] {15, 104, 103, 103})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal MdParameterCategory(string category, string javaName)
        {
            this.category = category;
            this.javaName = javaName;
        }
        
        /// <summary>
        /// An existing entry wins. A later create("OL", "OTHER") returns the ORDERED_LIST instance,
        /// whose mapToConstant stays "ORDERED_LIST", and the new javaName is dropped. A new code is
        /// stored in the map, so the next call with that code returns the same object.
        /// </summary>
        [LineNumberTable(new byte[] {38, 113, 102, 104, 173})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static MdParameterCategory create(string category, string javaName)
        {
            MdParameterCategory mdParameterCategory;
            if ((mdParameterCategory = (MdParameterCategory)MdParameterCategory.categories.get(category)) != null)
            {
                return mdParameterCategory;
            }
            mdParameterCategory = new MdParameterCategory(category, javaName);
            MdParameterCategory.categories.put(category, mdParameterCategory);
            return mdParameterCategory;
        }
        
        /// <summary>
        /// Returns the short code, such as "IP", and not the constant name.
        /// </summary>
        [IKVM.Attributes.NameSig("toString", "()Ljava.lang.String;")]
        public override string ToString()
        {
            return this.category;
        }

        [HideFromJava]
        public static MdParameterCategory INTERNAL_PARAMETER
        {
            get
            {
                return MdParameterCategory.@internal;
            }
        }

        [LineNumberTable(new byte[] {159, 187, 138, 116, 116, 116, 116, 116, 
        116})]
        static MdParameterCategory()
        {
            // The map must exist before any create call below, since create reads and writes it.
            // Each following line registers one built-in code with its constant name.
            MdParameterCategory.categories = new HashMap();
            MdParameterCategory.orderedList = MdParameterCategory.create("OL", "ORDERED_LIST");
            MdParameterCategory.unorderedList = MdParameterCategory.create("UL", "UNORDERED_LIST");
            MdParameterCategory.atomic = MdParameterCategory.create("AT", "ATOMIC");
            MdParameterCategory.collection = MdParameterCategory.create("CO", "COLLECTION");
            MdParameterCategory.@internal = MdParameterCategory.create("IP", "INTERNAL_PARAMETER");
            MdParameterCategory.choice = MdParameterCategory.create("1O", "CHOICE");
            
        }
        
        [HideFromJava]
        public static MdParameterCategory CHOICE
        {
            get
            {
                return MdParameterCategory.choice;
            }
        }
        
        /// <summary>
        /// Static registry from code string to instance. It fills as create meets new codes.
        /// </summary>
        [Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/metadata/MdParameterCategory;>;")]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static Map categories;

        internal static MdParameterCategory @internal;

        internal static MdParameterCategory choice;

        internal static MdParameterCategory orderedList;

        internal static MdParameterCategory unorderedList;

        internal static MdParameterCategory atomic;

        internal static MdParameterCategory collection;
        
        [HideFromJava]
        public static MdParameterCategory ORDERED_LIST
        {
            get
            {
                return MdParameterCategory.orderedList;
            }
        }

        [HideFromJava]
        public static MdParameterCategory UNORDERED_LIST
        {
            get
            {
                return MdParameterCategory.unorderedList;
            }
        }
        
        /// <summary>
        /// Short code, used as the map key and returned by ToString.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private string category;

        /// <summary>
        /// Constant name, returned by mapToConstant.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private string javaName;

        [HideFromJava]
        public static MdParameterCategory ATOMIC
        {
            get
            {
                return MdParameterCategory.atomic;
            }
        }

        [HideFromJava]
        public static MdParameterCategory COLLECTION
        {
            get
            {
                return MdParameterCategory.collection;
            }
        }
    }
}
namespace dramevel.ip.bi.bundle.service.generic {
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;

    using System;

    using java;
    using java.io;
    using java.lang;
    using java.text;
    using java.util;

    using dramevel.ip.bi.@base.bundle;
    using dramevel.ip.bi.@base.bundle.impl;
    using dramevel.ip.bi.@base.application;
    using dramevel.ip.bi.@base.application.service;
    using dramevel.ip.bi.@base.application.service.impl.statistic;
    using dramevel.ip.bi.@base.application.service.impl.service;
    using dramevel.ip.bi.@base.application.service.impl.application;
    using dramevel.ip.bi.@base.application.service.rfcproxy.@base;
    using dramevel.ip.bi.@base.application.customerexits.rfcproxy.impl;

    /// <summary>
    /// Registers the services and admin parameters of this bundle with the RegistratorBase it
    /// extends.
    /// </summary>
    public class Registrator : RegistratorBase 
    {
        [LineNumberTable(new byte[] {159, 170, 103})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Registrator(IActivatorBase activatorBase)
            : base(activatorBase)
        {
        }
        
        /// <summary>
        /// Returns a new list of two application properties on each call: the master system type
        /// and the statistic session id.
        /// </summary>
        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/base/rsadmin/RSAdminParameter;>;")]
        [LineNumberTable(new byte[] {159, 185, 102, 108, 108})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override List collectRsAdminParameters()
        {
            ArrayList arrayList;
            ((List)(arrayList = new ArrayList())).add(ApplicationProperties.PROPERTY_MASTER_SYSTEM_TYPE);
            ((List)arrayList).add(ApplicationProperties.PROPERTY_STATISTIC_SESSION_ID);
            return arrayList;
        }
        
        /// <summary>
        /// Adds six service classes, each under string keys. Five calls pass two keys, and the
        /// RFC_ACCESS call passes one key with the class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {159, 175, 122, 122, 122, 122, 117, 122})]
        public override void initialize()
        {
            this.addService("SERVER_STATISTIC", "BW", ikvm.runtime.Util.getClassFromTypeHandle(typeof(StatisticService).TypeHandle));
            this.addService("SERVICE_VALIDATION_DATA_WRITER", "BW", ikvm.runtime.Util.getClassFromTypeHandle(typeof(ServiceValidationDataWriter).TypeHandle));
            this.addService("RFC_FUNCTION_MODULE", "RSWR_SERVICE_DISPATCHER_TEST", ikvm.runtime.Util.getClassFromTypeHandle(typeof(RfcDispatcherServiceTest).TypeHandle));
            this.addService("MASTER_SYSTEM_SETTINGS", "BW", ikvm.runtime.Util.getClassFromTypeHandle(typeof(BWMasterSystemSettingsService).TypeHandle));
            this.addService("RFC_ACCESS", ikvm.runtime.Util.getClassFromTypeHandle(typeof(RfcService).TypeHandle));
            this.addService("CUSTOMER_EXIT", "ABAP_CLASS", ikvm.runtime.Util.getClassFromTypeHandle(typeof(RfcExitService).TypeHandle));
        }
    }
}
