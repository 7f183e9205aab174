using System.Drawing;
using System.Windows.Forms;

namespace dramevel.ip.bi.pioneer.common
{
    public class CoAxHost : AxHost
    {
        //The AxHost Control (.NET Framework Developer's Guide, http://msdn.microsoft.com/en-us/library/wzhkhah0.aspx) requires a constructor with the default-ClassID of the ActiveX-Object
        public CoAxHost()
            : base("59EE46BA-677D-4d20-BF10-8D8067CB8B33")
        {
        }

        /// <summary>
        /// Returns null for a null image instead of calling the conversion. Being static, it can be
        /// called without creating a host control.
        /// </summary>
        public static stdole.IPictureDisp GettIPictureDispFromPicture(Image iImage)
        {
            return (iImage != null
                ? (stdole.IPictureDisp)GetIPictureDispFromPicture(iImage)
                : null);
        }
    }
}
