/*
 * Declares what a plugin connection must offer: attaching to an application object and an
 * ICofApplication, detaching, refreshing, and answering content and activation-state queries.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using DrameVel.Cof.Interfaces;
using DrameVel.Cof.Interfaces.Excel;
using DrameVel.Cof.Interfaces.Office;
using Excel = Microsoft.Office.Interop.Excel;
using PPT = Microsoft.Office.Interop.PowerPoint;

namespace dramevel.ip.bi.pioneer.cofloaderplugin
{
    public interface IConnect
    {
        /// <summary>
        /// Both objects are typed only as object, so callers must cast them to whatever type the
        /// implementation returns.
        /// </summary>
        object ComObject { get; }
        object ApiObject { get; }
        IExcelCallbackHandler NotifiableOfficeEvents { get; }

        void ConnectPlugin(object application, ICofApplication cofApplication);
        void Disconnect();
        void BeforeTaskpaneDispose();
        void InitCommandListener();
        void RefreshAll(bool withPrompts);
        bool HasRefreshableContent(ICofDocument cofDocument);
        bool MatchesRequiredStates(List<string> requiredActivationStates);
    }
}
