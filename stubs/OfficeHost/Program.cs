// The office host's example program: loads the add-in of one office program from its own folder, the
// build's output, prints the ribbon XML the add-in returns and shuts the add-in down.
using System;
using System.IO;

namespace OfficeHost
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            OfficeApplication application;
            string progId;
            switch (args.Length == 1 ? args[0] : "")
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
                    Console.Error.WriteLine("Usage: OfficeHost excel|powerpoint|word");
                    return 2;
            }
            var addIn = application.COMAddIns.Register(progId, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, progId + ".dll"));
            try
            {
                addIn.Connect = true;
            }
            catch (Exception ex)
            {
                // The ribbon is built while the add-in loads; what failed there is reported, and the
                // automation object shows how far the add-in got.
                while (ex.InnerException != null) ex = ex.InnerException;
                Console.Error.WriteLine("The add-in's ribbon could not be built: " + ex.Message);
            }
            Console.WriteLine("Automation object: " + addIn.Object?.GetType().FullName);
            Console.WriteLine(addIn.CustomUI);
            if (addIn.CustomUI != null) addIn.Connect = false;
            return addIn.CustomUI == null ? 1 : 0;
        }
    }
}
