/*
 * Extends the CSV export settings with query-view options: a flag for including state XML, a list
 * of excluded characteristics and, per characteristic, a list of exported hierarchies. The
 * collections are handed out directly rather than through setters, so callers fill them by adding
 * to the returned lists.
 */
using System.Collections.Generic;

using java;

using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.export;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;

namespace dramevel.ip.bi.bicsmodules.export.impl {
    public sealed class CSVQueryViewExportConfiguration : CSVExportConfiguration, ICSVQueryViewExportConfiguration {

        private bool withStateXml;

        /// <summary>
        /// Keyed by characteristic through HashMap lookup, so matching relies on the
        /// characteristic's equals and hashCode.
        /// </summary>
        private readonly global::java.util.Map exportedHierarchies;

        private global::java.util.List excludedCharacteristics;

        internal CSVQueryViewExportConfiguration() {
            withStateXml = false;
            exportedHierarchies = new global::java.util.HashMap();
        }

        public void setWithStateXml(bool withState) {
            withStateXml = withState;
        }

        public bool isWithStateXml() {
            return withStateXml;
        }

        public global::java.util.List getExcludedCharacteristics() {
            // Created on first request and then reused, so items added through the returned list
            // stay in the configuration.
            if (excludedCharacteristics == null) {
                excludedCharacteristics = new global::java.util.ArrayList();
            }
            return excludedCharacteristics;
        }

        internal global::java.util.Map getExportedHierarchies() {
            return exportedHierarchies;
        }

        public global::java.util.List getExportedHierarchies(dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic chara) {
            if (exportedHierarchies.containsKey(chara)) {
                return (global::java.util.List)exportedHierarchies.get(chara);
            }
             else {
                global::java.util.ArrayList ehs = new global::java.util.ArrayList();
                exportedHierarchies.put(chara, ehs);
                return ehs;
            }
        }
    }
}
