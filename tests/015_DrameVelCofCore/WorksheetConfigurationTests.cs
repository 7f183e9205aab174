using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DrameVel.Cof.Core.Excel;
using DrameVel.Cof.Core.Excel.Protection;
using DrameVel.Cof.Core.Main;
using DrameVel.Cof.Interfaces.Excel.Protection;
using Microsoft.Office.Interop.Excel;
using Xunit;

namespace Program.Tests.Core
{
    public class WorksheetConfigurationTests
    {
        public WorksheetConfigurationTests()
        {
            new LoggingInitialization().SetupLogging("Test");
        }

        [Fact]
        public void TheProtectionOfASheetIsSavedInItsPropertiesAndReadBackWithItsPassword()
        {
            // int.MaxValue means the fake host never cuts a value short.
            var sheet = new Sheet(int.MaxValue);
            var saved = new CofWorksheet(sheet.Worksheet, null, null, null);
            saved.Configuration.ProtectionConfiguration = new CofProtectionConfiguration(ProtectionTypeEnum.WorksheetProtection, "secret", SheetProtectionOption.AllowSorting | SheetProtectionOption.Contents);
            saved.Configuration.ProtectionConfiguration.AddCustomProtectionOptions("plugin", "<x/>");

            saved.SaveConfiguration();
            // A new CofWorksheet on the same sheet has to read the configuration back from the
            // properties alone.
            var read = new CofWorksheet(sheet.Worksheet, null, null, null).Configuration.ProtectionConfiguration;

            Assert.Equal(ProtectionTypeEnum.WorksheetProtection, read.ProtectionType);
            Assert.Equal(SheetProtectionOption.AllowSorting | SheetProtectionOption.Contents, read.Options);
            Assert.True(read.CheckPasword("secret"));
            Assert.False(read.CheckPasword("other"));
            // The password must not appear in clear text in any property, so all values are joined
            // and searched.
            Assert.DoesNotContain("secret", sheet.Properties.Values.Cast<string>().Aggregate((a, b) => a + b));
            Assert.Equal("<x/>", read.PluginCustomOptions.Single(options => options.PluginId == "plugin").Options);
        }

        [Fact]
        public void AValueTheHostCutsShortIsSavedAgainInSmallerChunks()
        {
            // A limit of 40 characters forces the saved configuration to be split into several
            // properties.
            var sheet = new Sheet(40);
            var saved = new CofWorksheet(sheet.Worksheet, null, null, null);
            saved.Configuration.ProtectionConfiguration = new CofProtectionConfiguration(ProtectionTypeEnum.WorksheetProtection, "a longer password", SheetProtectionOption.None);

            saved.SaveConfiguration();

            // More than two properties shows the value was split into chunks.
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

            // This worksheet never read its configuration, and saving it must not wipe the
            // protection stored before.
            new CofWorksheet(sheet.Worksheet, null, null, null).SaveConfiguration();

            Assert.True(new CofWorksheet(sheet.Worksheet, null, null, null).Configuration.ProtectionConfiguration.CheckPasword("secret"));
        }

        [Fact]
        public void ASheetWithoutSavedProtectionHasAnEmptyConfiguration()
        {
            // With no properties on the sheet, the protection configuration is null rather than an
            // empty object.
            Assert.Null(new CofWorksheet(new Sheet(255).Worksheet, null, null, null).Configuration.ProtectionConfiguration);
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
            /// The members below carry the names of the host's sheet and property interfaces.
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
                // The value is cut like the host does, e.g. with a limit of 40 a 50-character
                // value keeps its first 40 characters.
                Properties[Name] = text.Length > _maxLength ? text.Substring(0, _maxLength) : text;
                return InterfaceFake<CustomProperty>.Of(new Property(this, Name));
            }

            /// <summary>
            /// The keys are copied first so that a Delete during enumeration does not change the
            /// dictionary being enumerated.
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
                /// The value is read live from the sheet's dictionary, so it reflects later writes
                /// and deletes.
                /// </summary>
                public object Value { get => _sheet.Properties[Name]; set => _sheet.Properties[Name] = value; }
                public void Delete() => _sheet.Properties.Remove(Name);
            }
        }
    }
}
