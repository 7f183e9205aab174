/*
 * Holds the singleton "Definition" convention set, with static access to four other convention
 * singletons and two name constants.
 */
using System;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention
{
	public class InaConventionsDefinition:AbstractInaConventions
	{
        /// <summary>
        /// Static initializers run in textual order, so these four are already set when INSTANCE is
        /// constructed.
        /// </summary>
        internal static InaConventionsResultSetFeatureRequest resultSetFeatureRequest = InaConventionsResultSetFeatureRequest.getInstance();
        internal static InaConventionsSort sort = InaConventionsSort.getInstance();
        internal static InaConventionsDynamicFilter dynamicFilter = InaConventionsDynamicFilter.getInstance();
        internal static InaConventionsReadMode readMode = InaConventionsReadMode.getInstance();
        /// <summary>
        /// Because the constructor is private, other classes reach this object only through
        /// getInstance.
        /// </summary>
        private static InaConventionsDefinition INSTANCE = new InaConventionsDefinition("Definition");
        public const System.String DIMENSIONS = "Dimensions";
        public const System.String QUERY_DATACELLS = "QueryDataCells";

        public static InaConventionsDefinition getInstance()
        {
            return INSTANCE;
        }

        /// <summary>The following methods are only provided for convenience (in combination with usage of static imports)
        /// 
        /// </summary>
        public static InaConventionsResultSetFeatureRequest RESULT_SET_FEATURE_REQUEST
        {
            get
            {
                return resultSetFeatureRequest;
            }
        }

        public static InaConventionsSort SORT
        {
            get
            {
                return sort;
            }
        }
        public static InaConventionsDynamicFilter DYNAMIC_FILTER
        {
            get
            {
                return dynamicFilter;
            }
        }
        public static InaConventionsReadMode READ_MODE
        {
            get
            {
                return readMode;
            }
        }

        private InaConventionsDefinition(System.String name)
            : base(name)
        {
        }
	}
}
