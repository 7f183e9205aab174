/*
 * Pairs an alert level with an integer symbol id, and maps an alert level plus a format type to an
 * image id. GetImageID checks four symbol flags of CreExceptionFormatType in a fixed priority:
 * StatusSymbol, then TrendAscendingSymbol, then TrendDescendingSymbol, then TrendGreySymbol. Each
 * flag owns a block of nine consecutive ids: 63–71, 72–80, 81–89 and 90–98. Within a block the
 * levels run GOOD_1 to GOOD_3, then CRITICAL_1 to CRITICAL_3, then BAD_1 to BAD_3. The constructor
 * works like the one in the color variant: it copies the given level's value into the inherited
 * Level and keeps the original in ExcpetionLevel.
 */
using dramevel.ip.bi.bics.dataaccess.@base.constants;

namespace dramevel.ip.bi.pioneer.core.models.exceptions
{
    public class CrExceptionLevelSymbol : CrExceptionLevel
    {
        #region Class Members

        /// <summary>
        /// Stored separately: GetImageID neither reads nor writes it, and it is 0 until set.
        /// </summary>
        private int mSymbolID;
        private CrExceptionLevel mExceptionLevel;

        #endregion Class Members

        #region Constructors

        /// <summary>
        /// iExceptionLevel must not be null, because its Level is read before the body runs.
        /// </summary>
        public CrExceptionLevelSymbol(CrExceptionLevel iExceptionLevel) : base(iExceptionLevel.Level)
        {
            this.mExceptionLevel = iExceptionLevel;
        }

        #endregion Constructors

        #region Properties

        public int SymbolID
        {
            get { return this.mSymbolID; }
            set { this.mSymbolID = value; }
        }
        public CrExceptionLevel ExcpetionLevel
        {
            get { return this.mExceptionLevel; }
            set { this.mExceptionLevel = value; }
        }
        #endregion Properties

        /// <summary>
        /// Static, so it uses no instance state. The format type is treated as bit flags, and only
        /// the first symbol flag present in the priority order counts. For example, StatusSymbol
        /// together with TrendGreySymbol uses the 63–71 block. TrendDescendingSymbol with
        /// CRITICAL_2 is the fifth entry of the 81–89 block, which is 85.
        /// </summary>
        public static int GetImageID(QvException.AlertLevel iAlertLevel, CreExceptionFormatType iFormatType)
        {
            // Returned unchanged when none of the four flags is set, or when the level matches
            // none of the nine in the chosen block.
            int imageID = -1;
            // Status block: ids 63–71.
            if ((iFormatType & CreExceptionFormatType.StatusSymbol) != 0)
            {
                // CRITICAL comes before BAD in every block, so CRITICAL_1 is the fourth id (block
                // start + 3) and BAD_1 is the seventh (block start + 6).
                if (iAlertLevel.Equals(QvException.AlertLevel.GOOD_1))
                {
                    imageID = 63;
                }
                else if (iAlertLevel.Equals(QvException.AlertLevel.GOOD_2))
                {
                    imageID = 64;
                }
                else if (iAlertLevel.Equals(QvException.AlertLevel.GOOD_3))
                {
                    imageID = 65;
                }
                else if (iAlertLevel.Equals(QvException.AlertLevel.CRITICAL_1))
                {
                    imageID = 66;
                }
                else if (iAlertLevel.Equals(QvException.AlertLevel.CRITICAL_2))
                {
                    imageID = 67;
                }
                else if (iAlertLevel.Equals(QvException.AlertLevel.CRITICAL_3))
                {
                    imageID = 68;
                }
                else if (iAlertLevel.Equals(QvException.AlertLevel.BAD_1))
                {
                    imageID = 69;
                }
                else if (iAlertLevel.Equals(QvException.AlertLevel.BAD_2))
                {
                    imageID = 70;
                }
                else if (iAlertLevel.Equals(QvException.AlertLevel.BAD_3))
                {
                    imageID = 71;
                }
            }
            else if ((iFormatType & CreExceptionFormatType.TrendAscendingSymbol) != 0)
            {
                // Ascending-trend block: ids 72–80, in the same level order.
                if (iAlertLevel.Equals(QvException.AlertLevel.GOOD_1))
                {
                    imageID = 72;
                }
                else if (iAlertLevel.Equals(QvException.AlertLevel.GOOD_2))
                {
                    imageID = 73;
                }
                else if (iAlertLevel.Equals(QvException.AlertLevel.GOOD_3))
                {
                    imageID = 74;
                }
                else if (iAlertLevel.Equals(QvException.AlertLevel.CRITICAL_1))
                {
                    imageID = 75;
                }
                else if (iAlertLevel.Equals(QvException.AlertLevel.CRITICAL_2))
                {
                    imageID = 76;
                }
                else if (iAlertLevel.Equals(QvException.AlertLevel.CRITICAL_3))
                {
                    imageID = 77;
                }
                else if (iAlertLevel.Equals(QvException.AlertLevel.BAD_1))
                {
                    imageID = 78;
                }
                else if (iAlertLevel.Equals(QvException.AlertLevel.BAD_2))
                {
                    imageID = 79;
                }
                else if (iAlertLevel.Equals(QvException.AlertLevel.BAD_3))
                {
                    imageID = 80;
                }
            }
            else if ((iFormatType & CreExceptionFormatType.TrendDescendingSymbol) != 0)
            {
                // Descending-trend block: ids 81–89.
                if (iAlertLevel.Equals(QvException.AlertLevel.GOOD_1))
                {
                    imageID = 81;
                }
                else if (iAlertLevel.Equals(QvException.AlertLevel.GOOD_2))
                {
                    imageID = 82;
                }
                else if (iAlertLevel.Equals(QvException.AlertLevel.GOOD_3))
                {
                    imageID = 83;
                }
                else if (iAlertLevel.Equals(QvException.AlertLevel.CRITICAL_1))
                {
                    imageID = 84;
                }
                else if (iAlertLevel.Equals(QvException.AlertLevel.CRITICAL_2))
                {
                    imageID = 85;
                }
                else if (iAlertLevel.Equals(QvException.AlertLevel.CRITICAL_3))
                {
                    imageID = 86;
                }
                else if (iAlertLevel.Equals(QvException.AlertLevel.BAD_1))
                {
                    imageID = 87;
                }
                else if (iAlertLevel.Equals(QvException.AlertLevel.BAD_2))
                {
                    imageID = 88;
                }
                else if (iAlertLevel.Equals(QvException.AlertLevel.BAD_3))
                {
                    imageID = 89;
                }
            }
            else if ((iFormatType & CreExceptionFormatType.TrendGreySymbol) != 0)
            {
                // Grey-trend block: ids 90–98. This is reached only when none of the three flags
                // before it is set.
                if (iAlertLevel.Equals(QvException.AlertLevel.GOOD_1))
                {
                    imageID = 90;
                }
                else if (iAlertLevel.Equals(QvException.AlertLevel.GOOD_2))
                {
                    imageID = 91;
                }
                else if (iAlertLevel.Equals(QvException.AlertLevel.GOOD_3))
                {
                    imageID = 92;
                }
                else if (iAlertLevel.Equals(QvException.AlertLevel.CRITICAL_1))
                {
                    imageID = 93;
                }
                else if (iAlertLevel.Equals(QvException.AlertLevel.CRITICAL_2))
                {
                    imageID = 94;
                }
                else if (iAlertLevel.Equals(QvException.AlertLevel.CRITICAL_3))
                {
                    imageID = 95;
                }
                else if (iAlertLevel.Equals(QvException.AlertLevel.BAD_1))
                {
                    imageID = 96;
                }
                else if (iAlertLevel.Equals(QvException.AlertLevel.BAD_2))
                {
                    imageID = 97;
                }
                else if (iAlertLevel.Equals(QvException.AlertLevel.BAD_3))
                {
                    imageID = 98;
                }
            }

            // Ranges from 63 to 98, or -1.
            return imageID;
        }
    }
}
