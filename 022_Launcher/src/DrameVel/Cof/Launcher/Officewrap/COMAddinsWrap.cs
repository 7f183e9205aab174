using System.Collections;
using Microsoft.Office.Core;

namespace DrameVel.Cof.Launcher.Officewrap
{
    /// <summary>
    /// Wraps the COM add-ins collection so every call into it goes through the session's office
    /// accessor; the items come back as <see cref="COMAddinWrap"/>.
    /// </summary>
    public class COMAddinsWrap : ICOMAddIns
    {
        private readonly COMAddIns mComAddins;

        public COMAddinsWrap(COMAddIns iComAddins)
        {
            mComAddins = iComAddins;
        }

        public void Update()
        {
            GetOfficeAccessor().AccessXlVoid(() => mComAddins.Update());
        }

        public IEnumerator GetEnumerator()
        {
            var lItems = new ArrayList();
            GetOfficeAccessor().AccessXlVoid(() =>
            {
                foreach (COMAddIn lItem in mComAddins)
                {
                    lItems.Add(new COMAddinWrap(lItem));
                }
            });
            return lItems.GetEnumerator();
        }

        private static OfficeAccessor GetOfficeAccessor()
        {
            return Session.Instance.OfficeAccessor;
        }
    }
}
