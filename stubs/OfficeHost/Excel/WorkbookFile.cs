// Stand-in office host: the file a workbook is saved to and opened from, in the stand-in's own plain XML
// form, whatever its name or format: the sheets with their names, visibility, selection, cell values,
// merged cells and custom properties, the active sheet, the defined names and the custom XML parts.
// Cell formats and styles are not kept.
using System;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.Linq;

namespace OfficeHost.Excel
{
    internal static class WorkbookFile
    {
        internal static void Write(Workbook workbook, string fileName)
        {
            var sheets = workbook.Worksheets.Cast<object>().Select(HostObject.Unwrap).Cast<Worksheet>().ToList();
            // Unlike a file the spreadsheet program saves, which keeps each sheet's right-to-left
            // display and the window's zoom, this writes neither, so after reopening
            // DisplayRightToLeft is false and Zoom is back to 100.
            new XDocument(new XElement("Workbook",
                new XAttribute("ActiveSheet", workbook.ActiveSheet.Name),
                sheets.Select(sheet => new XElement("Worksheet",
                    new XAttribute("Name", sheet.Name),
                    new XAttribute("Visible", (int)sheet.Visible),
                    new XAttribute("Selection", sheet.Selection.get_Address(false, false, null, null, null)),
                    sheet.Values.OrderBy(v => v.Key).Select(v => Value("Cell", v.Value, new XAttribute("Row", v.Key.Row), new XAttribute("Column", v.Key.Column))),
                    sheet.MergedAreas.Select(a => new XElement("Merge", new XAttribute("Address", a.get_Address(false, false, null, null, null)))),
                    sheet.CustomProperties.Cast<object>().Select(HostObject.Unwrap).Cast<CustomProperty>()
                        .Select(p => Value("CustomProperty", p.Value, new XAttribute("Name", p.Name))))),
                workbook.Names.Cast<object>().Select(HostObject.Unwrap).Cast<Name>().Select(name => new XElement("Name",
                    new XAttribute("Name", name.Text),
                    new XAttribute("Sheet", name.RefersToRange.Worksheet.Name),
                    new XAttribute("Address", name.RefersToRange.get_Address(null, null, null, null, null)))),
                Enumerable.Range(1, workbook.CustomXMLParts.Count).Select(i => new XElement("CustomXMLPart", workbook.CustomXMLParts.get_Item(i).XML))))
                .Save(fileName);
        }

        /// <summary>Fills a new workbook, which holds one empty sheet, from a file; another file fails as in the program.</summary>
        internal static void Read(Workbook workbook, string fileName)
        {
            XElement root;
            try
            {
                root = XDocument.Load(fileName).Root;
            }
            catch (Exception e) when (e is XmlException || e is System.IO.IOException || e is UnauthorizedAccessException)
            {
                throw new COMException("The workbook " + fileName + " cannot be opened: " + e.Message);
            }
            var elements = root.Elements("Worksheet").ToList();
            for (int i = 0; i < elements.Count; i++)
            {
                var sheet = i == 0 ? workbook.ActiveSheet : workbook.Worksheets.Add(null, null, null, null);
                sheet.Name = (string)elements[i].Attribute("Name");
                foreach (var cell in elements[i].Elements("Cell"))
                {
                    sheet.Values[((int)cell.Attribute("Row"), (int)cell.Attribute("Column"))] = Value(cell);
                }
                foreach (var merge in elements[i].Elements("Merge"))
                {
                    sheet.MergedAreas.Add(sheet.get_Range((string)merge.Attribute("Address"), null));
                }
                foreach (var property in elements[i].Elements("CustomProperty"))
                {
                    sheet.CustomProperties.Add((string)property.Attribute("Name"), Value(property));
                }
                sheet.Selection = sheet.get_Range((string)elements[i].Attribute("Selection"), null);
            }
            workbook.ActiveSheet = workbook.Worksheets.get_Item((string)root.Attribute("ActiveSheet"));
            for (int i = 0; i < elements.Count; i++)
            {
                // Visibility is set only once every sheet exists and the active sheet is restored,
                // since the Visible setter refuses to hide the last visible sheet and moves the
                // activation off a hidden active sheet.
                workbook.Worksheets.get_Item(i + 1).Visible = (Microsoft.Office.Interop.Excel.XlSheetVisibility)(int)elements[i].Attribute("Visible");
            }
            foreach (var name in root.Elements("Name"))
            {
                var range = workbook.Worksheets.get_Item((string)name.Attribute("Sheet")).get_Range((string)name.Attribute("Address"), null);
                workbook.Names.Add((string)name.Attribute("Name"), range, null, null, null, null, null, null, null, null, null);
            }
            foreach (var part in root.Elements("CustomXMLPart"))
            {
                workbook.CustomXMLParts.Add(part.Value);
            }
        }

        /// <summary>A value with its type, written in the invariant culture.</summary>
        private static XElement Value(string element, object value, params XAttribute[] attributes) =>
            new XElement(element, attributes, new XAttribute("Type", value.GetType().FullName), Convert.ToString(value, CultureInfo.InvariantCulture));

        private static object Value(XElement element) =>
            Convert.ChangeType(element.Value, Type.GetType((string)element.Attribute("Type")), CultureInfo.InvariantCulture);
    }
}
