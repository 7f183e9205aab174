// Stand-in office host: a workbook of the spreadsheet program, held in memory, saved to and opened from a
// file of the stand-in's own form (WorkbookFile).
namespace OfficeHost.Excel
{
    public class Workbook : HostItem
    {
        private readonly Application _application;

        internal Workbook(Application application, string name) : base(typeof(Microsoft.Office.Interop.Excel.Workbook))
        {
            _application = application;
            Name = name;
            Worksheets = new Sheets(this);
            ActiveSheet = Worksheets.Add(null, null, null, null);
            Saved = true;
        }

        public Application Application => _application;

        public string Name { get; private set; }

        /// <summary>The folder of the file it was saved to or opened from; none before, and the full name is the name.</summary>
        public string Path { get; private set; } = "";

        public string FullName => Path == "" ? Name : System.IO.Path.Combine(Path, Name);

        public Microsoft.Office.Interop.Excel.XlFileFormat FileFormat { get; private set; } = Microsoft.Office.Interop.Excel.XlFileFormat.xlOpenXMLWorkbook;

        /// <summary>The stand-in holds no macros.</summary>
        public bool HasVBProject => false;

        public CustomXMLParts CustomXMLParts { get; } = new CustomXMLParts();

        public bool Saved { get; set; }

        /// <summary>Marked as final by its author: read-only until unmarked.</summary>
        public bool Final { get; set; }

        /// <summary>Opened for writing.</summary>
        public bool ReadOnly => false;

        public Sheets Worksheets { get; }

        public Styles Styles { get; } = new Styles();

        public Names Names => _names ?? (_names = new Names(this));

        private Names _names;

        public Worksheet ActiveSheet { get; internal set; }

        public Window ActiveWindow => _window ?? (_window = new Window(this));

        private Window _window;

        /// <summary>Not embedded in another document.</summary>
        public object Container => null;

        public bool IsInplace => false;

        /// <summary>Makes it the active workbook.</summary>
        public void Activate()
        {
            if (_application.ActiveWorkbook != this)
            {
                _application.ActiveWorkbook = this;
                _application.Raise("WorkbookActivate", this);
            }
        }

        /// <summary>Writes the workbook to its file; one never saved goes to the current folder under its name.</summary>
        public void Save() => Write(Path == "" ? System.IO.Path.GetFullPath(Name + ".xlsx") : FullName, null);

        /// <summary>Writes the workbook to a file, which it takes its name and folder from, in a format given or its own.</summary>
        public void SaveAs(object filename, object fileFormat, object password, object writeResPassword, object readOnlyRecommended,
            object createBackup, object accessMode, object conflictResolution, object addToMru, object textCodepage,
            object textVisualLayout, object local) => Write(System.IO.Path.GetFullPath((string)filename), fileFormat);

        private void Write(string fileName, object fileFormat)
        {
            bool cancel = false;
            object[] args = { this, false, cancel };
            _application.Raise("WorkbookBeforeSave", args);
            if ((bool)args[2])
            {
                return;
            }
            WorkbookFile.Write(this, fileName);
            Name = System.IO.Path.GetFileName(fileName);
            Path = System.IO.Path.GetDirectoryName(fileName);
            if (fileFormat != null && fileFormat != System.Type.Missing)
            {
                FileFormat = (Microsoft.Office.Interop.Excel.XlFileFormat)System.Convert.ToInt32(fileFormat);
            }
            Saved = true;
            _application.Raise("WorkbookAfterSave", this, true);
        }

        /// <summary>Takes the name and folder of the file it is opened from.</summary>
        internal void Opened(string fileName)
        {
            Name = System.IO.Path.GetFileName(fileName);
            Path = System.IO.Path.GetDirectoryName(fileName);
            Saved = true;
        }

        public void Close()
        {
            bool cancel = false;
            object[] args = { this, cancel };
            _application.Raise("WorkbookBeforeClose", args);
            if (!(bool)args[1])
            {
                _application.Workbooks.Close(this);
            }
        }
    }
}
