/*
 * Keeps, per chart cell reference key, the dimension key and name, sheet address and series index
 * of a chart series. UpdateMappingList drops entries for series that are gone, keeps each
 * remaining series' index unless another series already took it, and gives the rest the smallest
 * free positive integers. AddMapping writes each entry, for both the update and Deserialize, and
 * GetSeriesIndex and GetSheetAddress read the result. Serialize and Deserialize round-trip the
 * dictionary as a GridMapping element holding one MappingInformation element per entry.
 */
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.excel.models.charts;
using dramevel.ip.bi.pioneer.excel.utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace BiExcelBase.charts
{
    public class EaChartGridMapper
    {
        //
        // Private members
        //

        // This dictionary uses the cell reference by key to look up the related dimensions informations.
        // This is used as a link information between a BubbleChart's series and the source of the data.
        private Dictionary<string, MappingInformation> _mapping = new Dictionary<string, MappingInformation>();

        /// <summary>
        /// Element name Serialize writes around the entries; Deserialize receives that node from
        /// its caller and does not check its name.
        /// </summary>
        public static string XmlNodeNameChartGridMapping = "GridMapping";

        //
        // Private methods
        //

        private void PrintInformation(string message)
        {
            // All logging in this class is at Verbose severity.
            CoLogger.Write(message, CoLogger.Severity.Verbose, null);
        }

        /// <summary>
        /// Returns a new dictionary holding only entries whose key is the CellRefKey of some series
        /// in the list; _mapping itself is untouched here, and the caller replaces it with the
        /// result. Example: keys A, B, C with series A and C give a dictionary with A and C.
        /// </summary>
        private Dictionary<string, MappingInformation> DeleteObsoleteMappingInformation(List<EaChartSeries> seriesList)
        {
            var keys = seriesList.Select(x => x.CellRefKey).ToList();
            var mapping = _mapping
                .Where(x => keys.Contains(x.Key))
                .ToDictionary(x => x.Key, x => x.Value);

            // Logging happens only when at least one entry survives.
            if (mapping.Values.Count > 0)
            {
                PrintInformation("============================");
                PrintInformation("Updated mapping information:");
                PrintInformation("============================");
                foreach (MappingInformation mappingInformation in mapping.Values)
                {
                    PrintInformation(mappingInformation.ToString());
                }
                PrintInformation("===============================");
            }
            return mapping;
        }

        //
        // Public methods
        //

        // Add a new entry to the dictionary.
        public void AddMapping(string cellRefKey, string dimensionKey, string dimensionName, string sheetAddress, int seriesIndex)
        {
            // Empty or whitespace keys also raise ArgumentNullException; dimensionKey and
            // dimensionName are not checked and may be null.
            if (string.IsNullOrWhiteSpace(cellRefKey)) throw new ArgumentNullException(nameof(cellRefKey));

            if (string.IsNullOrWhiteSpace(sheetAddress)) throw new ArgumentNullException(nameof(sheetAddress));

            // The constructor takes seriesIndex before sheetAddress, the reverse of this method's
            // parameter order.
            MappingInformation newMapping = new MappingInformation(cellRefKey, dimensionKey, dimensionName, seriesIndex, sheetAddress);

            MappingInformation oldMapping;
            // An existing entry is always replaced below; this branch only decides whether to log,
            // and a change to DimensionName or SheetAddress alone is replaced without a log line.
            if (_mapping.TryGetValue(cellRefKey, out oldMapping))
            {
                // Write something to the log in case this method wants to override existing values
                // with new ones that do not match the old ones.
                // This could happened quite often because we are copying the existing members of
                // a dimension up to an existing number of members in the grid.

                if (oldMapping.CellReference != newMapping.CellReference
                    || oldMapping.DimensionKey != newMapping.DimensionKey
                    || oldMapping.SeriesIndex != newMapping.SeriesIndex)
                {
                    PrintInformation("===============================================================");
                    PrintInformation("Replacing mapping information for cell reference " + cellRefKey + ":");
                    PrintInformation("===============================================================");
                    PrintInformation(string.Format("OLD: {0}", _mapping[cellRefKey]));
                    PrintInformation(string.Format("NEW: {0}", newMapping));
                    PrintInformation("===============================================================");
                }
            }
            _mapping[cellRefKey] = newMapping;
        }

        public void UpdateMappingList(List<EaChartSeries> seriesList)
        {
            // Pruning runs first, so GetSeriesIndex below sees only entries for series still
            // present.
            _mapping = DeleteObsoleteMappingInformation(seriesList);

            // Update the dictionary using the new series list.
            // Try to create a unique one-to-one mapping for quick global lookup of charts data points to original cell values.
            // For chart points referring to cell addresses without a numerical representation we use increasing positive integer numbers.
            List<EaChartSeries> missingSeries = new List<EaChartSeries>();
            // Indexes claimed in this pass; a series whose stored index is already here loses it
            // and is renumbered.
            HashSet<int> usedSeriesIndexes = new HashSet<int>();
            foreach (EaChartSeries series in seriesList)
            {
                // Returns -1 for unknown keys and logs a not-found line for each new series.
                var index = GetSeriesIndex(series.CellRefKey);
                // A stored index of 0 is kept, while new numbers handed out below start at 1.
                if (index < 0)
                {
                    missingSeries.Add(series);
                }
                else if (usedSeriesIndexes.Contains(index))
                {
                    // We already have a mapping for this chart point index, but for another cell.
                    // E.g. for the 2nd axis we also need a y-Axis, but without values, but the same index.
                    missingSeries.Add(series);
                }
                else
                {
                    // Re-adding refreshes dimension texts and sheet address while keeping the same
                    // index.
                    usedSeriesIndexes.Add(index);
                    // Add a new mapping entry for this cell.
                    AddMapping(series.CellRefKey, series.CharacteristicMemberDescription, series.CharacteristicDescription, series.NameAsSheetAddress, index);
                }
            }
            // Missing series get the smallest unused integers from 1 upward, in list order.
            // Example: A kept 2, B also had 2 and C is new; B then gets 1, 2 is skipped, and C
            // gets 3.
            var i = 1;
            // Ends because each pass either assigns the first missing series or moves i past a
            // used number, and the used set is finite.
            while(missingSeries.Count > 0)
            {
                if (!usedSeriesIndexes.Contains(i))
                {
                    // If two series share a CellRefKey, the later assignment overwrites the
                    // earlier entry, while the earlier index stays marked as used.
                    EaChartSeries series = missingSeries[0];
                    usedSeriesIndexes.Add(i);
                    // An empty CellRefKey or NameAsSheetAddress makes AddMapping throw, leaving
                    // _mapping pruned and only partly updated.
                    AddMapping(series.CellRefKey, series.CharacteristicMemberDescription, series.CharacteristicDescription, series.NameAsSheetAddress, i);
                    missingSeries.RemoveAt(0); 
                }
                i++;
            }
        }

        /// <summary>
        /// Unlike GetSeriesIndex, a missing key is logged and then raised as KeyNotFoundException.
        /// </summary>
        public string GetSheetAddress(string cellRefKey)
        {
            if (_mapping.TryGetValue(cellRefKey, out MappingInformation mappingInformation))
            {
                return mappingInformation.SheetAddress;
            }
            PrintInformation("Requested cell reference " + cellRefKey + " not found!");
            throw new KeyNotFoundException("Requested cell reference " + cellRefKey + " not found!");
        }

        /// <summary>
        /// Returns -1 for a key with no entry; UpdateMappingList relies on this negative value to
        /// detect new series.
        /// </summary>
        public int GetSeriesIndex(string cellRefKey)
        {
            if (_mapping.TryGetValue(cellRefKey, out MappingInformation mappingInformation))
            {
                return mappingInformation.SeriesIndex;
            }
            PrintInformation("Requested cell reference " + cellRefKey + " not found!");
            return -1;
        }

        /// <summary>
        /// Dumps all current entries to the log, in the dictionary's enumeration order.
        /// </summary>
        public void PrintMappingInformation()
        {
            PrintInformation("===============================");
            PrintInformation("Chart Grid Mapping Information:");
            PrintInformation("===============================");

            foreach (MappingInformation mappingInformation in _mapping.Values)
            {
                PrintInformation(mappingInformation.ToString());
            }
            PrintInformation("===============================");
        }

        /// <summary>
        /// Entries are merged into the existing mapping rather than replacing it, and read entries
        /// overwrite ones with the same cell reference.
        /// </summary>
        public void Deserialize(XmlNode xmlNode)
        {
            // A missing node leaves the dictionary unchanged.
            if (xmlNode == null)
            {
                CoLogger.Write("No ChartGridMapping information contained in Workbook", CoLogger.Severity.Verbose, null);
                return;
            }

            // Any exception stops reading the remaining child nodes, is logged and is not
            // rethrown; entries added before the failure remain.
            try
            {
                int counter = 0;
                foreach (XmlNode node in xmlNode.ChildNodes)
                {
                    MappingInformation mappingInformation = MappingInformation.Deserialize(node);
                    AddMapping(mappingInformation.CellReference, mappingInformation.DimensionKey, mappingInformation.DimensionName, mappingInformation.SheetAddress, mappingInformation.SeriesIndex);
                    counter++;
                }
                PrintInformation($"Deserialized successfully data of {counter} ChartMapping objects.");
            }
            catch(Exception e)
            {
                PrintInformation($"Cannot deserialize Chart Mapping Information: " + e.Message);
            }
        }

        /// <summary>
        /// Deserialize expects to be handed the element written here so it can walk its children.
        /// </summary>
        public void Serialize(XmlWriter xmlWriter)
        {
            // Document element.
            xmlWriter.WriteStartElement(XmlNodeNameChartGridMapping);

            foreach (MappingInformation mappingInformation in _mapping.Values)
            {
                mappingInformation.Serialize(xmlWriter);
            }

            // Close Document element.
            xmlWriter.WriteEndElement();
        }

        //
        // Private Classes
        //

        private class MappingInformation
        {
            //
            // Properties
            //
            public string CellReference { get; private set; } // key
            /// <summary>
            /// Set only by the constructor, so an entry is never changed in place; AddMapping
            /// replaces the whole object.
            /// </summary>
            public string DimensionKey { get; private set; }
            public string DimensionName { get; private set; }
            public string SheetAddress { get; private set; }
            public int SeriesIndex { get; private set; }

            //
            // Constructors
            //

            public MappingInformation(string cellReference, string dimensionKey, string dimensionName, int seriesIndex, string sheetAddress)
            {
                CellReference = cellReference;
                DimensionKey = dimensionKey;
                DimensionName = dimensionName;
                SeriesIndex = seriesIndex;
                SheetAddress = sheetAddress;
            }

            //
            // Override methods
            //

            public override string ToString()
            {
                // Used as the text of every log line that shows an entry.
                return string.Format("CellReference:'{0}' | DimensionKey:'{1}' | DimensionName:'{2}' ==> SeriesIndex:'{3}' | SheetAddress:'{4}'",
                    CellReference, DimensionKey, DimensionName, SeriesIndex, SheetAddress);
            }

            //
            // Public methods
            //

            /// <summary>
            /// Deserialize Cell-/Chart-Information
            /// </summary>
            /// <param name="xmlNode"></param>
            public static MappingInformation Deserialize(XmlNode xmlNode)
            {
                // These element names must match the ones Serialize writes for a round trip to
                // work.
                var cellReference = CoUtils.GetNodeValueAsString(xmlNode, "CellReference");
                var dimensionKey = CoUtils.GetNodeValueAsString(xmlNode, "DimensionKey");
                var dimensionName = CoUtils.GetNodeValueAsString(xmlNode, "DimensionName");
                var sheetAddress = CoUtils.GetNodeValueAsString(xmlNode, "SheetAddress");
                var seriesIndex = CoUtils.GetNodeValueAsInt(xmlNode, "SeriesIndex");
                return new MappingInformation(cellReference, dimensionKey, dimensionName, seriesIndex, sheetAddress);
            }

            /// <summary>
            /// Writes a MappingInformation element with five child elements, one per property.
            /// </summary>
            public void Serialize(XmlWriter xmlWriter)
            {
                // Document element.
                xmlWriter.WriteStartElement("MappingInformation");

                // Cell Value
                xmlWriter.WriteElementString("CellReference", this.CellReference);
                xmlWriter.WriteElementString("DimensionKey", this.DimensionKey);
                xmlWriter.WriteElementString("DimensionName", this.DimensionName);
                xmlWriter.WriteElementString("SheetAddress", this.SheetAddress);
                // Stored as text; Deserialize reads it back with GetNodeValueAsInt.
                xmlWriter.WriteElementString("SeriesIndex", this.SeriesIndex.ToString());

                // Close Document element.
                xmlWriter.WriteEndElement();
            }
        }
    }
}
