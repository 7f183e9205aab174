using DrameVel.Cof.Interfaces.Excel;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Office;

namespace DrameVel.Cof.Interfaces.ApplicationBuilder
{
    /// <summary>
    /// Wires plug-ins into the Office UI. Initialize takes the exception handler, so call it before
    /// the other members.
    /// </summary>
    public interface IApplicationBuilder
    {
        /// <summary>
        /// Populates SAP tab with Office Plugins
        /// </summary>
        void PopulateCofTabs();

        /// <summary>
        /// Initializes the application builder with an exception handler service.
        /// </summary>
        /// <param name="exceptionHandler">The exception handler.</param>
        void Initialize(IHandleExceptionService exceptionHandler);

        /// <summary>
        /// Check is the control is visible
        /// </summary>
        bool IsRibbonControlVisible(string controlId);

        /// <summary>
        /// Check if the contextMenu is visible
        /// </summary>
        bool IsContextMenuVisible(string controlId);

        /// <summary>
        /// Check is the control is visible
        /// </summary>
        bool IsBackstageControlVisible(string controlId);

        /// <summary>
        /// Check is the ribbon tab or button enabled (ready to use)
        /// </summary>
        bool IsRibbonEnabled(string controlId);

        /// <summary>
        /// Check is the ContextMenu tab or button enabled (ready to use)
        /// </summary>
        bool IsContextMenuEnabled(string controlId);

        /// <summary>
        /// Invalidates the custom controls.
        /// </summary>
        void InvalidateCustomControls();

        /// <summary>
        /// Gets a value indicating whether this instance is workbook profile.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is workbook profile; otherwise, <c>false</c>.
        /// </value>
        bool IsWorkbookProfile { get; }

        /// <summary>
        /// Ensures the embedded profile bridge is loaded.
        /// </summary>
        /// <param name="cofWorkbook">The cof workbook.</param>
        void EnsureEmbeddedProfileBridgeIsLoaded(ICofWorkbook cofWorkbook);

        /// <summary>
        /// Unloads the embedded profile bridge.
        /// </summary>
        void UnloadEmbeddedProfileBridge();

        /// <summary>
        ///   Determines whether the specified control identifier is a tab control.
        /// </summary>
        /// <param name="controlId">The control identifier.</param>
        /// <returns>
        ///   <c>true</c> if the specified control identifier is a tab control; otherwise, <c>false</c>.
        /// </returns>
        bool IsTabControl(string controlId);

        /// <summary>
        /// Takes a control identifier, like the other visibility checks, and reports whether its
        /// side panel is visible.
        /// </summary>
        bool IsSidePanelVisible(string controlId);

        /// <summary>
        /// Activates the cof document in application builder windows manager.
        /// </summary>
        /// <param name="cofDocument">The cof document.</param>
        void ActivateDocument(ICofDocument cofDocument);

        /// <summary>
        /// Removes a document by its identifier string, while ActivateDocument takes the document
        /// object; both must refer to the same document for cleanup to match.
        /// </summary>
        void RemoveDocument(string documentId);
    }
}
