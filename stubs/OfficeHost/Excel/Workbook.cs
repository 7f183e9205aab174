// Stand-in office host: a workbook of the spreadsheet program, held in memory.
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

        public string Name { get; }

        /// <summary>Not saved yet: no folder, and the full name is the name.</summary>
        public string Path => "";

        public string FullName => Name;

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

        /// <summary>Not embedded in another document.</summary>
        public object Container => null;

        public bool IsInplace => false;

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
