using System.Collections;

namespace dramevel.ip.bi.pioneer.core.office
{
    /// <summary>
    /// Experimental Word COM addin wrapper.
    /// http://msdn.microsoft.com/en-us/library/office/microsoft.office.core.comaddins%28v=office.12%29.aspx
    /// </summary>
    public interface ICrCOMAddIns : IEnumerable
    {
        /// <summary>
        /// http://msdn.microsoft.com/en-us/library/office/bb257841%28v=office.12%29.aspx
        /// </summary>
        void Update();
    }
}
