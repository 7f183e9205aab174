/*
 * Wraps PowerPoint interop objects behind the add-in's own interfaces. PaPptTextRangeWrap keeps a
 * TextRange and hands out a font wrapper. PaPptViewWrap keeps a View, forwards slide navigation,
 * and translates the add-in's paste type and boolean flags into PowerPoint and Office types before
 * pasting. Its Dispose releases the COM view and nulls the field, so the wrapper must not be used
 * afterwards.
 */
using System;
using Microsoft.Office.Interop.PowerPoint;
using System.Runtime.InteropServices;
using dramevel.ip.bi.pioneer.common.Logging;

namespace dramevel.ip.bi.pioneer.addins.pptwrap {

    /// <summary>
    /// wrapper for PowerPoint.TextRange
    /// </summary>
    public class PaPptTextRangeWrap : dramevel.ip.bi.pioneer.powerpoint.ppt.IPaPptTextRange
    {
        /// <summary>
        /// Stored as given, with no null check, so a null range only fails when Font is read.
        /// </summary>
        private Microsoft.Office.Interop.PowerPoint.TextRange mTextRange; 

        #region IPaPptTextRange Members

        public dramevel.ip.bi.pioneer.powerpoint.ppt.IPaPptFont Font
        {
            get {
                // Builds a new PaPptFontWrap on every read, so two reads give separate wrapper
                // objects around the range's Font.
                return new dramevel.ip.bi.pioneer.powerpoint.ppt.PaPptFontWrap(mTextRange.Font);
            }
        }
        #endregion

        public PaPptTextRangeWrap(Microsoft.Office.Interop.PowerPoint.TextRange cTextrange)
        {
            mTextRange = cTextrange;
        }
    }

    /// <summary>
    /// wrapper for PowerPoint.View
    /// </summary>
    public class PaPptViewWrap : dramevel.ip.bi.pioneer.powerpoint.ppt.IPaPptView, IDisposable
    {
        /// <summary>
        /// Set by the constructor and cleared to null by Dispose.
        /// </summary>
        private Microsoft.Office.Interop.PowerPoint.View mView = null; 

        public PaPptViewWrap(Microsoft.Office.Interop.PowerPoint.View iView)
        {
            mView = iView;
        }

        public void GotoSlide(int iIndex)
        {
            // Passes the index unchanged to View.GotoSlide.
            mView.GotoSlide(iIndex);
        }
       
        /// <summary>
        /// paste a shape
        /// </summary>
        /// <param name="iDataType"></param>
        /// <param name="iDisplayAsIcon"></param>
        /// <param name="iIconFileName"></param>
        /// <param name="iIconIndex"></param>
        /// <param name="iIconLabel"></param>
        /// <param name="iLink"></param>
        public void PasteSpecial(dramevel.ip.bi.pioneer.powerpoint.ppt.PaPpPasteDataType iDataType, 
            bool iDisplayAsIcon, 
            string iIconFileName, 
            int iIconIndex, 
            string iIconLabel, 
            bool iLink)
        {
            //map to addin data type to powerpoint type
            PpPasteDataType lPpPasteDataType = PpPasteDataType.ppPasteOLEObject;
            // Each add-in value maps to the PowerPoint value of the same name, except
            // ppPasteDefaultdefault, which maps to ppPasteDefault. Every path assigns, so the
            // initial ppPasteOLEObject is always overwritten. After the switch, the two booleans
            // become msoTrue or msoFalse, and the icon arguments pass through unchanged.
            switch (iDataType)
            {
                case dramevel.ip.bi.pioneer.powerpoint.ppt.PaPpPasteDataType.ppPasteBitmap:
                    {
                        lPpPasteDataType = PpPasteDataType.ppPasteBitmap;
                    }
                    break;
                case dramevel.ip.bi.pioneer.powerpoint.ppt.PaPpPasteDataType.ppPasteDefaultdefault:
                    {
                        lPpPasteDataType = PpPasteDataType.ppPasteDefault;
                    }
                    break;
                case dramevel.ip.bi.pioneer.powerpoint.ppt.PaPpPasteDataType.ppPasteEnhancedMetafile:
                    {
                        lPpPasteDataType = PpPasteDataType.ppPasteEnhancedMetafile;
                    }
                    break;
                case dramevel.ip.bi.pioneer.powerpoint.ppt.PaPpPasteDataType.ppPasteGIF:
                    {
                        lPpPasteDataType = PpPasteDataType.ppPasteGIF;
                    }
                    break;
                case dramevel.ip.bi.pioneer.powerpoint.ppt.PaPpPasteDataType.ppPasteHTML:
                    {
                        lPpPasteDataType = PpPasteDataType.ppPasteHTML;
                    }
                    break;
                case dramevel.ip.bi.pioneer.powerpoint.ppt.PaPpPasteDataType.ppPasteJPG:
                    {
                        lPpPasteDataType = PpPasteDataType.ppPasteJPG;
                    }
                    break;
                case dramevel.ip.bi.pioneer.powerpoint.ppt.PaPpPasteDataType.ppPasteMetafilePicture:
                    {
                        lPpPasteDataType = PpPasteDataType.ppPasteMetafilePicture;
                    }
                    break;
                case dramevel.ip.bi.pioneer.powerpoint.ppt.PaPpPasteDataType.ppPasteOLEObject:
                    {
                        lPpPasteDataType = PpPasteDataType.ppPasteOLEObject;
                    }
                    break;
                case dramevel.ip.bi.pioneer.powerpoint.ppt.PaPpPasteDataType.ppPastePNG:
                    {
                        lPpPasteDataType = PpPasteDataType.ppPastePNG;
                    }
                    break;
                case dramevel.ip.bi.pioneer.powerpoint.ppt.PaPpPasteDataType.ppPasteRTF:
                    {
                        lPpPasteDataType = PpPasteDataType.ppPasteRTF;
                    }
                    break;
                case dramevel.ip.bi.pioneer.powerpoint.ppt.PaPpPasteDataType.ppPasteShape:
                    {
                        lPpPasteDataType = PpPasteDataType.ppPasteShape;
                    }
                    break;
                case dramevel.ip.bi.pioneer.powerpoint.ppt.PaPpPasteDataType.ppPasteText:
                    {
                        lPpPasteDataType = PpPasteDataType.ppPasteText;
                    }
                    break;
                // Any value not listed above, such as an integer cast to the enum, also pastes as
                // ppPasteDefault.
                default:
                    {
                        lPpPasteDataType = PpPasteDataType.ppPasteDefault;
                    }
                    break;
            }
            //paste aa shape 
            mView.PasteSpecial(
                lPpPasteDataType,
                iDisplayAsIcon ? Microsoft.Office.Core.MsoTriState.msoTrue : Microsoft.Office.Core.MsoTriState.msoFalse,
                iIconFileName,
                iIconIndex,
                iIconLabel,
                iLink ? Microsoft.Office.Core.MsoTriState.msoTrue : Microsoft.Office.Core.MsoTriState.msoFalse
                );
        }

        /// <summary>
        /// realse com object
        /// </summary>
        public void Dispose()
        {
            try
            {
                // Releases this wrapper's reference to the COM view. An exception is logged as
                // Critical instead of propagating to the caller.
                Marshal.ReleaseComObject(mView);
            }
            catch(Exception lException)
            {
                CoLogger.Write(lException.ToString(), CoLogger.Severity.Critical, null);
            }finally{
                // Runs whether or not the release succeeded, so after Dispose the wrapper never
                // holds the view. Later GotoSlide or PasteSpecial calls would dereference null.
                mView = null;
            }
        }
    }
}
