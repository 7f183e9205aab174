// Stand-in for the OLE automation library's picture interface (stdole.IPictureDisp): the image type
// that the office host's command bar buttons take as Picture and Mask. The program gets its objects
// from Windows Forms' AxHost.GetIPictureDispFromPicture and hands them on; it calls no member.
using System.Runtime.InteropServices;

namespace stdole
{
    [ComImport]
    [Guid("7BF80981-BF32-101A-8BBB-00AA00300CAB")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPictureDisp
    {
    }
}
