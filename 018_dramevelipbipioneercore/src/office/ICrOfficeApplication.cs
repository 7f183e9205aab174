using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.core.office
{
    /// <summary>
    /// An abstract layer that, ultimately based on The Microsoft Office Object Model, provides a type-independent interface for Word and Excel.
    /// </summary>
    public interface ICrOfficeApplication
    {
        /// <summary>
        /// Document active in the host.
        /// </summary>
        ICrOfficeDocument ActiveDocument
        { get; }

        /// <summary>
        /// COM add-ins registered in the host.
        /// </summary>
        ICrCOMAddIns COMAddIns
        { get; }

        /// <summary>
        /// Open documents.
        /// </summary>
        ICrOfficeDocuments Documents
        { get; }

        /// <summary>
        /// Which Office application is wrapped.
        /// </summary>
        CrConstants.CreMSOfficeApplication ApplicationType
        { get; }

        /// <summary>
        /// ProgId of this add-in.
        /// </summary>
        string AddinProgId
        { get; }

        /// <summary>
        /// Mouse pointer shown by the host.
        /// </summary>
        CrMsoMousePointerEnum Cursor
        { get; set; }

        /// <summary>
        /// Window height.
        /// </summary>
        double Height
        { get; }

        /// <summary>
        /// Window handle of the host main window.
        /// </summary>
        int Hwnd
        { get; }

        /// <summary>
        /// Left edge of the window.
        /// </summary>
        double Left
        { get; }

        /// <summary>
        /// The native app object.
        /// 
        /// This is odd and confuses things with regards to the other elements of the interface, particularly the collections.
        /// For instance we'd expect ICrOfficeDocuments stuff here - when holding on to the native app object this allows us to cast to creating something else.
        /// </summary>
        object Native
        { get; }

        /// <summary>
        /// Instruct the app to disconnect the BEx addin.
        /// </summary>
        /// <returns>The app implementing this interface returns if the operation was performed.</returns>
        bool DisconnectAddin();

        /// <summary>
        /// Top edge of the window.
        /// </summary>
        double Top
        { get; }

        /// <summary>
        /// Window width.
        /// </summary>
        double Width
        { get; }

        /// <summary>
        /// Command bars of the host.
        /// </summary>
        ICrCommandBars CommandBars { get; } 

        /// <summary>
        /// Closes the host application.
        /// </summary>
        void Quit();

    }
}
