/*
 * Maps BICS result set states onto a fixed set of shared instances, each carrying a message key
 * for a localized in-place message. Each instance registers itself in a static dictionary keyed by
 * its BICS state while the static fields are being initialized. Translate looks states up in that
 * dictionary and falls back to the UNSPECIFIED instance for a null or unregistered state.
 */
using System.Collections.Generic;

using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.core.models
{
    /// <summary>
    /// Pioneer equivalents to BICS object ResultSetState.
    /// </summary>
    [System.Serializable]
    public class CrResultSetState
    {
        /// <summary>
        /// Private, so only the static fields below are ever built; the lookup dictionary is filled
        /// as a side effect of constructing them.
        /// </summary>
        private CrResultSetState(string iKey, string iMessageKey, ResultSet.State iBicsState)
        {
            mKey = iKey;
            mMessageKey = iMessageKey;
            mBicsState = iBicsState;
            // The dictionary is created lazily here because the constructor runs during static
            // field initialization. msDicByBics has no initializer of its own, so nothing resets
            // it after the first instance has registered.
            if (msDicByBics == null)
            {
                msDicByBics = new Dictionary<ResultSet.State, CrResultSetState>();
            }
            if (iBicsState != null) // for the generic one we have no equivalent in BICS
            {
                // Dictionary.Add throws on a duplicate key, so two instances for the same BICS
                // state would make type initialization fail.
                msDicByBics.Add(iBicsState, this);
            }
        }

        public static CrResultSetState Translate(ResultSet.State iBicsState)
        {
            CrResultSetState crResultSetState = null;
            if (iBicsState != null)
            {
                // TryGetValue leaves crResultSetState null on a miss, and the next check turns
                // that into UNSPECIFIED.
                msDicByBics.TryGetValue(iBicsState, out crResultSetState);
            }
            if (crResultSetState == null)
            {
                crResultSetState = UNSPECIFIED;
            }
            return crResultSetState;
        }

        public string GetInplaceMessage()
        {
            // The second argument is the fallback text passed along with the message key.
            return CoLanguageOptions.GetLocalizedText(mMessageKey, "Default text for ResultSetState");
        }

        private string mKey;
        private string mMessageKey;
        private ResultSet.State mBicsState;

        private static Dictionary<ResultSet.State, CrResultSetState> msDicByBics;

        public static readonly CrResultSetState DATA_AVAILABLE = new CrResultSetState("DATA_AVAILABLE", "msg.RsStateAvailable", ResultSet.State.DATA_AVAILABLE);
        public static readonly CrResultSetState NO_DATA_AVAILABLE = new CrResultSetState("NO_DATA_AVAILABLE", "msg.RsStateNotAvailable", ResultSet.State.NO_DATA_AVAILABLE);
        public static readonly CrResultSetState SIZE_LIMIT_EXCEEDED = new CrResultSetState("SIZE_LIMIT_EXCEEDED", "msg.RsStateSizeLimitExce", ResultSet.State.SIZE_LIMIT_EXCEEDED);
        public static readonly CrResultSetState UNSUBMITTED_VARIABLES = new CrResultSetState("UNSUBMITTED_VARIABLES", "msg.RsStateUnSubmittedVa", ResultSet.State.UNSUBMITTED_VARIABLES);
        public static readonly CrResultSetState USER_NOT_AUTHORIZED = new CrResultSetState("USER_NOT_AUTHORIZED", "msg.RsStateUserNotAuth", ResultSet.State.USER_NOT_AUTHORIZED);
        public static readonly CrResultSetState DATA_ACCESS_PROBLEMS = new CrResultSetState("DATA_ACCESS_PROBLEMS", "msg.RsStateDataAccessPro", ResultSet.State.DATA_ACCESS_PROBLEMS);
        public static readonly CrResultSetState INVALID_QUERY_VIEW_STATE = new CrResultSetState("INVALID_QUERY_VIEW_STATE", "msg.RsStateInvalideQuery", ResultSet.State.INVALID_QUERY_VIEW_STATE);
        public static readonly CrResultSetState INVALID_VARIABLE_VALUES = new CrResultSetState("INVALID_VARIABLE_VALUES", "msg.RsStateVarValuesInvalid", ResultSet.State.INVALID_VARIABLE_VALUES);
        /// <summary>
        /// Passes null as the BICS state, so this instance is never registered; Translate hands it
        /// out for a null or unknown state.
        /// </summary>
        public static readonly CrResultSetState UNSPECIFIED = new CrResultSetState("UNSPECIFIED", "msg.RsStateUnspecified", null);
    }
}
