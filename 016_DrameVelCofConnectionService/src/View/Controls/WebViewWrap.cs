using System;
using Microsoft.Web.WebView2.Wpf;

namespace DrameVel.Cof.ConnectionService.View.Controls
{

    /// <summary>
    /// This is a work around for the following (process crashing) issue:
    /// https://github.com/MicrosoftEdge/WebView2Feedback/issues/1709
    /// </summary>
    public class WebViewWrap : WebView2
    {
        /// <summary>
        /// Public entry point that runs the same guarded disposal as the framework path.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Exceptions thrown by the base disposal are swallowed so tearing down the control does
        /// not end the process.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                base.Dispose(disposing);
            }
            catch (Exception)
            {
                // ignore
            }
        }
    }
}
