using System.Collections.Generic;

namespace dramevel.ip.bi.pioneer.core.models.workspaces
{
    /// <summary>
    /// Holds the mapping of one upload column to an info object, plus the format details that the
    /// upload needs.
    /// </summary>
    public class _CrUploadColumnInfo
    {
        /// <summary>
        /// Is column involved in the upload.
        /// </summary>
        private bool mIsUsed = true;

        /// <summary>
        /// List with all characteristics from workspace, provider, infoset, .... with
        /// their names.
        /// </summary>
        private List<CrQvCharacteristic> mListOfCharsWithName = new List<CrQvCharacteristic>();

        /// <summary>
        /// List with all characteristics, but with their descriptions.
        /// </summary>
        private List<CrQvCharacteristic> mListOfCharsWithDescription = new List<CrQvCharacteristic>();

        /// <summary>
        /// List with all characteristics with their names.
        /// </summary>
        public List<CrQvCharacteristic> ListOfCharsWithName
        {
            get { return mListOfCharsWithName; }
            // The setters replace the lists by reference, so the caller and this object then share
            // the same list.
            set { mListOfCharsWithName = value; }
        }

        /// <summary>
        /// List with all characteristics, but with their descriptions.
        /// </summary>
        public List<CrQvCharacteristic> ListOfCharsWithDescription
        {
            get { return mListOfCharsWithDescription; }
            set { mListOfCharsWithDescription = value; }
        }

        /// <summary>
        ///  Column name, not description.
        /// </summary>
        private string mColumnName;

        /// <summary>
        /// ColumnName.
        /// </summary>
        public string ColumnName
        {
            get { return mColumnName; }
            set { mColumnName = value; }
        }

        /// <summary>
        ///  Column description, not name.
        /// </summary>
        private string mColumnDescription;

        /// <summary>
        /// Column description.
        /// </summary>
        public string ColumnDescription
        {
            get { return mColumnDescription; }
            set { mColumnDescription = value; }
        }

        /// <summary>
        /// Name of info object.
        /// </summary>
        private string mInfoObjectName;

        /// <summary>
        /// Info object name.
        /// </summary>
        public string InfoObjectName
        {
            get { return mInfoObjectName; }
            set { mInfoObjectName = value; }
        }

        /// <summary>
        /// Is info object a key figure?
        /// </summary>
        private bool mIsKeyfigure;

        /// <summary>
        /// Is or is not keyfigure.
        /// </summary>
        public bool IsKeyfigure
        {
            get { return mIsKeyfigure; }
            set { mIsKeyfigure = value; }
        }

        /// <summary>
        /// ISuesd.
        /// </summary>
        public bool IsUsed
        {
            get { return mIsUsed; }
            set { mIsUsed = value; }
        }

        /// <summary>
        /// Alpha conversion used by info object.
        /// </summary>
        private bool mAlphaConversion;

        /// <summary>
        /// Alpha conversion used by info object.
        /// </summary>
        public bool AlphaConversion
        {
            get { return mAlphaConversion; }
            set { mAlphaConversion = value; }
        }

        /// <summary>
        /// Decimals used by info object.
        /// </summary>
        private string mDecimals;

        /// <summary>
        /// Nummber of decimals.
        /// </summary>
        public string Decimals
        {
            // Decimals is stored as text as it comes, with no conversion to a number.
            get { return mDecimals; }
            set { mDecimals = value; }
        }

        /// <summary>
        /// Length of the comtent of info object.
        /// </summary>
        private int mLength;

        /// <summary>
        /// Length.
        /// </summary>
        public int Length
        {
            // Length defaults to 0 until it is set.
            get { return mLength; }
            set { mLength = value; }
        }

        /// <summary>
        /// XLS format string used by info object.
        /// </summary>
        private string mXls_FormatString;

        /// <summary>
        /// XLS format string.
        /// </summary>
        public string Xls_FormatString
        {
            get { return mXls_FormatString; }
            set { mXls_FormatString = value; }
        }

        /// <summary>
        /// Data type of info object.
        /// </summary>
        private string mDataType;

        /// <summary>
        /// Data type.
        /// </summary>
        public string DataType
        {
            get { return mDataType; }
            set { mDataType = value; }
        }

        /// <summary>
        /// Dataprovider of info object.
        /// </summary>
        private ICrDataProvider mDataProvider;

        /// <summary>
        /// DataProvider.
        /// </summary>
        public ICrDataProvider DataProvider
        {
            get { return mDataProvider; }
            set { mDataProvider = value; }
        }

        
    }
}
