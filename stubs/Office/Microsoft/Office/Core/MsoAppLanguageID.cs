// Stand-in for the office host's MsoAppLanguageID enum: the language kind the program reads.
namespace Microsoft.Office.Core
{
    public enum MsoAppLanguageID
    {
        msoLanguageIDUI = 2,
    }
}
