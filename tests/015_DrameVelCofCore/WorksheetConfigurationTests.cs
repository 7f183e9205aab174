/*
 * Tests how the protection configuration of a sheet and of a workbook is saved into the
 * spreadsheet host and read back. Sheet and Book hold the host's storage in memory. Sheet keeps
 * custom properties by name and cuts every value to a set length, and Book keeps custom XML parts
 * as namespace and XML pairs. Each test saves through one CofWorksheet or CofWorkbook and reads
 * through a fresh one over the same host object, so only what reached the properties or parts can
 * come back. InterfaceFake gives those plain objects the host's interface types.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DrameVel.Cof.Core.Excel;
using DrameVel.Cof.Core.Excel.Protection;
using DrameVel.Cof.Core.Main;
using DrameVel.Cof.Core.Main.Factories;
using DrameVel.Cof.Interfaces.Excel.Protection;
using Microsoft.Office.Interop.Excel;
using Xunit;

namespace Program.Tests.Core
{
    public class WorksheetConfigurationTests
    {
        /// <summary>
        /// Logging is set up for each test instance before any worksheet object is made.
        /// </summary>
        public WorksheetConfigurationTests()
        {
            new LoggingInitialization().SetupLogging("Test");
        }

        [Fact]
        public void TheProtectionOfASheetIsSavedInItsPropertiesAndReadBackWithItsPassword()
        {
            // int.MaxValue as the cap means no value is ever cut.
            var sheet = new Sheet(int.MaxValue);
            var saved = new CofWorksheet(sheet.Worksheet, null, null, null);
            saved.Configuration.ProtectionConfiguration = new CofProtectionConfiguration(ProtectionTypeEnum.WorksheetProtection, "secret", SheetProtectionOption.AllowSorting | SheetProtectionOption.Contents);
            saved.Configuration.ProtectionConfiguration.AddCustomProtectionOptions("plugin", "<x/>");

            saved.SaveConfiguration();
            // A fresh CofWorksheet over the same host sheet can read only what the save put into
            // the custom properties.
            var read = new CofWorksheet(sheet.Worksheet, null, null, null).Configuration.ProtectionConfiguration;

            Assert.Equal(ProtectionTypeEnum.WorksheetProtection, read.ProtectionType);
            Assert.Equal(SheetProtectionOption.AllowSorting | SheetProtectionOption.Contents, read.Options);
            Assert.True(read.CheckPasword("secret"));
            Assert.False(read.CheckPasword("other"));
            // All property values joined into one string must not contain the password in clear
            // text.
            Assert.DoesNotContain("secret", sheet.Properties.Values.Cast<string>().Aggregate((a, b) => a + b));
            // Custom options of a plug-in are kept by plug-in id and come back with their text
            // unchanged.
            Assert.Equal("<x/>", read.PluginCustomOptions.Single(options => options.PluginId == "plugin").Options);
        }

        [Fact]
        public void AValueTheHostCutsShortIsSavedAgainInSmallerChunks()
        {
            // Sheet.Add cuts every value longer than 40 characters, so a save that ignored the cut
            // could not read the password back.
            var sheet = new Sheet(40);
            var saved = new CofWorksheet(sheet.Worksheet, null, null, null);
            saved.Configuration.ProtectionConfiguration = new CofProtectionConfiguration(ProtectionTypeEnum.WorksheetProtection, "a longer password", SheetProtectionOption.None);

            saved.SaveConfiguration();

            // More than two properties, none over 40 characters, show the value was spread over
            // pieces that the reader joins again.
            Assert.True(sheet.Properties.Count > 2);
            Assert.All(sheet.Properties.Values, value => Assert.True(((string)value).Length <= 40));
            Assert.True(new CofWorksheet(sheet.Worksheet, null, null, null).Configuration.ProtectionConfiguration.CheckPasword("a longer password"));
        }

        [Fact]
        public void SavingASheetWhoseConfigurationWasNotReadKeepsItsProtection()
        {
            var sheet = new Sheet(int.MaxValue);
            var saved = new CofWorksheet(sheet.Worksheet, null, null, null);
            saved.Configuration.ProtectionConfiguration = new CofProtectionConfiguration(ProtectionTypeEnum.WorksheetProtection, "secret", SheetProtectionOption.Contents);
            saved.SaveConfiguration();

            // This object neither reads nor sets its configuration before saving, yet the saved
            // protection survives.
            new CofWorksheet(sheet.Worksheet, null, null, null).SaveConfiguration();

            Assert.True(new CofWorksheet(sheet.Worksheet, null, null, null).Configuration.ProtectionConfiguration.CheckPasword("secret"));
        }

        [Fact]
        public void ASheetWithoutSavedProtectionHasAnEmptyConfiguration()
        {
            // A sheet with no custom properties yields null, not an empty protection object.
            Assert.Null(new CofWorksheet(new Sheet(255).Worksheet, null, null, null).Configuration.ProtectionConfiguration);
        }

        [Fact]
        public void AWorkbookWithSavedProtectionIsWrittenAsAProtectedDocument()
        {
            var book = new Book();
            var factory = new CofWorkbookFactory(null, null);
            var saved = (CofWorkbook)factory.CreateCofWorkbook("saved");
            // The host workbook is attached after the factory has created the CofWorkbook.
            saved.Workbook = book.Workbook;
            saved.Configuration.ProtectionConfiguration = new CofProtectionConfiguration(ProtectionTypeEnum.WorkbookProtection, "secret", SheetProtectionOption.None);
            saved.SaveConfiguration();

            var read = (CofWorkbook)factory.CreateCofWorkbook("read");
            // A second CofWorkbook over the same host workbook sees the XML part the first one
            // wrote.
            read.Workbook = book.Workbook;

            // The version is checked against the number the test expects for a workbook that
            // carries saved protection.
            Assert.Equal(3, read.CalculateDocumentVersion());
        }

        /// <summary>
        /// A workbook of the spreadsheet host with no sheets, whose custom XML parts are kept by
        /// namespace.
        /// </summary>
        private class Book
        {
            /// <summary>
            /// Parts in the order they were added; several may share a namespace or XML, and a null
            /// key marks a part added through the unfiltered collection.
            /// </summary>
            public List<KeyValuePair<string, string>> Parts { get; } = new List<KeyValuePair<string, string>>();

            public Workbook Workbook => InterfaceFake<Workbook>.Of(this);

            /// <summary>
            /// An empty sheet collection, so the workbook has no sheets.
            /// </summary>
            public Sheets Worksheets => InterfaceFake<Sheets>.Of(new List<object>());
            /// <summary>
            /// This collection is unfiltered: its namespace is null, and SelectByNamespace narrows
            /// it.
            /// </summary>
            public Microsoft.Office.Core.CustomXMLParts CustomXMLParts => InterfaceFake<Microsoft.Office.Core.CustomXMLParts>.Of(new XmlParts(this, null));

            private class XmlParts
            {
                private readonly Book _book;
                private readonly string _namespace;

                public XmlParts(Book book, string ns)
                {
                    _book = book;
                    _namespace = ns;
                }

                /// <summary>
                /// Recomputed on every access, so Count, the indexer and the enumerator see adds
                /// and deletes at once.
                /// </summary>
                private List<KeyValuePair<string, string>> Selected => _book.Parts.Where(part => part.Key == _namespace).ToList();

                public int Count => Selected.Count;
                /// <summary>
                /// The index is one-based like the host's collections: 1 gives the first selected
                /// part, and 0 throws ArgumentOutOfRangeException.
                /// </summary>
                public Microsoft.Office.Core.CustomXMLPart this[object index] => Part(Selected[(int)index - 1]);
                public Microsoft.Office.Core.CustomXMLParts SelectByNamespace(string ns) => InterfaceFake<Microsoft.Office.Core.CustomXMLParts>.Of(new XmlParts(_book, ns));
                public IEnumerator GetEnumerator() => Selected.Select(Part).GetEnumerator();

                /// <summary>
                /// The part is stored under this view's namespace, so a part added through the
                /// unfiltered view gets a null key.
                /// </summary>
                public Microsoft.Office.Core.CustomXMLPart Add(string xml)
                {
                    var part = new KeyValuePair<string, string>(_namespace, xml);
                    _book.Parts.Add(part);
                    return Part(part);
                }

                private Microsoft.Office.Core.CustomXMLPart Part(KeyValuePair<string, string> part) => InterfaceFake<Microsoft.Office.Core.CustomXMLPart>.Of(new XmlPart(_book, part));
            }

            private class XmlPart
            {
                private readonly Book _book;
                private readonly KeyValuePair<string, string> _part;

                public XmlPart(Book book, KeyValuePair<string, string> part)
                {
                    _book = book;
                    _part = part;
                }

                public string XML => _part.Value;
                /// <summary>
                /// Removes the first pair equal by namespace and XML, which may be another part
                /// with the same content.
                /// </summary>
                public void Delete() => _book.Parts.Remove(_part);
            }
        }

        /// <summary>
        /// A sheet of the spreadsheet host whose custom properties keep at most the given length
        /// of a value, as the host does.
        /// </summary>
        private class Sheet
        {
            private readonly int _maxLength;

            public Sheet(int maxLength)
            {
                _maxLength = maxLength;
            }

            public Dictionary<string, object> Properties { get; } = new Dictionary<string, object>();

            /// <summary>
            /// Worksheet and CustomProperties both wrap this object, so the members below serve
            /// either interface.
            /// </summary>
            public Worksheet Worksheet => InterfaceFake<Worksheet>.Of(this);

            public string Name { get; set; }
            public object Parent => null;
            public XlSheetVisibility Visible { get; set; }
            public CustomProperties CustomProperties => InterfaceFake<CustomProperties>.Of(this);
            public bool ProtectContents => false;

            public int Count => Properties.Count;

            public CustomProperty Add(string Name, object Value)
            {
                var text = (string)Value;
                // Keeps at most _maxLength characters: with a cap of 40, a 100-character value is
                // stored as its first 40. A value added under an existing name replaces the old
                // one, and values must be strings.
                Properties[Name] = text.Length > _maxLength ? text.Substring(0, _maxLength) : text;
                return InterfaceFake<CustomProperty>.Of(new Property(this, Name));
            }

            /// <summary>
            /// The keys are copied into a list first, so deleting a property while enumerating does
            /// not break the dictionary.
            /// </summary>
            public IEnumerator GetEnumerator() => Properties.Keys.ToList().Select(name => InterfaceFake<CustomProperty>.Of(new Property(this, name))).GetEnumerator();

            private class Property
            {
                private readonly Sheet _sheet;

                public Property(Sheet sheet, string name)
                {
                    _sheet = sheet;
                    Name = name;
                }

                public string Name { get; set; }
                public object _Default => Value;
                /// <summary>
                /// Reads and writes go straight to the sheet's dictionary by name; a write here is
                /// not cut to the length cap.
                /// </summary>
                public object Value { get => _sheet.Properties[Name]; set => _sheet.Properties[Name] = value; }
                public void Delete() => _sheet.Properties.Remove(Name);
            }
        }
    }
}
