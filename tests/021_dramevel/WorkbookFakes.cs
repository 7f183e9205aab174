using System.Collections;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.excel.xl;
using DrameVel.Cof.Interfaces.Excel;
using DrameVel.Cof.Interfaces.Excel.Protection;

namespace Program.Tests.BiExcelBase
{
    /// <summary>
    /// A workbook of the spreadsheet program as the part's wrappers show it: the sheets hold
    /// their custom properties, and the add-in's hidden sheet is made on demand.
    /// </summary>
    public class FakeWorkbook
    {
        /// <summary>
        /// Null until CreatePioneerHiddenSheet runs; a second call replaces the sheet and drops
        /// every property the old one held.
        /// </summary>
        private FakeWorksheet _hiddenSheet;

        public string Name { get; set; } = "Book1.xlsx";

        public bool Saved { get; set; } = true;

        public Microsoft.Office.Interop.Excel.Workbook Workbook { get; } =
            InterfaceFake<Microsoft.Office.Interop.Excel.Workbook>.Of(new FakeInteropWorkbook());

        public ICustomXMLParts CustomXMLParts => null;

        /// <summary>The wrapper shows no cell styles: the add-in's styles stay in its own style set.</summary>
        public IStyles Styles => null;

        public int NamesCount => 0;

        public IWorksheet ActiveSheet { get; set; }

        public int MaxRow => 1048576;

        public int MaxColumn => 16384;

        public FakeWorksheet HiddenSheet => _hiddenSheet;

        /// <summary>
        /// Gives null until CreatePioneerHiddenSheet has run, so an untouched workbook shows no
        /// hidden sheet.
        /// </summary>
        public IWorksheet GetPioneerHiddenSheet() => _hiddenSheet == null ? null : _hiddenSheet.AsWorksheet();

        public IWorksheet CreatePioneerHiddenSheet()
        {
            _hiddenSheet = new FakeWorksheet();
            return _hiddenSheet.AsWorksheet();
        }

        public IWorkbook AsWorkbook() => InterfaceFake<IWorkbook>.Of(this);
    }

    /// <summary>
    /// Core's spreadsheet application as the add-in's styles reach it: the workbook protection,
    /// unlocked while styles are added and locked again.
    /// </summary>
    public class FakeCofExcelApplication
    {
        public DrameVel.Cof.Interfaces.Office.OfficeVersionEnum OfficeVersion => DrameVel.Cof.Interfaces.Office.OfficeVersionEnum.Office2016;

        public DrameVel.Cof.Interfaces.Office.OfficeThemeEnum OfficeTheme => default(DrameVel.Cof.Interfaces.Office.OfficeThemeEnum);

        public DrameVel.Cof.Interfaces.Office.WindowsThemeEnum WindowsTheme => default(DrameVel.Cof.Interfaces.Office.WindowsThemeEnum);

        public ICofProtectionService ProtectionService => InterfaceFake<ICofProtectionService>.Of(this);

        public ICofProtectionHelper GetProtectionHelper(ICofWorkbook book, bool manageProprietarySheets) => InterfaceFake<ICofProtectionHelper>.Of(this);

        /// <summary>
        /// Unlock and Lock are both empty, so the fake's protection state never changes.
        /// </summary>
        public void Unlock()
        {
        }

        public void Lock()
        {
        }
    }

    public class FakeInteropWorkbook
    {
        public bool Final => false;

        public bool ReadOnly => false;
    }

    public class FakeWorksheet
    {
        private IWorksheet _worksheet;

        public FakeCustomProperties Properties { get; } = new FakeCustomProperties();

        public ICustomProperties CustomProperties => InterfaceFake<ICustomProperties>.Of(Properties);

        /// <summary>
        /// Caches the first wrapper, so every call for this sheet returns the same IWorksheet
        /// object.
        /// </summary>
        public IWorksheet AsWorksheet() => _worksheet ?? (_worksheet = InterfaceFake<IWorksheet>.Of(this));
    }

    public class FakeCustomProperties
    {
        /// <summary>
        /// Keyed by property name, so a name has at most one entry.
        /// </summary>
        private readonly Dictionary<string, FakeCustomProperty> _properties = new Dictionary<string, FakeCustomProperty>();

        public int Count => _properties.Count;

        /// <summary>
        /// Looks the key up by its ToString text and gives null, not an exception, for a missing
        /// name; an existing entry is wrapped anew on each call.
        /// </summary>
        public ICustomProperty GetItem(object key)
        {
            return _properties.TryGetValue(key.ToString(), out FakeCustomProperty property)
                ? InterfaceFake<ICustomProperty>.Of(property)
                : null;
        }

        /// <summary>
        /// Writing through the indexer means that adding an existing name replaces its entry
        /// instead of throwing.
        /// </summary>
        public ICustomProperty Add(string name, object value)
        {
            var property = new FakeCustomProperty(this, name) { Value = value };
            _properties[name] = property;
            return InterfaceFake<ICustomProperty>.Of(property);
        }

        /// <summary>
        /// Removing a name that is absent does nothing.
        /// </summary>
        public void Remove(string name) => _properties.Remove(name);

        public bool Contains(string name) => _properties.ContainsKey(name);

        /// <summary>
        /// Enumerates the FakeCustomProperty objects themselves, not interface wrappers.
        /// </summary>
        public IEnumerator GetEnumerator() => _properties.Values.GetEnumerator();
    }

    public class FakeCustomProperty
    {
        private readonly FakeCustomProperties _owner;

        public FakeCustomProperty(FakeCustomProperties owner, string name)
        {
            _owner = owner;
            Name = name;
        }

        public string Name { get; }

        public object Value { get; set; }

        /// <summary>
        /// Removes whatever entry now holds this name in the owner, which after a later Add of the
        /// same name is the newer property.
        /// </summary>
        public void Delete() => _owner.Remove(Name);
    }
}
