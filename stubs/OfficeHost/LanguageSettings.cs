// Stand-in office host: the languages of the office program, those of this machine's user.
using System.Globalization;

namespace OfficeHost
{
    public class LanguageSettings : HostItem
    {
        public LanguageSettings() : base(typeof(Microsoft.Office.Core.LanguageSettings))
        {
        }

        /// <summary>The locale id of the user interface, help and editing language.</summary>
        public int get_Item(object id) => CultureInfo.CurrentUICulture.LCID;
    }
}
