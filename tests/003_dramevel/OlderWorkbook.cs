// A workbook of the older analyzer's layout, as a late-bound caller reaches the spreadsheet program's objects:
// a member is found whatever the case of its name, and a member that takes arguments can also be indexed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Program.Tests.ConversionUtils
{
    /// <summary>
    /// Base of the fake automation objects. As a DynamicObject, a dynamic member access on it is
    /// resolved by reflection over its public members, whatever the case of the name.
    /// </summary>
    public abstract class LateBound : DynamicObject
    {
        /// <summary>
        /// A late-bound caller may look a cell's value up through the type of the sheet it came from: the
        /// automation objects of the spreadsheet program all share one type.
        /// </summary>
        public virtual object value => throw new COMException("The object has no value.");

        /// <summary>
        /// A plain property returns its value. An indexed property or a method returns an Indexed
        /// wrapper, so a caller writes sheet.Cells[5, 2] or sheet.Range["$B$5", "$D$8"]. A property
        /// wins over a method of the same name, and only the first case-insensitive match of each
        /// is used.
        /// </summary>
        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            var property = GetType().GetProperties().FirstOrDefault(p => p.Name.Equals(binder.Name, StringComparison.OrdinalIgnoreCase));
            var method = GetType().GetMethods().FirstOrDefault(m => m.Name.Equals(binder.Name, StringComparison.OrdinalIgnoreCase));
            result = property != null && property.GetIndexParameters().Length == 0 ? property.GetValue(this)
                : property != null ? new Indexed(args => property.GetValue(this, args))
                : method != null ? new Indexed(args => method.Invoke(this, args))
                : null;
            // When nothing matches, false makes the runtime binder throw, as for an unknown
            // member.
            return property != null || method != null;
        }

        /// <summary>
        /// Supports only index access, passing the indexes as the property's index arguments or the
        /// method's arguments.
        /// </summary>
        private class Indexed : DynamicObject
        {
            private readonly Func<object[], object> _get;

            public Indexed(Func<object[], object> get) => _get = get;

            public override bool TryGetIndex(GetIndexBinder binder, object[] indexes, out object result)
            {
                try
                {
                    result = _get(indexes);
                }
                catch (TargetInvocationException e)
                {
                    // Reflection wraps the member's own exception; rethrowing the inner one with
                    // its stack makes callers see, for example, the COMException itself.
                    ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                    // Throw never returns, but the compiler doesn't know that; this throw
                    // satisfies the out parameter's assignment rule.
                    throw;
                }
                return true;
            }
        }
    }

    public class Workbook : LateBound
    {
        public Workbook(string name) => Name = name;

        public string Name { get; }

        public string name => Name;

        public Sheets Worksheets { get; } = new Sheets();

        public List<Name> Names { get; } = new List<Name>();

        public VBProject VBProject { get; } = new VBProject();

        /// <summary>
        /// The indexer is emitted as a property named Sheets with one index parameter, so a
        /// late-bound workbook.Sheets["Report"] reaches it through TryGetMember and Indexed.
        /// </summary>
        [IndexerName("Sheets")]
        public Worksheet this[object index] => Worksheets[index];

        /// <summary>
        /// The sheet gets this workbook as its Parent and is returned, so Set calls can chain on
        /// it.
        /// </summary>
        public Worksheet Add(string sheetName)
        {
            var sheet = new Worksheet(this, sheetName);
            Worksheets.Add(sheet);
            return sheet;
        }
    }

    public class Sheets : IEnumerable
    {
        private readonly List<Worksheet> _sheets = new List<Worksheet>();

        /// <summary>
        /// Sheets are found only by name (the index is cast to string); an unknown name throws a
        /// COMException.
        /// </summary>
        public Worksheet this[object index] =>
            _sheets.FirstOrDefault(s => s.Name == (string)index) ?? throw new COMException("No sheet " + index);

        internal void Add(Worksheet sheet) => _sheets.Add(sheet);

        public IEnumerator GetEnumerator() => _sheets.GetEnumerator();
    }

    public class Worksheet : LateBound
    {
        /// <summary>
        /// A sparse cell store keyed by 1-based row and column. Cells never set read as null
        /// through Range.value.
        /// </summary>
        internal readonly Dictionary<(int Row, int Column), object> Values = new Dictionary<(int Row, int Column), object>();

        public Worksheet(Workbook parent, string name)
        {
            Parent = parent;
            Name = name;
        }

        public Workbook Parent { get; }

        public string Name { get; }

        public List<Name> Names { get; } = new List<Name>();

        public List<Chart> ChartObjects { get; } = new List<Chart>();

        public List<Shape> Shapes { get; } = new List<Shape>();

        public string UnprotectedWith { get; private set; }

        public void Unprotect(object password) => UnprotectedWith = (string)password;

        /// <summary>
        /// Convert.ToInt32 accepts the boxed int, double or numeric string a late-bound caller may
        /// pass.
        /// </summary>
        public Range cells(object row, object column) => new Range(this, Convert.ToInt32(row), Convert.ToInt32(column), 1, 1);

        public Range Cells(object row, object column) => cells(row, column);

        /// <summary>The cells from one address such as "$B$5" to another.</summary>
        public Range Range(object first, object last)
        {
            (int Row, int Column) Cell(object address)
            {
                // After the dollar signs are removed, the leading letters are the column, read as
                // base 26 with A as 1: "AB" gives 1 * 26 + 2 = 28. The rest is the row, so "$B$5"
                // gives row 5, column 2. Only upper-case letters give right columns.
                string text = ((string)address).Replace("$", "");
                int letters = text.TakeWhile(char.IsLetter).Count();
                return (int.Parse(text.Substring(letters)), text.Substring(0, letters).Aggregate(0, (sum, c) => sum * 26 + c - 'A' + 1));
            }
            var from = Cell(first);
            var to = Cell(last);
            // Both ends are inclusive: $B$5 to $D$8 gives 8 - 5 + 1 = 4 rows and 4 - 2 + 1 = 3
            // columns.
            return new Range(this, from.Row, from.Column, to.Row - from.Row + 1, to.Column - from.Column + 1);
        }

        /// <summary>
        /// Overwrites any earlier value of the cell and returns the sheet for chaining.
        /// </summary>
        public Worksheet Set(int row, int column, object value)
        {
            Values[(row, column)] = value;
            return this;
        }
    }

    public class Range : LateBound
    {
        private readonly int _rows;
        private readonly int _columns;

        public Range(Worksheet sheet, int row, int column, int rows, int columns)
        {
            Parent = sheet;
            Row = row;
            Column = column;
            _rows = rows;
            _columns = columns;
        }

        public Worksheet Parent { get; }

        public int Row { get; }

        public int Column { get; }

        /// <summary>
        /// A new Extent is made on each read, so a late-bound .Rows.Count gives the row count.
        /// </summary>
        public Extent Rows => new Extent(_rows);

        public Extent Columns => new Extent(_columns);

        /// <summary>
        /// Reads only the top-left cell, even for a larger range.
        /// </summary>
        public override object value => Parent.Values.TryGetValue((Row, Column), out object v) ? v : null;

        /// <summary>
        /// A single cell gives "$B$2". A range at row 5, column 2 with 4 rows and 3 columns adds
        /// ":" and its last cell, row 8 and column 4, giving "$B$5:$D$8".
        /// </summary>
        public string address => Address(Row, Column) + (_rows * _columns > 1 ? ":" + Address(Row + _rows - 1, Column + _columns - 1) : "");

        /// <summary>
        /// Counts from the range's top-left cell, 1-based: on a range at row 5, column 2, Cells(2,
        /// 3) is row 6, column 4. It is not limited to the range's size.
        /// </summary>
        public Range Cells(object row, object column) =>
            new Range(Parent, Row + Convert.ToInt32(row) - 1, Column + Convert.ToInt32(column) - 1, 1, 1);

        /// <summary>
        /// Builds the column letters from the right, with 1 as A and no zero digit: 28 gives (27 %
        /// 26) = 1, so "B", then (27 / 26) = 1 gives "A", so "AB". Row 7 then yields "$AB$7".
        /// </summary>
        private static string Address(int row, int column)
        {
            string letters = "";
            for (; column > 0; column = (column - 1) / 26)
            {
                letters = (char)('A' + (column - 1) % 26) + letters;
            }
            return "$" + letters + "$" + row;
        }
    }

    public class Extent
    {
        public Extent(int count) => Count = count;

        public int Count { get; }
    }

    /// <summary>A defined name: a range, or a constant value.</summary>
    public class Name
    {
        /// <summary>
        /// Null for a name that holds a constant value; RefersToRange then throws, as the program
        /// does.
        /// </summary>
        private readonly Range _range;

        public Name(string name, Range range, object value = null)
        {
            this.name = name;
            _range = range;
            this.value = value;
        }

        public string name { get; }

        public object value { get; }

        public Range RefersToRange => _range ?? throw new COMException("The name refers to no range.");
    }

    public class Chart
    {
        public Chart(Worksheet parent, string name)
        {
            Parent = parent;
            Name = name;
        }

        public Worksheet Parent { get; }

        public string Name { get; }
    }

    public class Shape
    {
        private readonly Worksheet _sheet;

        public Shape(Worksheet sheet, string name)
        {
            _sheet = sheet;
            Name = name;
        }

        public string Name { get; }

        /// <summary>
        /// Removes this shape from its sheet's list by reference, so later enumeration no longer
        /// sees it.
        /// </summary>
        public void Delete() => _sheet.Shapes.Remove(this);
    }

    public class VBProject
    {
        public List<VBComponent> VBComponents { get; } = new List<VBComponent>();
    }

    public class VBComponent
    {
        public VBComponent(CodeModule module) => CodeModule = module;

        public CodeModule CodeModule { get; }
    }

    /// <summary>The lines of a macro module; Find looks for a text in any line, whatever its case.</summary>
    public class CodeModule
    {
        /// <summary>
        /// Copies the lines into a list that ReplaceLine changes in place; line numbers are
        /// 1-based.
        /// </summary>
        public CodeModule(params string[] lines) => Code = lines.ToList();

        public List<string> Code { get; }

        public int CountOfLines => Code.Count;

        public bool Find(string target, int startLine, int startColumn, int endLine, int endColumn) =>
            Code.Any(line => line.IndexOf(target, StringComparison.OrdinalIgnoreCase) >= 0);

        /// <summary>
        /// Returns the single line at the 1-based startLine.
        /// </summary>
        public string Lines(int startLine, int count) => Code[startLine - 1];

        public void ReplaceLine(int line, string code) => Code[line - 1] = code;
    }
}
