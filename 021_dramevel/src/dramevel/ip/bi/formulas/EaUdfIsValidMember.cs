namespace dramevel.ip.bi.formulas
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module;
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
    using dramevel.ip.bi.pioneer.core.exceptions;
    using dramevel.ip.bi.pioneer.core.models;
    using dramevel.ip.bi.pioneer.core.utils;
    using DrameVel.Cof.Interfaces.Logging;

    /// <summary>
    /// Udf to use within a calc function that will check whether a member is a valid one or not
    /// </summary>
    [Serializable]
    [SuppressMessage("SonarQube", "S2437:\"null\" should not be assigned to value-type variables", Justification = "var on cast")]
    public class EaUdfIsValidMember : EaUdfBase
    {
        private EaDataProviderParameter mDpKey;
        private EaStringParameter mDimensionKey;
        private EaStringParameter mMember;
        private EaStringParameter mPresentation;

        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="iDpKey">Dp key as string parameter</param>
        /// <param name="iDimensionKey">Dimension key as string</param>
        /// <param name="iMember">Member key as string</param>
        /// <param name="iPresentation">Presentation as string</param>
        public EaUdfIsValidMember(string iDpKey, string iDimensionKey, string iMember, string iPresentation)
            : base(FormulaNames.SAPIsValidMember)
        {
            mDpKey = new EaDataProviderParameter();
            mDpKey.SetUdfFunc(this);
            mDimensionKey = new EaStringParameter();
            mMember = new EaStringParameter();
            mPresentation = new EaStringParameter();
            InitParameters(iDpKey, iDimensionKey, iMember, iPresentation);
        }

        #region PrivateMethods

        private void InitParameters(string iDpKey, string iDimensionKey, string iMember, string iPresentation)
        {
            // check whether iPresentation is null or empty. iPresentation "Default" chosen when string null or empty
            if (string.IsNullOrEmpty(iPresentation))
            {
                // An empty presentation is stored as "Default". The presentation is not used in
                // CalculateValue.
                iPresentation = "Default";
            }

            mDpKey.DpKey = iDpKey;
            mPresentation.StringValue = iPresentation;
            mDimensionKey.StringValue = iDimensionKey;
            mMember.StringValue = iMember;
        }

        #endregion

        /// <summary>
        /// Indicates whether the UDF objects are equal
        /// Two UDF objects are equal is they have the same name and parameter
        /// </summary>
        /// <param name="obj"></param>
        /// <returns>(Equal == true)</returns>
        public override bool Equals(object obj)
        {
            // Only another EaUdfIsValidMember with the same name and parameters compares as equal.
            var other = obj as EaUdfIsValidMember;
            return other != null
                && object.Equals(FormulaName, other.FormulaName)
                && object.Equals(mDpKey.DpKey, other.mDpKey.DpKey)
                && object.Equals(mDimensionKey.StringValue, other.mDimensionKey.StringValue)
                && object.Equals(mMember.StringValue, other.mMember.StringValue)
                && object.Equals(mPresentation.StringValue, other.mPresentation.StringValue);
        }

        /// <summary>
        /// Returns a hash value for this object
        /// </summary>
        /// <returns>Hash value for this object</returns>
        public override int GetHashCode()
        {
            return FormulaName.GetHashCode();
        }

        /// <summary>
        /// Calculates the current value
        /// </summary>
        public override void CalculateValue()
        {
            InitValue();
            ICrDataProvider dataprovider;
            CurrentValue = mDpKey.VerifyDp(out dataprovider);
            // A non-null result from VerifyDp means the key did not verify. That result stays as
            // the cell value and the error is recorded.
            if (CurrentValue != null)
            {
                SetLastError(CrExceptionHelper.ApiErrorNumber.ErrDSInvalid, mDpKey.DpKey);
                return;
            }

            var valid = true;
            // This assumes the dimension key resolves to a characteristic. A null dimension would
            // throw on the member lookup below.
            var dimension = dataprovider.CrQueryView.QueryView.getCharacteristic(mDimensionKey.StringValue);
            // The member is valid only when the dimension returns a non-null member for this key.
            // The result is a bool, not a list.
            if (dimension.getMember(mMember.StringValue) == null)
            {
                valid = false;
            }

            CurrentValue = valid;
            ValueType = CreValueType.Bool;
        }
    }
}
