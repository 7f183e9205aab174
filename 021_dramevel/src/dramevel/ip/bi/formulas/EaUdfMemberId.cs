using System;
using System.Text;
using dramevel.ip.bi.bics.dataaccess.consumer;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.pioneer.core.exceptions;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.models;

namespace dramevel.ip.bi.formulas
{
    /// <summary>
    /// This class is responsible for building the user defined function
    /// SAPMemberId
    /// </summary>   
    [Serializable]
    public class EaUdfMemberId : EaUdfBase
    {
        #region Members

        /// <summary>
        /// UDF function parameter for the data provider.
        /// </summary>
        private EaDataProviderParameter mDpKey;

        /// <summary>
        /// UDF function parameter for the member.
        /// </summary>
        private EaStringWithAttributesParameter mMember;


        private EaStringWithAttributesParameter mDimension;

        /// <summary>
        /// UDF function parameter for the presentation.
        /// </summary>
        private EaStringParameter mPresentation;

        /// <summary>
        /// UDF function parameter for the hierarchy.
        /// </summary>
        private EaStringParameter mHierarchy;
        #endregion

        #region Constructors
        /// <summary>
        /// Public constructor.
        /// </summary>
        /// 
        /// <param name="iSourceDpKey">
        /// The data provider key of the analysis to get the value from.
        /// </param>
        /// <param name="iMember">
        /// The member to get the info from.
        /// </param>
        /// <param name="iDimension">
        /// The dimension to get the info from.
        /// </param>
        /// <param name="iPresentation">
        /// The presentation to get the info from or one of the values DTAF_XPRES or 
        /// DTAF_XINTKEY.
        /// </param>
        /// <param name="iHierarchy">
        /// The hierarchy.
        /// </param>
        ///
        /// NOCS[AL16] justification (SCR1719232): method has 5 parameters which not
        /// should be checked. 
        /// 
        public EaUdfMemberId(string iSourceDpKey, string iMember, string iDimension,
                             string iPresentation, string iHierarchy)
            : base(FormulaNames.SAPMemberId)
        {
            // The data provider parameter gets a back reference to this formula before any value
            // is set.
            mDpKey = new EaDataProviderParameter();
            mDpKey.SetUdfFunc(this);
            mMember = new EaStringWithAttributesParameter();
            mDimension = new EaStringWithAttributesParameter();
            mPresentation = new EaStringParameter();
            mHierarchy = new EaStringParameter();

            // initialize the parameters with default and given values
            InitParameters(iSourceDpKey, iMember, iDimension, iPresentation, iHierarchy);
        }
        #endregion

        #region Member functions
        /// <summary>
        /// Initializes the member <see cref="F:mDpKey" />,
        /// <see cref="F:mMember" />, <see cref="F:mDimension" />,
        /// <see cref="F:mPresentation" /> and <see cref="F:mHierarchy" />.
        /// </summary>
        /// 
        /// <param name="iSourceDpKey">
        /// The data provider key.
        /// </param>
        /// <param name="iMember">
        /// The member.
        /// </param>
        /// <param name="iDimension">
        /// The dimension.
        /// </param>
        /// <param name="iPresentation">
        /// The presentation.
        /// </param>
        /// <param name="iHierarchy">
        /// The hierarchy.
        /// </param>
        /// 
        /// NOCS[AL16] justification (SCR1719232): method has 5 parameters which not
        /// should be checked.
        /// 
        private void InitParameters(string iSourceDpKey, string iMember,
                                    string iDimension, string iPresentation,
                                    string iHierarchy)
        {
            mDpKey.DpKey = iSourceDpKey;
            mMember.StringValue = iMember;
            mDimension.StringValue = iDimension;
            mPresentation.StringValue = iPresentation;
            mHierarchy.StringValue = iHierarchy;
        }


        /// <summary>
        /// Compares the current object with another object of the class <see
        /// cref="EaUdfBase" />.
        /// </summary>
	      /// <param name="obj">The object to compare to this object.</param>
        /// 
        /// <returns>
        /// Returns true when the compare object has data
        /// equal to the data of the current object.
        /// </returns>
        /// <seealso cref="CalculateValue"/>
        /// 
        public override bool Equals(object obj)
        {
            /*Look at method description in base class.*/
            bool isObjEqual = true;

            // Formulas are equal only when all five parameters are equal; every parameter is
            // compared even after a mismatch is found.
            if (obj is EaUdfMemberId)
            {
                EaUdfMemberId compareObj = (EaUdfMemberId)obj;
                if (mDpKey == null && compareObj.mDpKey != null)
                {
                    isObjEqual = false;
                }
                else
                {
                    if (!mDpKey.Equals(compareObj.mDpKey))
                    {
                        isObjEqual = false;
                    }
                }
                if (mMember == null && compareObj.mMember != null)
                {
                    isObjEqual = false;
                }
                else
                {
                    if (!mMember.Equals(compareObj.mMember))
                    {
                        isObjEqual = false;
                    }
                }
                if (mDimension == null && compareObj.mDimension != null)
                {
                    isObjEqual = false;
                }
                else
                {
                    if (!mDimension.Equals(compareObj.mDimension))
                    {
                        isObjEqual = false;
                    }
                }
                if (mPresentation == null && compareObj.mPresentation != null)
                {
                    isObjEqual = false;
                }
                else
                {
                    if (!mPresentation.Equals(compareObj.mPresentation))
                    {
                        isObjEqual = false;
                    }
                }
                if (mHierarchy == null && compareObj.mHierarchy != null)
                {
                    isObjEqual = false;
                }
                else
                {
                    if (!mHierarchy.Equals(compareObj.mHierarchy))
                    {
                        isObjEqual = false;
                    }
                }
            }
            else
            {
                isObjEqual = false;
            }
            return isObjEqual;
        }

        /// <summary>
        /// According to the overridden Equals(object obj) the GetHashCode() has to be overriden as
        /// well
        /// </summary>
        /// 
        /// <returns>
        /// see GetHashCode on <see cref="System.Object"/> for details on the expected return value.
        /// </returns>
        public override int GetHashCode()
        {
            // Only the formula name is hashed, so every SAPMemberId instance has the same hash
            // code.
            return FormulaName.GetHashCode();
        }

        /// <summary>
        /// Calculates and stores the value of the user defined function.
        /// </summary>
        /// 
        /// <seealso cref="Object.Equals(object)"/>
        /// 
        public override void CalculateValue()
        {
            //Look at method description in base class.

            InitValue();

            EaModelWbApplication eaModelWbApplication = GetModelWbApplication();

            ICrDataProvider iDataProvider;
            // VerifyDp returns an error value when the data provider cannot be resolved, and null
            // when it can.
            CurrentValue = mDpKey.VerifyDp(out iDataProvider);
            if (CurrentValue != null)
            {
                // SetLastError has to be outside if, so that execution is done even if for example dp not found.
                // This will create an entry in custom error pane for xml-less.
                SetLastError(CrExceptionHelper.ApiErrorNumber.ErrDSInvalid, mDpKey.DpKey);
                return;
            }

            // An empty presentation is allowed and just leaves the {pres=...} part out of the
            // result.
            if (!string.IsNullOrEmpty(mPresentation.StringValue))
            {
                // The check ignores case, but the value is passed on to BuildMemberString in its
                // original spelling.
                string pres = mPresentation.StringValue.ToLowerInvariant();
                if (!pres.Equals("key")
                    && !pres.Equals("internal_key") //send by query mashup for backwards compatibility
                    && !pres.Equals("text"))
                {
                    //wrong presentation, stop calculation and show error
                    CurrentValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrValue);
                    SetLastError(CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Presentation", mPresentation.StringValue);
                    return;
                }
            }

            string member = string.Empty;

            // If the query view is not available, the dimension stays empty and the result is only
            // the member, with its attributes but no "=" separator.
            if (iDataProvider != null && iDataProvider.CrQueryView != null && iDataProvider.CrQueryView.QueryView != null)
            {
                // The dimension argument is first matched as a technical name; if that fails, it
                // is matched against each characteristic's text and the first match wins.
                if (iDataProvider.CrQueryView.QueryView.getCharacteristic(mDimension.StringValue) != null)
                {
                    member = mDimension.StringValue;
                }
                else
                {
                    java.util.Iterator iter = iDataProvider.CrQueryView.QueryView.getCharacteristicsExt().iterator();
                    while (iter.hasNext())
                    {
                        IQvCharacteristic charExt = iter.next() as IQvCharacteristic;
                        // The text comparison is an exact, case-sensitive match.
                        if (charExt != null && charExt.getText().Equals(mDimension.StringValue))
                        {
                            member = charExt.getName();
                            break;
                        }
                    }
                }
            }

            CurrentValue = BuildMemberString(mMember.StringValue, member, mPresentation.StringValue, mHierarchy.StringValue);
        }

        /// <summary>
        /// Builds "dimension{pres=P}{hier=H}=member" and leaves out empty parts; for example
        /// ("A","DIM","key",null) gives "DIM{pres=key}=A". With no dimension there is no "=", so a
        /// presentation still goes in front of the member, as in "{pres=key}A".
        /// </summary>
        public static string BuildMemberString(string iMember, string iDimension, string iPresentation, string iHierarchy)
        {
            StringBuilder memberId = new StringBuilder();
            if (!string.IsNullOrEmpty(iDimension))
            {
                memberId.Append(iDimension);
            }
          
            if (!string.IsNullOrEmpty(iPresentation))
            {
                // The double braces in the format string produce literal braces around the
                // attribute.
                memberId.Append(string.Format("{{pres={0}}}", iPresentation));
            }
            if (!string.IsNullOrEmpty(iHierarchy))
            {
                memberId.Append(string.Format("{{hier={0}}}", iHierarchy));
            }
            
            if (!string.IsNullOrEmpty(iDimension))
            {
                memberId.Append("=");
            }

            memberId.Append(iMember);
            return memberId.ToString();
        }

        #endregion

    }
}
