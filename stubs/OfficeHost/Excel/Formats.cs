// Stand-in office host: the formats of cells (font, number format, alignment, style), the cell
// styles and the defined names of a workbook.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace OfficeHost.Excel
{
    /// <summary>
    /// A format setting of the cells of a range: read, it is the cells' common value, or null where they
    /// differ; written, it goes into every cell. A cell without its own value has its style's.
    /// </summary>
    public abstract class RangeFormat : HostItem
    {
        private readonly Range _range;
        private readonly string _part;

        protected RangeFormat(Type @interface, Range range, string part) : base(@interface)
        {
            _range = range;
            _part = part;
        }

        protected object Get(string setting)
        {
            var values = _range.CellKeys().Select(cell => _range.Worksheet.Format(cell, _part + setting)).Distinct().Take(2).ToList();
            return values.Count == 1 ? values[0] : null;
        }

        protected void Set(string setting, object value)
        {
            foreach (var cell in _range.CellKeys())
            {
                _range.Worksheet.Formats[(cell, _part + setting)] = value;
            }
        }
    }

    public class RangeFont : RangeFormat
    {
        internal RangeFont(Range range) : base(typeof(Microsoft.Office.Interop.Excel.Font), range, "Font.")
        {
        }

        public object Bold { get => Get(nameof(Bold)); set => Set(nameof(Bold), value); }

        public object Italic { get => Get(nameof(Italic)); set => Set(nameof(Italic), value); }

        public object Underline { get => Get(nameof(Underline)); set => Set(nameof(Underline), value); }

        public object Strikethrough { get => Get(nameof(Strikethrough)); set => Set(nameof(Strikethrough), value); }

        public object Name { get => Get(nameof(Name)); set => Set(nameof(Name), value); }

        public object Size { get => Get(nameof(Size)); set => Set(nameof(Size), value); }

        public object Color { get => Get(nameof(Color)); set => Set(nameof(Color), value); }

        public object ColorIndex { get => Get(nameof(ColorIndex)); set => Set(nameof(ColorIndex), value); }
    }

    /// <summary>A cell style of a workbook: the formats a cell of that style has where it sets none itself.</summary>
    public class Style : HostItem
    {
        internal Style(string name, bool builtIn) : base(typeof(Microsoft.Office.Interop.Excel.Style))
        {
            Name = name;
            BuiltIn = builtIn;
        }

        public string Name { get; }

        public string NameLocal => Name;

        public bool BuiltIn { get; }

        internal Dictionary<string, object> Formats { get; } = new Dictionary<string, object>
        {
            ["Font.Name"] = "Calibri", ["Font.Size"] = 11d, ["Font.Bold"] = false, ["Font.Italic"] = false,
            ["Font.Color"] = 0d, ["NumberFormat"] = "General",
        };

        public object NumberFormat { get => Formats["NumberFormat"]; set => Formats["NumberFormat"] = value; }
    }

    public class Styles : HostItem, IEnumerable
    {
        private readonly List<Style> _styles = new List<Style> { new Style("Normal", true) };

        internal Styles() : base(typeof(Microsoft.Office.Interop.Excel.Styles))
        {
        }

        public int Count => _styles.Count;

        /// <summary>By position from 1, or by name.</summary>
        public Style get_Item(object index) =>
            index is string name ? _styles.First(s => s.Name == name) : _styles[Convert.ToInt32(index) - 1];

        /// <summary>A new style, with the formats of the first cell of a range, or of the normal style.</summary>
        public Style Add(string name, object basedOn)
        {
            var style = new Style(name, false);
            var source = basedOn as Range;
            foreach (var key in style.Formats.Keys.ToList())
            {
                style.Formats[key] = source != null ? source.Worksheet.Format((source.Row, source.Column), key) : _styles[0].Formats[key];
            }
            _styles.Add(style);
            return style;
        }

        public IEnumerator GetEnumerator() => _styles.Select(HostObject.Wrap).GetEnumerator();
    }

    /// <summary>A defined name of a workbook, for a range of cells.</summary>
    public class Name : HostItem
    {
        private readonly Names _names;

        internal Name(Names names, string name, Range refersToRange) : base(typeof(Microsoft.Office.Interop.Excel.Name))
        {
            _names = names;
            Text = name;
            RefersToRange = refersToRange;
        }

        internal string Text { get; set; }

        public string get_Name() => Text;

        public void set_Name(string value) => Text = value;

        public string NameLocal => Text;

        public Range RefersToRange { get; }

        public void Delete() => _names.Remove(this);
    }

    public class Names : HostItem, IEnumerable
    {
        private readonly List<Name> _names = new List<Name>();
        private readonly Workbook _workbook;

        internal Names(Workbook workbook) : base(typeof(Microsoft.Office.Interop.Excel.Names))
        {
            _workbook = workbook;
        }

        public int Count => _names.Count;

        /// <summary>By name, by its local name, or by position from 1; an unknown name fails as in the program.</summary>
        public Name Item(object index, object indexLocal, object refersTo)
        {
            object key = index ?? indexLocal;
            return key is string name
                ? _names.FirstOrDefault(n => string.Equals(n.Text, name, StringComparison.OrdinalIgnoreCase)) ?? throw new ArgumentException("No name " + name)
                : _names[Convert.ToInt32(key) - 1];
        }

        /// <summary>A name for a range, given as a range or as an address such as "=Sheet1!$A$1:$B$2".</summary>
        public Name Add(object name, object refersTo, object visible, object macroType, object shortcutKey, object category,
            object nameLocal, object refersToLocal, object categoryLocal, object refersToR1C1, object refersToR1C1Local)
        {
            var range = refersTo as Range ?? ParseReference((string)refersTo);
            var existing = _names.FirstOrDefault(n => string.Equals(n.Text, (string)name, StringComparison.OrdinalIgnoreCase));
            if (existing != null)
            {
                _names.Remove(existing);
            }
            var added = new Name(this, (string)name, range);
            _names.Add(added);
            return added;
        }

        internal void Remove(Name name) => _names.Remove(name);

        private Range ParseReference(string reference)
        {
            string text = reference.TrimStart('=');
            int bang = text.LastIndexOf('!');
            var sheet = (Worksheet)_workbook.Worksheets.get_Item(text.Substring(0, bang).Trim('\''));
            return sheet.get_Range(text.Substring(bang + 1), null);
        }

        public IEnumerator GetEnumerator() => _names.Select(HostObject.Wrap).GetEnumerator();
    }
}
