/*
 * Wraps one Office COM add-in so that each read or write of Connect, Object and ProgId runs inside
 * the session's office accessor, not by touching the COM object directly.
 */
using Microsoft.Office.Core;

namespace DrameVel.Cof.Launcher.Officewrap
{
    /// <summary>
    /// Routes each member of a COM add-in through the session's office accessor.
    /// </summary>
    public class COMAddinWrap : ICOMAddIn
    {
        private readonly COMAddIn mCOMAddIn;

        public COMAddinWrap(COMAddIn iAddin)
        {
            mCOMAddIn = iAddin;
        }

        public bool Connect
        {
            get { return GetOfficeAccessor().AccessXlReturn(() => mCOMAddIn.Connect); }
            set { GetOfficeAccessor().AccessXlVoid(() => mCOMAddIn.Connect = value); }
        }

        public object Object
        {
            get { return GetOfficeAccessor().AccessXlReturn(() => mCOMAddIn.Object); }
        }

        public string ProgId
        {
            get { return GetOfficeAccessor().AccessXlReturn(() => mCOMAddIn.ProgId); }
        }

        /// <summary>
        /// Looked up on every call, so Session.Instance must be set before any member is used.
        /// </summary>
        private static OfficeAccessor GetOfficeAccessor()
        {
            return Session.Instance.OfficeAccessor;
        }
    }
}
