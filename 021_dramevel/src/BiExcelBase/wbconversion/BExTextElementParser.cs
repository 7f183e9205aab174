/*
 * Turns a list of XML text-element strings into a SortedDictionary whose keys fix the display
 * order. Each string is parsed by ParseTextElement into an element with a symbol type, ID and
 * value type. Constants are keyed by the numeric value of the BExTextElementConstant member named
 * by their ID, and with onlyConstants that is the whole result. Otherwise, variable elements
 * follow from key 0 in the order the data provider lists its variables. Filter elements then
 * follow from key 1000 in NaturalStringComparer order of their IDs, each checked against the
 * provider's dimensions. Non-constant elements that match neither step are left out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;
using dramevel.ip.bi.pioneer.excel.wbconversion.model;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.utils.Comparers;
using dramevel.ip.bi.pioneer.excel;

namespace BiExcelBase.wbconversion
{
    public static class BExTextElementParser
    {
        internal static SortedDictionary<int, model.TextElements.BExTextElement> ParseTextElements(List<string> textElements, IBExDataProvider dataProvider, bool onlyConstants)
        {
            // Null or empty input yields null rather than an empty dictionary, so callers must
            // check for null.
            if (textElements == null || textElements.Count == 0)
                return null;

            var result = new SortedDictionary<int, model.TextElements.BExTextElement>();
            // Holds every non-constant element by ID until the variable and filter steps place it.
            // A repeated ID makes Add throw.
            var orderedTempStructure = new Dictionary<string, model.TextElements.BExTextElement>();
            foreach (var te in textElements)
            {
                // Strings whose fields fail to parse come back null and are skipped.
                var parsedTextElement = ParseTextElement(te);
                if (parsedTextElement != null)
                {
                    if (parsedTextElement.Value.SymbolType == model.TextElements.BExSymbolType.Constant)
                    {
                        // The ID must name a BExTextElementConstant member, or Enum.Parse throws.
                        // Two constants with the same ID make Add throw.
                        var position = (model.TextElements.BExTextElementConstant)Enum.Parse(typeof(model.TextElements.BExTextElementConstant), parsedTextElement.Value.ID);
                        result.Add((int)position, parsedTextElement.Value);
                    }
                    else
                    {
                        orderedTempStructure.Add(parsedTextElement.Value.ID, parsedTextElement.Value);
                    }
                }
            }
            // dataProvider is not used before this return, so only this path works without a
            // provider.
            if (onlyConstants)
                return result;

            //Add all the variables first
            var variableCount = 0;
            // For variables [A, B] with elements VARIABLE_A, VARVALUE_A and VARVALUE_B present,
            // the keys become 0, 1 and 2. A variable without elements takes no key, and a null
            // variable list counts as empty.
            foreach (var variable in dataProvider.GetVariables() ?? new List<string>())
            {
                var key = "VARIABLE_" + variable;
                if (orderedTempStructure.ContainsKey(key))
                {
                    result.Add(variableCount, orderedTempStructure[key]);
                    variableCount++;
                }
                key = "VARVALUE_" + variable;
                if (orderedTempStructure.ContainsKey(key))
                {
                    result.Add(variableCount, orderedTempStructure[key]);
                    variableCount++;
                }
            }

            //Add the rest
            var secondElementCounter = 1000;
            // Filters take keys 1000, 1001 and so on, which places them after the variables. Other
            // non-constant symbol types are never copied into the result.
            var sortedFilters = orderedTempStructure.Where(nc => nc.Value.SymbolType == model.TextElements.BExSymbolType.Filter)
                                                    .OrderBy(nc => nc.Key, new NaturalStringComparer());
            var dimensions = dataProvider.GetDimensions()?.Select(d => "FILTER_" + d).ToList() ?? new List<string>();
            foreach (var te in sortedFilters)
            {
                result.Add(secondElementCounter, te.Value);
                secondElementCounter++;
                // A filter whose ID is not "FILTER_" plus a provider dimension is still kept; only
                // a warning is logged.
                if (!dimensions.Contains(te.Value.ID))
                {
                    CoLogger.Write("BEx Workbook Conversion Info: Dimension of filter " + te.Value.ID + " couldn't get verified.", CoLogger.Severity.Warning, null);
                }
            }
            return result;
        }

        /// <summary>
        /// Only the field reads are inside the try. Malformed XML throws from Load to the caller,
        /// while an unknown Type or ValueType name is logged and returns null.
        /// </summary>
        internal static model.TextElements.BExTextElement? ParseTextElement(string xmlString)
        {
            var xmlDocument = new XmlDocument();
            using (var xmlReader = DrameVel.Cof.Framework.Utilities.FortifiedXmlReaderFactory.Create(new StringReader(xmlString)))
            {
                xmlDocument.Load(xmlReader);
            }
            var node = xmlDocument.DocumentElement;

            try
            {
                var textElement = new model.TextElements.BExTextElement();
                var symbolType = CoUtils.GetNodeValueAsString(node, "Type");
                textElement.SymbolType = (model.TextElements.BExSymbolType)Enum.Parse(typeof(model.TextElements.BExSymbolType), symbolType);
                textElement.ID = CoUtils.GetNodeValueAsString(node, "ID");
                var valueType = CoUtils.GetNodeValueAsString(node, "ValueType");
                // When the ValueType lookup yields null, the element is marked Undefined instead
                // of failing.
                if (valueType != null)
                    textElement.ValueType = (model.TextElements.BExValueType)Enum.Parse(typeof(model.TextElements.BExValueType), valueType);
                else
                    textElement.ValueType = model.TextElements.BExValueType.Undefined;

                return textElement;
            }
            catch (Exception exc)
            {
                CoLogger.Write("BEx Workbook Conversion Error: Couldn't parse text element", exc, CoLogger.Severity.Error, null, false);
                return null;
            }
        }
    }
}
