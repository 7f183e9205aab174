/*
 * Holds the naming conventions for a result-set feature request: string constants for its JSON
 * keys and values, and links to the subset-description and returned-data-selection conventions.
 * The static constructor fetches those two singletons and then creates this class's single
 * instance, named "ResultSetFeatureRequest", which getInstance returns.
 */
namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention {
    using System.Runtime.CompilerServices;

    using IKVM.Attributes;

    using java;

    public class InaConventionsResultSetFeatureRequest : AbstractInaConventions {
        /// <summary>
        /// Fetched once from the related conventions' getInstance during static initialization and
        /// exposed through read-only properties.
        /// </summary>
        internal static InaConventionsSubSetDescription subsetDescription;
        internal static InaConventionsReturnedDataSelection returnedDataSelection;
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static InaConventionsResultSetFeatureRequest INSTANCE;
        /// <summary>
        /// These are const, so their values are copied into the code that uses them; a change takes
        /// effect there only when that code is rebuilt.
        /// </summary>
        public const string MAX_RESULT_RECORDS = "MaxResultRecords";
        public const string USE_DEFAULT_ATTRIBUTE_KEY = "UseDefaultAttributeKey";
        public const string RESULT_FORMAT = "ResultFormat";
        public const string RESULT_ENCODING = "ResultEncoding";
        public const string RESULT_ENCODING_AUTO = "Auto";
        public const string RESULT_FORMAT_2 = "Version2";
    
        [LineNumberTable(new byte[] { 
            159, 164, 103
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private InaConventionsResultSetFeatureRequest(string name)
            : base(((string)(name))) {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public static void __clinit()
        {
        }
        
        [LineNumberTable(new byte[] { 
            159, 147, 138, 234, 82
        })]
        static InaConventionsResultSetFeatureRequest() {
            // The two related conventions are fetched before INSTANCE is created, so they are
            // already set when the instance is built.
            subsetDescription = InaConventionsSubSetDescription.getInstance();
            returnedDataSelection = InaConventionsReturnedDataSelection.getInstance();
            INSTANCE = new dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention.InaConventionsResultSetFeatureRequest("ResultSetFeatureRequest");
        }
        
        public static InaConventionsSubSetDescription SUBSET_DESCRIPTION { [HideFromJava] get { return subsetDescription; } }
        public static InaConventionsReturnedDataSelection RETURNED_DATA_SELECTION { [HideFromJava] get { return returnedDataSelection; } }

        /// <summary>
        /// Internal, so only code in the same assembly can get the shared instance.
        /// </summary>
        internal static InaConventionsResultSetFeatureRequest getInstance() {
            return INSTANCE;
        }
    }
}
