// Stand-in for the office host's Workbook type: the members Core and the framework call.
namespace Microsoft.Office.Interop.Excel
{
    public partial interface Workbook
    {
        object Container { get; }
        bool IsInplace { get; }
        bool IsAddin { get; }
        Sheets Worksheets { get; }
        Sheets Sheets { get; }
        object ActiveSheet { get; }
        Microsoft.Office.Core.DocumentProperties CustomDocumentProperties { get; }
        Microsoft.Office.Core.CustomXMLParts CustomXMLParts { get; }
        bool ProtectStructure { get; }
        void Protect(object Password, object Structure, object Windows);
        void Unprotect(object Password);
    }
}
