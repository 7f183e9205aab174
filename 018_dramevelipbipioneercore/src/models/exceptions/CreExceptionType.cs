/*
 * Exception kinds: rules-based, values-based or patterns-based.
 */
using System;

namespace dramevel.ip.bi.pioneer.core.models.exceptions
{
    [System.Serializable]
    public enum CreExceptionType
    {
        RulesBased = 0,
        ValuesBased = 1,
        PatternsBased = 2
    }
}
