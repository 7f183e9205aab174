/*
 * Immutable description of one column of a local provider: the constructor takes every value once
 * and the read-only properties hand them back, with no setters, checks or defaults, so null
 * strings and any numbers given are kept as passed. CrColumnInfoConfig wraps such an object when a
 * column already exists and copies its DataType into its editable Type. CrProviderLocalConfig
 * pairs these objects with CSV columns by comparing their Description to the column name.
 */
namespace dramevel.ip.bi.pioneer.core.models.workspaces
{
    public class CrColumnInfo : ICrColumnInfo
    {
        int mId;
        string mName;
        string mDescription;
        bool mIsKeyFigure;
        string mInfoObjectName;
        bool mAlphaConversion;
        CreColumnType mDataType;
        int mDecimals;
        int mLength;
        string mXlsFormatString;
        


        /// <summary>
        /// Stores each argument unchanged; Decimals and Length are not checked against each other
        /// or against DataType.
        /// </summary>
        public CrColumnInfo(int iId, string iName, string iDescription, bool iIsKeyFigure, string iInfoObjectName, 
            bool iAlphaConversion, CreColumnType iDataType, int iDecimals, int iLength, string iXlsFormatString)
        {
            mId = iId;
            mName = iName;
            mDescription = iDescription;
            mIsKeyFigure = iIsKeyFigure;
            mInfoObjectName = iInfoObjectName;
            mAlphaConversion = iAlphaConversion;
            mDataType = iDataType;
            mDecimals = iDecimals;
            mLength = iLength;
            mXlsFormatString = iXlsFormatString;
        }

        public int Id
        {
            get { return mId; }
        }

        public string Name
        {
            get { return mName; }
        }

        public string Description
        {
            get { return mDescription; }
        }

        public bool IsKeyFigure
        {
            get { return mIsKeyFigure; }
        }

        public string InfoObjectName
        {
            get { return mInfoObjectName; }
        }

        public bool AlphaConversion
        {
            get { return mAlphaConversion; }
        }

        public CreColumnType DataType
        {
            get { return mDataType; }
        }

        public int Decimals
        {
            get { return mDecimals; }
        }

        public int Length
        {
            get { return mLength; }
        }

        public string XlsFormatString
        {
            get { return mXlsFormatString; }
        }
    }
}
