namespace dramevel.ip.bi.pioneer.excel.utils
{
    using System;
    using System.Collections.Generic;
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
    using dramevel.ip.bi.bics.dataaccess.@base.constants;
    using dramevel.ip.bi.bics.dataaccess.consumer.selector;
    using core.utils;

    /// <summary>
    /// This class mimics data about a formula that has been used to populate a grid cell.
    /// This is needed to rebuild formulas where valid, or to derive what is in a frozen
    /// cell if <c>EaSession.Instance.ExcelApplication.UserControl</c> is false and
    /// we send in more data than in the visible cells.
    /// </summary>
    public class EaGridFormulaCell
    {
        /// <summary>
        /// The values of mFormulaType.
        /// </summary>
        public static class FormulaType
        {
            public const int SAP_GET_MEMBER = 0;
            public const int SAP_GET_DATA = 1;
            public const int SAP_GET_DIMENSION = 2;
            public const int TEXT = 3;
            public const int SAP_GET_SCALING = 4;
        }

        /// <summary>
        /// The formula type of this grid cell containing where valid.
        /// <p>
        ///types only apply if the formula is valid.<br/>
        ///0 == GetMember<br/>
        ///1 == GetData<br/>
        ///2 == GetDimensionData<br/>
        ///3 == Text
        ///</p>
        /// </summary>
        internal int mFormulaType;

        /// <summary>
        /// Parameters contained in Formula<br/>
        /// <b>IF</b> iFormulaType == 0 <c>parms[0] = "dimension", parms[1] = "member", parms[2] = "presentation"</c><br/>
        /// <b>IF</b> iFormulaType == 1 <c>parms[0] = "measure|member", parms[1] = array of{dim,member}</c><br/>
        /// <b>IF</b> iFormulaType == 2 <c>parms[0] = "dimension", parms[1] = "Attribute"</c>
        /// <b>IF</b> iFormulaType == 3 <c>parms[0] is object containing text</c>
        /// </summary>
        internal List<object> mParameters;

        /// <summary>
        /// Passed to every GetMemberKey call, so it decides how member keys are produced for this
        /// data source.
        /// </summary>
        private bool mIsHanaDataSource;

        public EaGridFormulaCell(bool iIsHanaDataSource)
        {
            mIsHanaDataSource = iIsHanaDataSource;
        }

        /// <summary>
        /// This method sets the cell up as a SAPGetMember
        /// </summary>
        /// <param name="iMember">The context member information.</param>
        /// <param name="iPresentation">The presentation.</param>
        public void SetSAPGetMemberInfo(IQvCharacteristicMember iMember, string iPresentation)
        {
            // Type 0 layout: characteristic name, member key, then presentation.
            this.mFormulaType = 0;

            mParameters = new List<object>(3);
            this.mParameters.Add(iMember.getCharacteristic().getName());

            // The key is always taken in KEY presentation; the requested presentation is kept
            // separately in the third slot.
            this.mParameters.Add(CrResultSetCache.GetMemberKey(iMember, Presentation.KEY, this.mIsHanaDataSource));

            this.mParameters.Add(iPresentation);
        }

        /// <summary>
        /// This method sets the cell up as a SAPGetData
        /// </summary>
        /// <param name="iMeasure">The context measure information.</param>
        /// <param name="iMembers">The context member information.</param>
        public void SetSAPGetDataInfo(IInfoObjectMember iMeasure, List<IQvCharacteristicMember> iMembers)
        {
            this.mFormulaType = 1;

            mParameters = new List<object>(2);
            // A null measure still takes slot 0, so the member array is always at index 1.
            if (iMeasure == null)
            {
                this.mParameters.Add(null);
            }
            else
            {
                this.mParameters.Add(CrResultSetCache.GetMemberKey(iMeasure, Presentation.KEY, this.mIsHanaDataSource));
            }

            // set the variable parms..
            object[] parms = new object[iMembers.Count];
            string[] s = null;
            for (int loop = 0; loop < iMembers.Count; loop++)
            {
                IQvCharacteristicMember member = iMembers[loop];
                s = new string[2];
                s[0] = member.getCharacteristic().getName();
                s[1] = CrResultSetCache.GetMemberKey(member, Presentation.KEY, this.mIsHanaDataSource);
                parms[loop] = s;
            }

            this.mParameters.Add(parms);
        }

        /// <summary>
        /// This method sets the cell up as a SAPGetScaling
        /// </summary>
        /// <param name="iMeasure">The context measure information.</param>
        /// <param name="iMembers">The context member information.</param>
        public void SetSAPGetScalingInfo(IInfoObjectMember iMeasure, List<IQvCharacteristicMember> iMembers)
        {
            // Type 4 is not listed in the mFormulaType documentation; it uses the same layout as
            // GetData.
            this.mFormulaType = 4;

            mParameters = new List<object>(2);
            if (iMeasure == null)
            {
                this.mParameters.Add(null);
            }
            else
            {
                this.mParameters.Add(CrResultSetCache.GetMemberKey(iMeasure, Presentation.KEY, this.mIsHanaDataSource));
            }

            // set the variable parms..
            object[] parms = new object[iMembers.Count];
            string[] s = null;
            for (int loop = 0; loop < iMembers.Count; loop++)
            {
                IQvCharacteristicMember member = iMembers[loop];
                s = new string[2];
                s[0] = member.getCharacteristic().getName();
                s[1] = CrResultSetCache.GetMemberKey(member, Presentation.KEY, this.mIsHanaDataSource);
                parms[loop] = s;
            }

            this.mParameters.Add(parms);
        }

        /// <summary>
        /// This method sets the cell up as a SAPGetDimensionData
        /// </summary>
        /// <param name="iDimTechnicalName">The dimension technical name.</param>
        /// <param name="iAttributeName">The attribute name.</param>
        public void SetSAPGetDimensionInfo(string iDimTechnicalName, string iAttributeName)
        {
            this.mFormulaType = 2;
            // Type 2 layout: dimension technical name, then attribute name; both are stored as
            // given, including null.
            mParameters = new List<object>(2);
            this.mParameters.Add(iDimTechnicalName);
            this.mParameters.Add(iAttributeName);
        }

        /// <summary>
        /// This method sets the cell up as a Text cell..where the contents of
        /// the string passed is the data
        /// </summary>
        /// <param name="iValue">The value to seed the cell with as text</param>
        public void SetTextCell(string iValue)
        {
            // Type 3 holds the text as the only parameter.
            this.mFormulaType = 3;

            mParameters = new List<object>(1);
            this.mParameters.Add(iValue);
        }
    }
}
