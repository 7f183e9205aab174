/*
 * Adapts a PowerPoint interop Font to IPaPptFont by translating its bold value between the Office
 * MsoTriState and the add-in's CrMsoTriState.
 */
using dramevel.ip.bi.pioneer.core.office;
using Microsoft.Office.Interop.PowerPoint;

namespace dramevel.ip.bi.pioneer.powerpoint.ppt
{
    public class PaPptFontWrap :IPaPptFont
    {
        private Font mFont;

        #region Constructor
        public PaPptFontWrap(Font cFont)
        {
            mFont = cFont;
        }
        #endregion

        #region IPaPptFont Members        
        public CrMsoTriState Bold
        {
            get
            {
                switch (mFont.Bold)
                {
                    case Microsoft.Office.Core.MsoTriState.msoTrue:
                        return CrMsoTriState.msoTrue;
                    case Microsoft.Office.Core.MsoTriState.msoFalse:
                        return CrMsoTriState.msoFalse;
                    // Any Office value other than true or false, such as mixed, reads as false, so
                    // text that is only partly bold reports not bold.
                    default:
                        return CrMsoTriState.msoFalse;
                }
            }
            set
            {
                // Only true and false are written to the font. Any other CrMsoTriState value
                // leaves the font's bold setting unchanged.
                switch (value)
                {
                    case CrMsoTriState.msoTrue:
                        mFont.Bold = Microsoft.Office.Core.MsoTriState.msoTrue;
                        break;
                    case CrMsoTriState.msoFalse:
                        mFont.Bold = Microsoft.Office.Core.MsoTriState.msoFalse;
                        break;
                }
            }
        }
        #endregion
    }
}
