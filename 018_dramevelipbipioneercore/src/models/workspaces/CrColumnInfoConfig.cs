/*
 * Holds the editable settings of one local-provider column as named property objects, each created
 * in the parameterless constructor with this instance as its Owner and a PROPERTY_ constant as its
 * Name. A config starts either from a CSV column or from a server column through the ICrColumnInfo
 * constructor, which also flags it as not created from CSV. Two change handlers keep the settings
 * consistent: switching IsMeasure resets Type and InfoObjectName, and choosing an info-object type
 * clears InfoObjectName. IsValid applies a different rule for reloading than for creating.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse;
using dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse.Rfc;
using System;

namespace dramevel.ip.bi.pioneer.core.models.workspaces
{
    /// Used to transfer the settings of single columns of a local provider

    public class CrColumnInfoConfig : ICoModel
    {
        #region Constants
        public const string PROPERTY_NAME = "ColumnName";
        public const string PROPERTY_IS_MEASURE = "IsMeasure";
        public const string PROPERTY_INFO_OBJECT_NAME = "InfoObjectName";
        public const string PROPERTY_TYPE = "Type";
        public const string PROPERTY_DECIMALS = "Decimals";
        public const string PROPERTY_LENGTH = "Length";
        #endregion Constants

        #region Fields
        /// <summary>
        /// Takes the session's next virtual key when the object is built; there is no setter.
        /// </summary>
        CoPropertyString mKey;

        CoPropertyString mName;
        CoPropertyGeneric<CreColumnType> mType;
        CoPropertyBool mIsMeasure;
        CoPropertyString mInfoObjectName;

        CoPropertyInt mDecimals;
        CoPropertyInt mLength;

        /// <summary>
        /// Server column this config is bound to; null when the column exists only in the CSV data
        /// or has been unbound.
        /// </summary>
        ICrColumnInfo mColumnInfo;
        int mMaxLength;





        #endregion Fields

        /// <summary>
        /// Constructor to be used when column is existing already in Data Provider, e.g. used to update a provider
        /// </summary>
        /// <param name="iColumnInfo"></param>
        public CrColumnInfoConfig(ICrColumnInfo iColumnInfo)
            : this()
        {
            // this() has already run, so mType exists when the ColumnInfo setter writes the
            // column's DataType into it; without that chaining the setter would dereference a null
            // property.
            ColumnInfo = iColumnInfo;
            // Marks the config as built from a server column; CrProviderLocalConfig.LoadColumns
            // drops such configs before rebinding to a provider.
            IsCreatedFromCsv = false;
        }


        #region Fields
        bool mIsMeasurePossible = true;
        /// <summary>
        /// Field initializers run before either constructor body, so a config made with the
        /// parameterless constructor counts as created from CSV.
        /// </summary>
        bool mIsCreatedFromCsv = true;
        #endregion Fields

        public CrColumnInfoConfig()
        {
            mKey = new CoPropertyString();
            mKey.Name = "Key";
            mKey.StringValue = CrSession.Instance.GetNextVirtualKey();
            mKey.Owner = this;

            mName = new CoPropertyString();
            mName.Name = PROPERTY_NAME;
            mName.Owner = this;

            mInfoObjectName = new CoPropertyString();
            mInfoObjectName.Name = PROPERTY_INFO_OBJECT_NAME;
            mInfoObjectName.Owner = this;

            mIsMeasure = new CoPropertyBool();
            mIsMeasure.Name = PROPERTY_IS_MEASURE;
            mIsMeasure.Owner = this;
            // Handlers are subscribed only after the properties they write to, mType and
            // mInfoObjectName, have been created.
            mIsMeasure.PropertyChangedEvent += new CommonEventHandler(IsMeasure_PropertyChangedEvent);

            mType = new CoPropertyGeneric<CreColumnType>();
            mType.Name = PROPERTY_TYPE;
            mType.Owner = this;
            mType.PropertyChangedEvent += new CommonEventHandler(Type_PropertyChangedEvent);

            mDecimals = new CoPropertyInt();
            mDecimals.Name = PROPERTY_DECIMALS;
            mDecimals.Owner = this;

            mLength = new CoPropertyInt();
            mLength.Name = PROPERTY_LENGTH;
            mLength.Owner = this;
        }
        public CoPropertyString ColumnName
        {
            get
            {
                return mName;
            }
        }

        public CoPropertyGeneric<CreColumnType> Type
        {
            get
            {
                return mType;
            }
        }

        public CoPropertyBool IsMeasure
        {
            get { return mIsMeasure; }
            // Replacing the property object leaves the constructor's change handler on the old
            // object, so changes to the new one do not trigger the Type and InfoObjectName resets.
            set { mIsMeasure = value; }
        }

        public bool IsMeasurePossible
        {
            get
            {
                return mIsMeasurePossible;
            }
            set
            {
                mIsMeasurePossible = value;
            }
        }

        public CoPropertyString InfoObjectName
        {
            get { return mInfoObjectName; }
            set { mInfoObjectName = value; }
        }

        public CoPropertyInt Decimals
        {
            get { return mDecimals; }
            set { mDecimals = value; }
        }

        public CoPropertyInt Length
        {
            get { return mLength; }
            set { mLength = value; }
        }

        public ICrColumnInfo ColumnInfo
        {
            get { return mColumnInfo; }
            set
            {
                mColumnInfo = value;

                // Assigning null only unbinds; Type keeps its last value instead of being reset.
                if (ColumnInfo != null)
                {
                    Type.GenericValue = ColumnInfo.DataType;
                }

            }
        }

        public bool IsCreatedFromCsv
        {
            get { return mIsCreatedFromCsv; }
            private set { mIsCreatedFromCsv = value; }
        }

        public int MaxLength
        {
            get
            {
                return mMaxLength;
            }

            set
            {
                mMaxLength = value;
            }
        }

        /// <summary>
        /// For a reload the config must be bound to a server column; otherwise it only needs a
        /// ColumnName that is not null or empty, so a blank header fails while whitespace alone
        /// passes.
        /// </summary>
        public bool IsValid(bool iForReload)
        {
            if (iForReload)
            {
                if (ColumnInfo == null)
                    return false;
            }
            else
            {
                if (string.IsNullOrEmpty(ColumnName.StringValue))
                    return false;
            }
            return true;
        }

        #region Infrastructure
        public CoPropertyString Key
        {
            get
            {
                return mKey;
            }
        }

        public void CommandAllowed(CoCommandBase iCommand, CoCommandContext iCommandContext, ref CoeCommandAllowed cResult)
        {
        }
        #endregion Infrastructure

        #region Event handlers
        /// <summary>
        /// Any IsMeasure change, in either direction, sets Type back to INITIAL and empties
        /// InfoObjectName, so the type has to be chosen again for the new role.
        /// </summary>
        private void IsMeasure_PropertyChangedEvent(dramevel.ip.bi.pioneer.common.commands.CoEventArgs iEventArgs)
        {
            mType.GenericValue = CreColumnType.INITIAL;
            mInfoObjectName.StringValue = "";
        }

        private void Type_PropertyChangedEvent(dramevel.ip.bi.pioneer.common.commands.CoEventArgs iEventArgs)
        {
            // For the two info-object types the object name is emptied, so a name entered for an
            // earlier choice is not kept; other types leave it as it is.
            if (mType.GenericValue == CreColumnType.NOKF_INFO_OBJ || mType.GenericValue == CreColumnType.KF_INFO_OBJECT)
            {
                mInfoObjectName.StringValue = "";
            }
        }
        #endregion Event handlers
    }
}
