namespace dramevel.ip.bi.pioneer.powerpoint.ppt
{
    /// <summary>
    /// Msoffice enumeration.
    /// </summary>
    public enum PpWindowState
    {
        /// <summary>
        /// ppWindowNormal.
        /// </summary>
        ppWindowNormal = 1,

        /// <summary>
        /// ppWindowMinimized.
        /// </summary>
        ppWindowMinimized = 2,

        /// <summary>
        /// ppWindowMaximized.
        /// </summary>
        ppWindowMaximized = 3
    }

    /// <summary>
    /// Msoffice enumeration.
    /// </summary>
    public enum PaPpSelectionType
    {
        /// <summary>
        /// ppSelectionNone.
        /// </summary>
        ppSelectionNone = 0,

        /// <summary>
        /// ppSelectionShapes.
        /// </summary>
        ppSelectionShapes = 1,

        /// <summary>
        /// ppSelectionSlides.
        /// </summary>
        ppSelectionSlides = 2,

        /// <summary>
        /// ppSelectionText.
        /// </summary>
        ppSelectionText = 3
    }

    /// <summary>
    /// Msoffice enumeration.
    /// </summary>
    public enum PaPpPasteDataType
    {
        /// <summary>
        /// ppPasteBitmap.
        /// </summary>
        ppPasteBitmap = 0,

        /// <summary>
        /// ppPasteDefaultdefault.
        /// </summary>
        ppPasteDefaultdefault = 1,

        /// <summary>
        /// ppPasteEnhancedMetafile.
        /// </summary>
        ppPasteEnhancedMetafile = 2,

        /// <summary>
        /// ppPasteGIF.
        /// </summary>
        ppPasteGIF = 3,

        /// <summary>
        /// ppPasteHTML.
        /// </summary>
        ppPasteHTML = 4,

        /// <summary>
        /// ppPasteJPG.
        /// </summary>
        ppPasteJPG = 5,

        /// <summary>
        /// ppPasteMetafilePicture.
        /// </summary>
        ppPasteMetafilePicture = 6,

        /// <summary>
        /// ppPasteOLEObject.
        /// </summary>
        ppPasteOLEObject = 7,

        /// <summary>
        /// ppPastePNG.
        /// </summary>
        ppPastePNG = 8,

        /// <summary>
        /// ppPasteRTF.
        /// </summary>
        ppPasteRTF = 9,

        /// <summary>
        /// ppPasteShape.
        /// </summary>
        ppPasteShape = 10,

        /// <summary>
        /// ppPasteText.
        /// </summary>
        ppPasteText = 11
    }
}
