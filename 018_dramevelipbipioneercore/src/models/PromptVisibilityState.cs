/*
 * Serializable record saying whether a named variable's prompt is visible for a given data
 * provider.
 */
using System;

namespace dramevel.ip.bi.pioneer.core.models
{
    [Serializable]
    public struct PromptVisibilityState
    {
        public string Variable;
        public string DataProvider;
        public bool Visibility;
    }
}
