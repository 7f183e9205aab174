/*
 * Defines five statistic event types for data-provider work. Each is created with a numeric code,
 * a display text and the DATA_PROVIDER handle type. The codes run one after another from 13001 to
 * 13005, in the order the fields are declared.
 */
using System.Runtime.CompilerServices;
using dramevel.ip.bi.@base.application.statistic;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess
{
    public interface IStatisticEventTypes
    {
        /// <summary>
        /// Each create call runs during the interface's static initialization, in the order
        /// written.
        /// </summary>
        public static readonly StatisticEventType GET_MEMBERS = StatisticEventType.create(13001, "Get members", StatisticHandleType.DATA_PROVIDER);

        public static readonly StatisticEventType SETUP_INITIAL_STATE = StatisticEventType.create(13002, "Setup initial state", StatisticHandleType.DATA_PROVIDER);

        public static readonly StatisticEventType GET_RESULT_SET = StatisticEventType.create(13003, "Get result set", StatisticHandleType.DATA_PROVIDER);

        public static readonly StatisticEventType LOAD_STATE = StatisticEventType.create(13004, "Load state", StatisticHandleType.DATA_PROVIDER);

        public static readonly StatisticEventType GET_PROVIDER_RESULT_SET = StatisticEventType.create(13005, "Get provider result set", StatisticHandleType.DATA_PROVIDER);

        [HideFromJava]
        sealed class __Fields
        {
            /// <summary>
            /// The copies are listed in a different order than the declarations. This does no harm,
            /// because the first read of an interface field runs the whole interface initializer
            /// before any value is copied, so all five copies receive created instances.
            /// </summary>
            static __Fields()
            {
                SETUP_INITIAL_STATE = IStatisticEventTypes.SETUP_INITIAL_STATE;
                LOAD_STATE = IStatisticEventTypes.LOAD_STATE;
                GET_MEMBERS = IStatisticEventTypes.GET_MEMBERS;
                GET_RESULT_SET = IStatisticEventTypes.GET_RESULT_SET;
                GET_PROVIDER_RESULT_SET = IStatisticEventTypes.GET_PROVIDER_RESULT_SET;
            }

            private __Fields()
            {
            }

            public static readonly StatisticEventType SETUP_INITIAL_STATE;

            public static readonly StatisticEventType LOAD_STATE;

            public static readonly StatisticEventType GET_MEMBERS;

            public static readonly StatisticEventType GET_RESULT_SET;

            public static readonly StatisticEventType GET_PROVIDER_RESULT_SET;
        }
    }
}
