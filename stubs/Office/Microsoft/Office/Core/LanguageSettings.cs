// Stand-in for the office host's LanguageSettings type: only the members the program calls.
namespace Microsoft.Office.Core
{
    public partial interface LanguageSettings
    {
        int this[MsoAppLanguageID Id] { get; }
    }
}
