// The office host's example program: loads the add-in of one office program from its own folder, the
// build's output, and prints the ribbon XML the add-in returns. Given a ribbon control's id, it opens the
// document a user has open when clicking (a workbook with one sheet, its first cell selected; a presentation
// with one slide), clicks that control, as a user does, and prints the documents the program holds. Then it
// shuts the add-in down.
using System;
using System.IO;
using System.Linq;

namespace OfficeHost
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            OfficeApplication application;
            string progId;
            switch (args.Length == 1 || args.Length == 2 ? args[0] : "")
            {
                case "excel":
                    application = new Excel.Application();
                    progId = "SapExcelAddIn";
                    break;
                case "powerpoint":
                    application = new PowerPoint.Application();
                    progId = "SapPptAddIn";
                    break;
                case "word":
                    application = new Word.Application();
                    progId = "SapWordAddIn";
                    break;
                default:
                    Console.Error.WriteLine("Usage: OfficeHost excel|powerpoint|word [ribbon control id]");
                    return 2;
            }
            var addIn = application.COMAddIns.Register(progId, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, progId + ".dll"));
            addIn.Connect = true;
            // The automation object shows how far the add-in got.
            Console.WriteLine("Automation object: " + addIn.Object?.GetType().FullName);
            Console.WriteLine(addIn.CustomUI);
            if (args.Length == 2)
            {
                OpenDocument(application);
                addIn.Click(args[1]);
                PrintDocuments(application);
            }
            addIn.Connect = false;
            return addIn.CustomUI == null ? 1 : 0;
        }

        private static void OpenDocument(OfficeApplication application)
        {
            switch (application)
            {
                case Excel.Application excel:
                    excel.Workbooks.Add(null).ActiveSheet.Cells.get_Item(1, 1).Select();
                    break;
                case PowerPoint.Application powerPoint:
                    powerPoint.Presentations.Add(null).Slides.Add(1, null);
                    break;
            }
        }

        private static void PrintDocuments(OfficeApplication application)
        {
            Console.WriteLine("Documents:");
            switch (application)
            {
                case Excel.Application excel:
                    foreach (Excel.Workbook workbook in excel.Workbooks.Cast<object>().Select(HostObject.Unwrap))
                    {
                        foreach (Excel.Worksheet sheet in workbook.Worksheets.Cast<object>().Select(HostObject.Unwrap))
                        {
                            Console.WriteLine($"{workbook.Name} {sheet.Name}: " +
                                string.Join(", ", sheet.Values.OrderBy(v => v.Key).Select(v => $"R{v.Key.Row}C{v.Key.Column}={v.Value}")));
                        }
                    }
                    break;
                case PowerPoint.Application powerPoint:
                    foreach (PowerPoint.Presentation presentation in powerPoint.Presentations.Cast<object>().Select(HostObject.Unwrap))
                    {
                        foreach (PowerPoint.Slide slide in presentation.Slides.Cast<object>().Select(HostObject.Unwrap))
                        {
                            foreach (PowerPoint.Shape shape in slide.Shapes.Cast<object>().Select(HostObject.Unwrap))
                            {
                                var table = shape.Table;
                                Console.WriteLine($"{presentation.Name} slide {slide.SlideIndex} {shape.Name}: " + (table == null
                                    ? shape.TextFrame.TextRange.Text
                                    : string.Join(" | ", Enumerable.Range(1, table.Rows.Count).Select(r =>
                                        string.Join(", ", Enumerable.Range(1, table.Columns.Count).Select(c => table.Cell(r, c).Shape.TextFrame.TextRange.Text))))));
                            }
                        }
                    }
                    break;
                case Word.Application word:
                    foreach (Word.Document document in word.Documents)
                    {
                        Console.WriteLine(document.Name);
                    }
                    break;
            }
        }
    }
}
