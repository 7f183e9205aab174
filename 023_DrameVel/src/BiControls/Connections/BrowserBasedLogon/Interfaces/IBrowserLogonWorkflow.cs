using dramevel.ip.bi.pioneer.core.Connections.Http.Interfaces;

namespace BiControls.Connections.BrowserBasedLogon.Interfaces
{
    /// <summary>
    /// Interface for principal propagation logon with workflow of microsoft.web.webview2
    /// </summary>
    public interface IBrowserLogonWorkflow : ILogonWorkflow
    {
        /// <summary>
        /// Gets the current <see cref="DrameVel.Cof.ConnectionService.Interfaces.IWebClient"/> for the logon workflow.
        /// </summary>
        DrameVel.Cof.ConnectionService.Interfaces.IWebClient WebClient { get; }
    }
}
