// Stand-in for the office host's ApplicationEvents4_DocumentOpenEventHandler type: the application event the program handles.
namespace Microsoft.Office.Interop.Word
{
    public delegate void ApplicationEvents4_DocumentOpenEventHandler(Document Doc);
}
