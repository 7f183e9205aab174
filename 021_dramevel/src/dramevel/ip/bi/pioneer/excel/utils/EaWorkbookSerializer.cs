using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.excel.main;
using DrameVel.Cof.Framework.Utilities;
using DrameVel.Cof.Interfaces.Logging;
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Xml;
using System.Xml.Linq;
using System.Xml.XPath;
using dramevel.ip.bi.pioneer.excel.models;
namespace dramevel.ip.bi.pioneer.excel.utils
{
    public class EaWorkbookSerializer
    {
        private readonly bool _forceLoadExcelFile;

        /// <summary>
        /// Initializes a new instance of the <see cref="EaWorkbookSerializer"/> class.
        /// </summary>
        /// <param name="forceLoadExcelFile">
        /// if set to <c>true</c> forces a fallback of loading the current excel workbook from hard disk in case a scenario in which we cannot get the instance of the running Excel application, i.e. late binding scenarios.
        /// </param>
        public EaWorkbookSerializer(bool forceLoadExcelFile = false)
        {
            this._forceLoadExcelFile = forceLoadExcelFile;
        }


        /// <summary>
        /// Gets an XmlDocument representing the current excel workbook.
        /// Returns null when no document is available!
        /// Use GetTraceFileContent(string) to linearize existing Excel documents on hard disk, i.e. PCEs (works only offline, not in late-bound scenarios)
        /// </summary>
        /// <returns></returns>
        public XmlDocument GetTraceFileContent()
        {
            return GetTraceFileContent(null);
        }

        /// <summary>
        /// Gets an XmlDocument representing either the excel workbook for the given source file
        /// or if no source file is specified the current excel workbook (Workbooks.Active).
        /// May return null when either no document is available or the given source file does not exist!
        /// </summary>
        /// <param name="sourceExcelFile">The source excel file.</param>
        /// <returns></returns>
        public XmlDocument GetTraceFileContent(string sourceExcelFile)
        {
            Application excelApp = null;
            string tempStyleXmlFilePath = string.Empty;

            try
            {
                // get active worksheet
                var wbApp = EaSession.Instance.ActiveWbApplication;
                var workbook = wbApp?.CofWorkbook?.Workbook;
                // Disk loading is only attempted when no live workbook is reachable and the caller
                // forced it or precalculation mode is on. Otherwise a missing workbook ends in the
                // warning below.
                if (workbook == null && (this._forceLoadExcelFile || CrSession.Instance.PrecalculationMode))
                {
                    /* Fallback scenario; if we cannot get a reference of the current running Excel application instance
                     * then we need to load the file from our temporary working directory, see case for saving at the end
                     * of this method... */
                    dynamic pcWorkbook = wbApp?.CofWorkbook;
                    // An explicit source file takes precedence over the file name known to the
                    // session's workbook.
                    string fileName = sourceExcelFile ?? (pcWorkbook?.PcWorkbook as dynamic)?.FileName;

                    if (string.IsNullOrEmpty(fileName))
                    {
                        throw new InvalidOperationException("'fileName' is null or empty!");
                    }

                    // start a new instance of excel doc (which is wasting a lot of time, I know... but is the only way
                    //  to actually support precalculation scenarios)
                    excelApp = (Application)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));
                    // The third argument opens the file read-only.
                    workbook = excelApp.Workbooks.Open(fileName, Missing.Value, true, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
                }

                if (workbook == null)
                {
                    TraceLog.Warn(AoPluginLogCategory.Default, "Workbook application / Workbook is null");
                    return null;
                }

                string directory = System.IO.Path.Combine(System.Environment.ExpandEnvironmentVariables("%temp%"), "Sap", "Cof");
                Exception exception;
                if (!HasWriteAccess(directory, out exception))
                {
                    throw new InvalidOperationException(String.Concat("Could not get write access to folder '", directory, "'"), exception);
                }

                // The tick count gives each call its own temporary file, so concurrent or repeated
                // calls do not overwrite each other.
                tempStyleXmlFilePath = System.IO.Path.Combine(directory, String.Format("~EaWbkSerializer_{0}.xml.tmp", DateTime.Now.Ticks));

                // Saving in the XML spreadsheet format produces the file that GetWorkbookXml
                // reads. Any failure here still reaches the finally block.
                workbook.SaveAs(tempStyleXmlFilePath, XlFileFormat.xlXMLSpreadsheet, Type.Missing, Type.Missing, true, true, XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                if (!File.Exists(tempStyleXmlFilePath))
                {
                    throw new FileNotFoundException(String.Concat("Could not locate the temporary file '", tempStyleXmlFilePath, "'"));
                }

                return GetWorkbookXml(tempStyleXmlFilePath);
            }
            finally
            {
                // excelApp stays null unless this method started its own instance, so a workbook
                // the user has open is never closed here.
                CloseExcel(excelApp);
                // This runs even on early returns. The path is still empty if the method failed
                // before it was assigned, which DeleteFile ignores.
                DeleteFile(tempStyleXmlFilePath);
            }
        }

        public static XmlDocument GetWorkbookXml(string file)
        {
            // ReadWrite sharing allows the read even if another process still holds the file open.
            using (FileStream stream = File.Open(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                XmlDocument xmlDocument = new XmlDocument();

                using (XmlReader xmlReader = FortifiedXmlReaderFactory.Create(stream))
                {
                    xmlDocument.Load(xmlReader);

                    xmlDocument = CleanupXml(xmlDocument);
                    return xmlDocument;
                }
            }
        }

        #region ReadXmlDoc

        private static readonly string[] NodesToRemove = { "//*[local-name()='DocumentProperties']", "//*[local-name()='WindowHeight']", "//*[local-name()='WindowWidth']", "//*[local-name()='WindowTopX']", "//*[local-name()='WindowTopY']", "//*[local-name()='SupBook']", "//*[local-name()='Panes']", "//*[local-name()='Print']", "//*[local-name()='LeftColumnVisible']" };

        // Excel requires the following attributes to be set without these
        // attributes Excel will show error messages and not read these style nodes
        // also, the "Ticked"-attribute can be just giving us false positives...
        private static readonly IDictionary<string, string> AttributesToRemove = new Dictionary<string, string>
                                                                                 {
                                                                                     { "//*[local-name()='Data']", "Ticked" },
                                                                                     { "//*[local-name()='Column']", $"AutoFitWidth" },
                                                                                     { "//*[local-name()='Row']", "AutoFitHeight;Height" }
                                                                                 };

        /// <summary>
        ///     Clean Xml Document by removing unnecessary nodes (elements and attributes)
        ///     NOTE: In Excel / XML documents, attributes that end with "Index" indicate the element's actual index in the
        ///     collection/table (1-based),
        ///     while attributes that end with "ID" indicate unique identifiers (e.g. style Ids).
        /// </summary>
        /// <param name="doc">The xml document</param>
        /// <returns></returns>
        private static XmlDocument CleanupXml(XmlDocument doc)
        {
            // A document without nodes is returned unchanged rather than converted.
            if (!doc.HasChildNodes) return doc; // We just do the best that we can... 

            var xdoc = GetXDocument(doc);

            // Remove all invalid nodes
            foreach (var xPath in NodesToRemove)
            {
                // The Remove extension works on a snapshot, so removing nested matches does not
                // disturb the query.
                xdoc.XPathSelectElements(xPath).Remove();
            }

            // Remove data validation attributes
            foreach (var kvp in AttributesToRemove)
            {
                // Value lists several attribute names separated by ';'. Names are matched
                // case-insensitively on local name. ToList takes a snapshot first, because
                // removing attributes while they are being enumerated would fail.
                xdoc
                    .XPathSelectElements(kvp.Key)
                    .Where(e => e.HasAttributes)
                    .Select(e => new { e, atts = kvp.Value.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries) })
                    .SelectMany(a => a.e.Attributes(), (a, att) => new { a, att })
                    .SelectMany(a => a.a.atts, (a, n) => new { a, n })
                    .Where(a => string.Equals(a.n, a.a.att.Name.LocalName, StringComparison.OrdinalIgnoreCase))
                    .Select(a => a.a.att)
                    .ToList()
                    .ForEach(a => a.Remove());
            }

            // Adjust Styles and Cell StyleIDs contained within the Xml Document
            AdjustStyles(xdoc);

            // Get rid of unused "dt" (data table) xmlns attribute (it confuses our parser)
            RemoveAttributesFromWorkbookElement(xdoc);

            // Get rid of all custom document properties
            RemoveCustomDocumentProperties(xdoc);

            // The caller receives a new XmlDocument, not the instance passed in.
            return GetXmlDocument(xdoc);
        }

        private static void RemoveAttributesFromWorkbookElement(XDocument xdoc)
        {
            var workbookElement = xdoc.XPathSelectElements($"/*[local-name()='Workbook']").FirstOrDefault();
            // Matching the xmlns namespace means this removes only the declaration of the "dt"
            // prefix, not an ordinary attribute named dt.
            var att = workbookElement?.Attributes().FirstOrDefault(x => x.Name.LocalName == "dt" && x.Name.NamespaceName == "http://www.w3.org/2000/xmlns/");
            att?.Remove();
        }

        /// <summary>
        /// Gets rid of all custom document properties (we are mostly dealing with our bookmark about, that is empty but slows down a lot [2,5 seconds])
        /// </summary>
        /// <param name="xdoc">The xdoc.</param>
        private static void RemoveCustomDocumentProperties(XDocument xdoc)
        {
            var customProps = xdoc.XPathSelectElements($"//*[local-name()='CustomDocumentProperties']");
            customProps?.ToList().ForEach(x => x.Remove());
        }

        /// <summary>
        ///     Adjust the styles in the Xml document
        /// </summary>
        /// <param name="xdoc">The xdoc.</param>
        private static void AdjustStyles(XDocument xdoc)
        {
            var stylesNode = xdoc.XPathSelectElements("//*[local-name()='Styles']").FirstOrDefault();
            if (stylesNode == null) return; // We just do the best that we can...

            var stylesElements = stylesNode.Elements().ToArray();
            // The first merge runs on the raw Style elements before any stripping, so cells
            // already point at surviving styles before the sort.
            var styleElems = RemoveExtraStylesAndBorders(xdoc, stylesElements.Where(e => "Style".Equals(e.Name.LocalName)));

            // Get all sub-elements that do not have a "Name" attribute...
            var elemsWithoutNameAttribute = styleElems
                .Select(kvp => kvp.Key)
                .Where(e => !e.Attributes().Any(a => a.Name.LocalName.Equals("Name")))
                .ToList();

            // ..and have no other sub-elements or attributes
            elemsWithoutNameAttribute
                .SelectMany(elem => elem.Elements(), (elem, subElem) => new { elem, subElem })
                .Where(a => a.subElem.IsEmpty && !a.subElem.HasAttributes)
                .Select(a => a.subElem)
                .ToList()
                .ForEach(e => e.Remove());

            // Clean up alignment nodes
            RemoveAlignmentNodes(elemsWithoutNameAttribute, 2);
            var sortedNodes = SortNodes(elemsWithoutNameAttribute);

            ReassignStyleIds(xdoc, styleElems, sortedNodes);
            // This rebuilds the Style objects from the renumbered elements, so Id, Parent and
            // Index reflect the new ids. It also merges any duplicates that only became visible
            // after stripping and alignment removal. The returned list follows the order of
            // sortedNodes.
            styleElems = RemoveExtraStylesAndBorders(xdoc, sortedNodes);

            // Sort nodes by their "similarity", e.g. bring alignment, border and/or number format definitions to the top
            sortedNodes = SortElementsBySimilarity(ref styleElems);

            // Re-assign style and parent Ids
            ReassignStyleIds(xdoc, styleElems, sortedNodes);

            // Add the newly sorted ones
            sortedNodes.ForEach(n => stylesNode.Add(n));
        }

        /// <summary>
        ///     Sort elements by their "similarity"
        ///     Elements with same number of sub-elements and style attributes will be ordered by their "parent index",
        ///     i.e. the index of the parent style element (index within the "Styles" node).
        ///     Then the first occurrence of two siblings whose "parent index" is not in ascending order will be swapped.
        ///     The intention is to reduce the number of swaps as it is generally true that o style elements whose only style
        ///     attributes like NumberFormat, Alignment and Border are contained share the same
        ///     parent id also have same number of sub-elements often they just differ in style attribute OR number of
        ///     sub-elements OR parent id (parent id being the decider).
        ///     All of these style elements can be internally rearranged without the need to update any further references;
        ///     whereas, swapping a style element that is referenecd by another element would required us to update these associations as well.
        ///     The net effect is that the overall count of swaps we have to perfom does not grow as rapidly as it would without this sorting step.
        /// </summary>
        /// <param name="elementsCollection">The collection as key-value pairs of element and object</param>
        /// <returns>Instance of List&gt;XElement&lt;.</returns>
        private static List<XElement> SortElementsBySimilarity(ref List<KeyValuePair<XElement, Style>> elementsCollection)
        {
            var workingSet = elementsCollection.Select(x => x.Key).ToList();

            // The loop stops one short because each step compares element i with element i+1.
            for (int i = 0; i < elementsCollection.Count - 1; i++)
            {
                var elem1 = elementsCollection[i];
                var elem2 = elementsCollection[i + 1];

                var subElemCount1 = elem1.Key.Elements().Count();
                var subElemCount2 = elem2.Key.Elements().Count();

                // A swap happens only when both neighbours have the same number of sub-elements,
                // are similar, and the first has the higher ParentIndex.
                if (subElemCount1 == subElemCount2 && elem1.Value.IsSimilarTo(elem2.Value) && elem1.Value.ParentIndex > elem2.Value.ParentIndex)
                {
                    var tempElem = elem1;
                    elem1 = elem2;
                    elem2 = tempElem;

                    elementsCollection[i] = elem1;
                    elementsCollection[i + 1] = elem2;
                }

                workingSet[i] = elem1.Key;
                workingSet[i + 1] = elem2.Key;
            }

            return workingSet;
        }

        /// <summary>
        ///     Sorts the nodes so that style elements within cell elements appear in alphabetical order
        ///     This makes the following steps, i.e. removing duplcates much easier (n * log(n) < n * n)
        /// </summary>
        /// <param name="elements">The collection of elements to sort</param>
        /// <returns></returns>
        private static List<XElement> SortNodes(IEnumerable<XElement> elements)
        {
            // Elements that lack the sub-element produce an empty string and so sort first. The
            // keys are plain concatenated attribute values compared as strings, so "s10" sorts
            // before "s2".
            return elements
                .OrderBy(e => GetSubElementAttributes(e, "Border", "Color")) // Bring Border Attributes to top level
                .ThenBy(e => GetSubElementAttributes(e, "NumberFormat", "Format")) // Bring NumberFormat to top level
                .ThenBy(e => GetSubElementAttributes(e, "Alignment", null)) // Bring Alignment Attributes to top level
                .ThenBy(e => e.Elements().Count())
                .ThenBy(GetId) // Sort by ID
                .ThenBy(GetParentId) // Sort by ParentId
                .ToList();
        }

        /// <summary>
        /// This method assigns new style IDs to all style elements within the Xml document AND updates all cells 
        /// references that point away from the ID currenty assigned to an old ID which now has a new ID
        /// It does this only for elements with a value > 0; elements or attributes with a value = 0 are simply skipped.
        /// Finally, Reassigning Ids fixes all the ones we have messed up by our sorting efforts... :)
        /// </summary>
        /// <param name="xdoc">The xdoc.</param>
        /// <param name="styleObjects">The collection of style objects/elements</param>
        /// <param name="sortedNodes">The sorted nodes.</param>
        private static void ReassignStyleIds(XDocument xdoc, List<KeyValuePair<XElement, Style>> styleObjects, IList<XElement> sortedNodes)
        {
            int DefaultStyleIndex = 10; // skip 10, reserved for default style(s)

            // Lets start of at StyleCode[n] + n + 1 Id to prevent from temporarily enumerating to the same style id as another node which has yet to be moved to its rightful place
            var highestIdIndex = styleObjects.Count() + DefaultStyleIndex;
            var replacementDic = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

            // first pass
            foreach (var kvp in styleObjects)
            {
                var styleObject = kvp.Value;
                // Skip .Index == 0 (empty / unassigned)
                if (styleObject.Index == 0) continue;

                var targetStyleIndex = sortedNodes.IndexOf(kvp.Key);
                int styleIndex;
                if (targetStyleIndex >= 0)
                {
                    // The element is detached here so that AdjustStyles can append it again in
                    // sorted order. The Parent check avoids removing an element twice, because
                    // this method runs twice on the same nodes.
                    if (kvp.Key.Parent != null) kvp.Key.Remove();
                    styleIndex = highestIdIndex + targetStyleIndex;
                }
                else
                {
                    styleIndex = DefaultStyleIndex++;
                }

                var styleId = string.Format("s{0}", styleIndex);
                // Add Style "Old-Id" -> "New-Id" replacement
                replacementDic[string.Format("s{0}", styleObject.Index)] = styleId;

                // Replace Style ID attribute value
                var idAttribute = kvp.Key.Attributes().FirstOrDefault(a => "ID".Equals(a.Name.LocalName));
                idAttribute?.SetValue(styleId);
                styleObject.Id = styleId;

                // Update parent Id
                if (replacementDic.ContainsKey(styleObject.Parent) && !string.IsNullOrWhiteSpace(styleObject.Parent))
                {
                    var parentId = replacementDic[styleObject.Parent];
                    var parentAtt = kvp.Key.Attributes().FirstOrDefault(a => "Parent".Equals(a.Name.LocalName));
                    parentAtt?.SetValue(parentId);
                    styleObject.Parent = parentId;
                }
            }
            // Replace all cell styleIDs
            ReplaceCellStyleIds(xdoc, replacementDic);
        }

        /// <summary>
        /// This method updates cell StyleID references so that they do not point to style elements that are not defined
        /// </summary>
        /// <param name="xdoc">The xdoc.</param>
        /// <param name="styleIdReplacements">The collection of StyleId replacements with Key = old Id, Value = new Id</param>
        private static void ReplaceCellStyleIds(XDocument xdoc, IDictionary<string, string> styleIdReplacements)
        {
            var cells = xdoc.XPathSelectElements("//*[local-name()='Cell']");
            foreach (var cell in cells)
            {
                var styleIdAtt = cell.Attributes().FirstOrDefault(a => "StyleID".Equals(a.Name.LocalName, StringComparison.OrdinalIgnoreCase));
                // Cells without a StyleID, or with an id that has no mapping, are left unchanged.
                if (!string.IsNullOrWhiteSpace(styleIdAtt?.Value) && styleIdReplacements.ContainsKey(styleIdAtt.Value))
                {
                    styleIdAtt.SetValue(styleIdReplacements[styleIdAtt.Value]);
                }
            }
        }

        /// <summary>
        /// Removes Alignment XElements within the collection, that have more than one sub-element
        /// </summary>
        /// <param name="styleElems">The XElement collection to operate on.</param>
        /// <param name="minSubElemCount">The minimum sub element count (if one <= than that count is found reomval operation will be initiated).</param>
        private static void RemoveAlignmentNodes(IEnumerable<XElement> styleElems, int minSubElemCount = 2)
        {
            if (styleElems == null) return;
            // Remove the alignment nodes that have more than one sub-element e.g. AlignmentCenter-Horizontal and VerticalTopTop
            foreach (var elem in styleElems)
            {
                var subElem = elem.Elements().ToList();
                // The count is taken before anything is removed. With the default of 2, a style
                // whose only child is Alignment keeps it.
                if (subElem.Count >= minSubElemCount)
                {
                    subElem.Where(e => "Alignment".Equals(e.Name.LocalName)).Remove();
                }
            }
        }

        /// <summary>
        /// Compares XElement style objects and removes unnecessary Border elements and duplicates style elements.
        /// </summary>
        /// <param name="xdoc">The xdoc.</param>
        /// <param name="styleElems">The style elements to compare.</param>
        /// <returns>Instance of List&gt;XElement&lt; that only contains the XElements which define unique Styles.</returns>
        private static List<KeyValuePair<XElement, Style>> RemoveExtraStylesAndBorders(XDocument xdoc, IEnumerable<XElement> styleElems)
        {
            var styleObjects = styleElems.Select(e => new KeyValuePair<XElement, Style>(e, Style.FromElement(e))).ToList();
            // Remove uncessary Border specifications for sub-elements
            foreach (var item in styleObjects.ToArray())
            {
                var style = item.Value;
                if (string.IsNullOrWhiteSpace(style.Parent)) continue;

                var parentStyle = styleObjects.FirstOrDefault(s => string.Equals(style.Parent, s.Value.Id)).Value;
                if (parentStyle == null) continue;

                // This cool and terse LINQ statement makes sure Sequencial Equality is checked too...!
                if (style.Borders.Count == parentStyle.Borders.Count && style.Borders.SequenceEqual(parentStyle.Borders))
                {
                    item.Key.Elements()
                        .FirstOrDefault(e => "Borders".Equals(e.Name.LocalName))
                        ?.Remove();
                    style.Borders.Clear();
                }
            }

            // Remove duplicate Style tags
            var groups = styleObjects
                .Where(kvp => !string.IsNullOrEmpty(kvp.Value.Parent))
                .GroupBy(kvp => kvp.Value.Parent)
                .Select(g => new { Key = g.Key, StyleList = g.ToList() });
            var elementsToRemove = new List<XElement>();
            var replacementDic = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var item in groups)
            {
                var aggregationList = item.StyleList.ToArray();
                for (int i = 0; i < aggregationList.Length; i++)
                {
                    var outerStyle = aggregationList[i].Value;

                    var foundMatch = false;
                    for (int j = i + 1; j < aggregationList.Length; j++)
                    {
                        var innerStyle = aggregationList[j].Value;
                        // A style with no borders and no alignment is never treated as a
                        // duplicate, even if its number format matches another.
                        if (!outerStyle.Borders.Any() && outerStyle.Alignments == null)
                        {
                            continue;
                        }
                        if (!innerStyle.Borders.Any() && innerStyle.Alignments == null)
                        {
                            continue;
                        }
                        if (outerStyle.AreAlignmentsMatching(innerStyle)
                            && outerStyle.Borders.Count == innerStyle.Borders.Count
                            && !outerStyle.Borders.Except(innerStyle.Borders).Any()
                            && string.Equals(outerStyle.NumberFormat, innerStyle.NumberFormat, StringComparison.OrdinalIgnoreCase))
                        {
                            foundMatch = true;
                            // The earlier style is mapped to the later one and removed, so in a
                            // run of identical styles only the last survives. Chains such as s1→s2
                            // and s2→s3 are collapsed further below, so a cell holding s1 ends up
                            // on s3, the style that remains.
                            replacementDic[string.Format("s{0}", outerStyle.Index)] = string.Format("s{0}", innerStyle.Index);
                            break;
                        }
                    }
                    if (foundMatch)
                    {
                        elementsToRemove.Add(aggregationList[i].Key);
                    }
                }
            }
            // Remove the extra style objects
            elementsToRemove.ForEach(
                e =>
                    {
                        if (e.Parent != null)
                        {
                            e.Remove();
                        }
                        var kvp = styleObjects.FirstOrDefault(kvp1 => kvp1.Key == e);
                        // FirstOrDefault returns a default pair when nothing matches. Comparing
                        // against that pair avoids removing a null-keyed entry.
                        if (!kvp.Equals(default(KeyValuePair<XElement, Style>)))
                        {
                            styleObjects.Remove(kvp);
                        }
                    });

            // Cells are repointed only to ids that remain, which is why the duplicates are removed
            // before this call.
            if (replacementDic.Any())
            {
                foreach (var key in replacementDic.Keys.ToList())
                {
                    var target = replacementDic[key];
                    while (replacementDic.ContainsKey(target))
                    {
                        target = replacementDic[target];
                    }
                    replacementDic[key] = target;
                }
                ReplaceCellStyleIds(xdoc, replacementDic);
            }
            return styleObjects;
        }

        private static string GetSubElementAttributes(XElement element, string subElemName, string attribName)
        {
            var subElements = element.Descendants()
                .Where(e => subElemName.Equals(e.Name.LocalName, StringComparison.OrdinalIgnoreCase) && (attribName == null || e.Attributes().Any(a => attribName.Equals(a.Name.LocalName, StringComparison.CurrentCulture)))).ToList();
            if (!subElements.Any()) return string.Empty;

            // With no attribName, all attribute values of every matching descendant are
            // concatenated. With attribName set, only that attribute's value is taken, and the
            // Where clause above guarantees First finds it.
            var attribs = attribName == null
                ? subElements.Select(n => string.Join(string.Empty, n.Attributes().Select(a => a.Value)))
                : subElements.Select(b => b.Attributes().First(a => attribName.Equals(a.Name.LocalName, StringComparison.CurrentCulture)).Value);

            return string.Join(string.Empty, attribs);
        }

        /// <summary>
        /// Gets the identifier or empty if the identifier did not exist
        /// </summary>
        /// <param name="element">he element.</param>
        /// <returns>System.String.</returns>
        private static string GetId(XElement element)
        {
            if (!element.HasAttributes) return string.Empty;
            var att = element.Attributes().FirstOrDefault(a => "ID".Equals(a.Name.LocalName, StringComparison.OrdinalIgnoreCase));

            if (att == null) return string.Empty;

            return att.Value;
        }

        /// <summary>
        /// Gets the parent identifier or empty if the identifier did not exist
        /// </summary>
        /// <param name="element">The element.</param>
        /// <returns>System.String.</returns>
        private static string GetParentId(XElement element)
        {
            if (!element.HasAttributes) return string.Empty;
            var att = element.Attributes().FirstOrDefault(a => "Parent".Equals(a.Name.LocalName, StringComparison.OrdinalIgnoreCase));

            if (att == null) return string.Empty;

            return att.Value;
        }

        /// <summary>
        /// Converts an instance of XDocument to an instance of XmlDocument
        /// </summary>
        /// <param name="document">The document.</param>
        /// <returns>XmlDocument.</returns>
        private static XmlDocument GetXmlDocument(XDocument document)
        {
            using (var xmlReader = document.CreateReader())
            {
                var xmlDocument = new XmlDocument();
                xmlDocument.Load(xmlReader);
                // Make sure to add the Xml declaration
                if (document.Declaration != null)
                {
                    var dec = xmlDocument.CreateXmlDeclaration(document.Declaration.Version, document.Declaration.Encoding, document.Declaration.Standalone);
                    // The declaration is restored explicitly, since loading from the XDocument
                    // reader does not carry it over.
                    xmlDocument.InsertBefore(dec, xmlDocument.FirstChild);
                }

                return xmlDocument;
            }
        }

        /// <summary>
        /// Converts an instance of XmlDocument to an instance of XDocument.
        /// </summary>
        /// <param name="document">The document.</param>
        /// <returns>XDocument.</returns>
        private static XDocument GetXDocument(XmlDocument document)
        {
            var xdoc = new XDocument();
            using (var xmlWriter = xdoc.CreateWriter())
            {
                document.WriteTo(xmlWriter);
            }
            var declaration = document.ChildNodes.OfType<XmlDeclaration>().FirstOrDefault();
            if (declaration != null)
            {
                // The declaration is copied by hand, so it survives the round trip.
                xdoc.Declaration = new XDeclaration(declaration.Version, declaration.Encoding, declaration.Standalone);
            }

            return xdoc;
        }

        #endregion

        #region Private Methods

        private static void CloseExcel(Application excelApp)
        {
            if (excelApp == null) return;
            try
            {
                // Quit can fail on its own. The exception is only logged, so cleanup in the caller
                // keeps going.
                excelApp.Workbooks?.Close();
                excelApp.Quit();
            }
            catch (Exception ex)
            {
                CoLogger.Write(ex);
            }
            finally
            {
                // The COM reference is released even when closing or quitting threw.
                Marshal.ReleaseComObject(excelApp);
            }
        }

        private static void DeleteFile(string file)
        {
            try
            {
                // Missing or empty paths are ignored. Delete errors are logged and never propagate
                // out of the finally block that calls this.
                if (string.IsNullOrWhiteSpace(file) || !File.Exists(file)) return;

                File.Delete(file);
            }
            catch (Exception ex)
            {
                TraceLog.Error(AoPluginLogCategory.Default, ex);
            }
        }

        private static bool HasWriteAccess(string folder, out Exception exception)
        {
            exception = null;

            try
            {
                var permission = new FileIOPermission(FileIOPermissionAccess.Write, folder);
                // A failed demand returns false and hands the exception back, so the caller can
                // attach it as the inner exception.
                permission.Demand();
                return true; // This is the golden ticket required for our Excel generation :)
            }
            catch (Exception exc)
            {
                TraceLog.Error(AoPluginLogCategory.Default, exc);
                exception = exc;
            }
            return false;
        }
        #endregion
    }
}
