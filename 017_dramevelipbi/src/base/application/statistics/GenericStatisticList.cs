/*
 * Collects named statistic entries for one region, counts clean-up passes and renders everything
 * as an HTML report. Entries are added and looked up by string key. Each clean-up notification
 * bumps the list's own counter and is forwarded to every stored entry. clean() starts over with an
 * empty map and a zero counter, so writeHtml reports what accumulated since construction or the
 * last clean().
 */
using dramevel.ip.bi.util.builder.bi;
using java;

namespace dramevel.ip.bi.@base.application.statistics {
    public class GenericStatisticList : java.lang.Object {
        /// <summary>
        /// Maps string keys to GenericStatisticEntry objects; adding with an existing key replaces
        /// the old entry.
        /// </summary>
        private java.util.HashMap entries;
        /// <summary>
        /// Number of notifyCleanUp calls since construction or the last clean().
        /// </summary>
        private int cleanUpCalls;
        private readonly string statRegion;

        public virtual GenericStatisticEntry getEntry(string key) {
            // Returns null for an unknown key, since HashMap.get does so for missing keys.
            return (GenericStatisticEntry) entries.@get(key);
        }

        public virtual void addEntry(string key, GenericStatisticEntry statisticEntry) {
            entries.put(key, statisticEntry);
        }

        public virtual bool containsEntry(string key) {
            return entries.containsKey(key);
        }

        public virtual void notifyCleanUp() {
            cleanUpCalls++;
            // Every entry currently stored is notified, in the map's unspecified iteration order.
            java.util.Iterator iter = entries.entrySet().iterator();
            while (iter.hasNext()) {
                java.util.MapEntry entry = (java.util.MapEntry) iter.next();
                GenericStatisticEntry value = (GenericStatisticEntry) entry.getValue();
                value.notifyCleanUp();
            }
        }

        public virtual void clean() {
            cleanUpCalls = 0;
            // A new map replaces the old one, now with default capacity instead of the 2000 used
            // by the constructor.
            entries = new java.util.HashMap();
        }

        public virtual void writeHtml(BiStringBuilder content) {
            content.append("<h1>" + statRegion + "</h1></br>");
            content.append("CleanUps: " + cleanUpCalls + "</br>");
            content.append("Entries:</br>");
            // An empty list writes a short text instead of an empty table.
            if (entries.size() > 0) {
                content.append("<table>");
                // Header columns run key, set, get, remove, clean-up, the same order writeTableRow
                // uses for each entry's values.
                content.append("<tr>");
                content.append("\n");
                content.append("<td width=600px>");
                content.append("Key");
                content.append("</td>");
                content.append("<td width=60px>");
                content.append("Count of Set");
                content.append("</td>");
                content.append("<td width=60px>");
                content.append("Count of Get");
                content.append("</td>");
                content.append("<td width=60px>");
                content.append("Count of Remove");
                content.append("</td>");
                content.append("<td width=60px>");
                content.append("Count of CleanUp");
                content.append("</td>");
                content.append("<tr>");
                content.append("\n");
                java.util.Iterator iter = entries.entrySet().iterator();
                while (iter.hasNext()) {
                    java.util.MapEntry entry = (java.util.MapEntry) iter.next();
                    string key = (string) entry.getKey();
                    GenericStatisticEntry value = (GenericStatisticEntry) entry.getValue();
                    writeTableRow(content, key, value);
                }
                content.append("</table>");
            } else {
                content.append("No Entries In Cache");
            }
        }

        /// <summary>
        /// Writes one row: the key in a 600px cell, then the entry's four counters in 60px cells.
        /// </summary>
        private void writeTableRow(BiStringBuilder @out, string key, GenericStatisticEntry entry) {
            @out.append("<tr>");
            @out.append("\n");
            @out.append("<td width=600px>");
            @out.append(key);
            @out.append("</td>");
            @out.append("<td width=60px>");
            @out.append(entry.getCountSet());
            @out.append("</td>");
            @out.append("<td width=60px>");
            @out.append(entry.getCountGet());
            @out.append("</td>");
            @out.append("<td width=60px>");
            @out.append(entry.getCountRemove());
            @out.append("</td>");
            @out.append("<td width=60px>");
            @out.append(entry.getCleanUp());
            @out.append("</td>");
            @out.append("<tr>");
            @out.append("\n");
        }

        public GenericStatisticList(string statRegion) {
            {
                // Presized for 2000 keys to limit rehashing as entries accumulate.
                entries = new java.util.HashMap(2000);
                cleanUpCalls = 0;
                this.statRegion = statRegion;
            }
        }
    }
}
