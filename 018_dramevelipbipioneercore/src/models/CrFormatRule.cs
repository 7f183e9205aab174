/*
 * Holds one format rule of a data provider as plain settable data: a dimension name, a member
 * external key, a position of On, Before or After, and a count kept as a string. Instances are
 * keyed explicitly or with the session's next virtual key, and DataProvider casts the parent back
 * to ICrDataProvider.
 */
using dramevel.ip.bi.pioneer.common.models;
using System;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.core.main;


namespace dramevel.ip.bi.pioneer.core.models
{
    public class CrFormatRule : CrModelBase, ICoModel
    {

		public enum PositionEnum { On, Before, After }
	

		private String mDimensionName;
		private String mMemberExternalKey;
		private PositionEnum mPosition;
        private String mCount;

		
		public String DimensionName
		{
			get { return mDimensionName; }
			set { this.mDimensionName = value; }
		}
		
		public String MemberExternalKey
		{
			get { return mMemberExternalKey; }
			set { this.mMemberExternalKey = value; }
		}

		
		public PositionEnum Position
		{
			get { return mPosition; }
			set { this.mPosition = value; }
		}


        public String Count
        {
            get { return mCount; }
            set { this.mCount = value; }
        }



		public ICrDataProvider DataProvider
		{
			get { return (ICrDataProvider)Parent; }
		}


        public CrFormatRule(ICrDataProvider iDp, String key)
            : base(iDp, key)
        {
        }

        public CrFormatRule(ICrDataProvider iDp)
            : this(iDp, CrSession.Instance.GetNextVirtualKey())
        {
        }
	}
}
