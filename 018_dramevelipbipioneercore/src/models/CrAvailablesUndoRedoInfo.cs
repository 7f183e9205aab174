/*
 * Serializable record that pairs a query view reference key with a state XML string; the
 * parameterless constructor leaves both null.
 */
using System;

namespace dramevel.ip.bi.pioneer.core.models
{
    [Serializable]
    public class CrAvailablesUndoRedoInfo
    {
        public String QueryViewRefKey;
        public String StateXml;

        public CrAvailablesUndoRedoInfo()
        {
        }

        public CrAvailablesUndoRedoInfo(String iQueryViewRefKey, String iStateXml)
        {
            QueryViewRefKey = iQueryViewRefKey;
            StateXml = iStateXml;
        }
    }
}
