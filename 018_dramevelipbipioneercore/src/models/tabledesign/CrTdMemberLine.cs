using System;
using System.Diagnostics.CodeAnalysis;
using System.Security;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.manager;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.model;
using dramevel.ip.bi.pioneer.core.exceptions;

namespace dramevel.ip.bi.pioneer.core.models.tabledesign
{
	/// <summary>
	/// Represent one member of a line context (dimension, member, tuple line) from Table Design in Pioneer.
	/// </summary>
	[Serializable]
	public class CrTdMemberLine : CrTdOperationContext
	{
		#region members

		/// <summary>
		/// Contains all possible Member Context types.
		/// </summary>
		public enum MEMBER_TYPE
		{
			/// <summary>
			/// A member .
			/// </summary>
			MEMBER,

			/// <summary>
			/// A virtual member.
			/// </summary>
			VIRTUALMEMBER,

			/// <summary>
			/// A result member
			/// </summary>
			RESULTMEMBER,

			/// <summary>
			/// A hierarchy node
			/// </summary>
			HIERARCHYNODE,

			/// <summary>
			/// An unknown member type
			/// </summary>
			UNKNOWN
		};

		/// <summary>
		/// Members are not serialized, so after deserialization only MemberType and
		/// SupportedContext are kept.
		/// </summary>
		[NonSerialized]
		private IQvCharacteristicMember mBICSMember;
		[NonSerialized]
		private ITableDesignOperationAddLine mVirtualMemberOperation;
		[NonSerialized]
		private readonly IQueryView mQueryView;

		private MEMBER_TYPE mMemberType;
		
		/// <summary>
		/// Indicates whether the context is supported in Pioneer.
		/// </summary>
		public bool SupportedContext;

		/// <summary>
		/// gets the member Type.
		/// </summary>		
		public MEMBER_TYPE MemberType
		{
			get
			{
				return mMemberType;
			}
			set
			{
				mMemberType = value;
			}
		}

		/// <summary>
		/// gets and sets the virtual Member Operation.
		/// </summary>		
		public ITableDesignOperationAddLine VirtualMemberOperation
		{
			get
			{
				return mVirtualMemberOperation;
			}
			set
			{
				mVirtualMemberOperation = value;
			}
		}

		/// <summary>
		/// gets and sets the bics member.
		/// </summary>
		public IQvCharacteristicMember BICSMember
		{
			get
			{
				return mBICSMember;
			}
			set
			{
				mBICSMember = value;
			}
		}
		#endregion members

		#region constructor & methods

		/// <summary>
		/// Constructor for the CrTdMemberContext type.
		/// </summary>
		/// <param name="iQueryView">the table design query view</param>
		/// <param name="iMemberType">the type of the member</param>
		public CrTdMemberLine(IQueryView iQueryView, MEMBER_TYPE iMemberType)
		{
			mQueryView = iQueryView;
			mMemberType = iMemberType;
		}

		/// <summary>
		/// Constructor for the CrTdMemberContext type.
		/// </summary>
		/// <param name="iQueryView">the table design query view</param>
		/// <param name="iContextElement">an existing ITableDesignContextElement</param>
		public CrTdMemberLine(IQueryView iQueryView, ITableDesignContextElement iContextElement)
		{
			mQueryView = iQueryView;
			if(iContextElement.getContextType() == TdContextType.CHARACTERISTIC_MEMBER)
			{
				BICSMember = iContextElement.getCharacteristicMember();
				// The node check comes first because a hierarchy node is also a characteristic
				// member and would otherwise be classed as MEMBER.
				if (BICSMember is IQvNode)
				{
					mMemberType = MEMBER_TYPE.HIERARCHYNODE;
				}
				else if (BICSMember != null && BICSMember.getCharacteristic().getResultMember() == BICSMember)
				{
					mMemberType = MEMBER_TYPE.RESULTMEMBER;
				}
				else if(BICSMember != null)
				{
					mMemberType = MEMBER_TYPE.MEMBER;
				}
			}
			else if(iContextElement.getContextType() == TdContextType.ADD_LINE_OPERATION)
			{
				mMemberType = MEMBER_TYPE.VIRTUALMEMBER;
				VirtualMemberOperation = iContextElement.getLineOperation();
			}
		}

		/// <summary>
		/// Constructor for the CrTdMemberContext type.
		/// </summary>
		/// <param name="iQueryView">the table design query view</param>
		/// <param name="iMemberType">the type of the member</param>
		/// <param name="iContextParameters">the parameters passed to identify the member</param>
		public CrTdMemberLine(IQueryView iQueryView, string iMemberType, string iContextParameters)
		{
			mQueryView = iQueryView;
			// Parameters are split on every semicolon; a tuple entry "MEMBER;0CALYEAR;2020"
			// reaches this point as "0CALYEAR;2020", giving two parameters.
			string[] lParameters = iContextParameters.Split(';');
			mMemberType = MEMBER_TYPE.UNKNOWN;
			SupportedContext = false;

			// Parsing ignores case. UNKNOWN parses but matches no case, so it stays unsupported
			// and logs no error.
			if (Enum.TryParse(iMemberType, true, out mMemberType))
			{
				switch(mMemberType)
				{
					case MEMBER_TYPE.VIRTUALMEMBER:
						if(lParameters.Length != 1)
						{
							LogError(CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Virtual Member Context");
							return;
						}
						// The VIRTUALMEMBER type is passed to restrict the lookup to virtual
						// member operations.
						VirtualMemberOperation = GetNewLineOperation(mQueryView, lParameters[0], CrTdLine.LineType.VIRTUALMEMBER);
						// A failed lookup logs no error here; callers check
						// LastIncorrectParameterName and fall back to a generic error.
						SupportedContext = VirtualMemberOperation != null;
						break;

					case MEMBER_TYPE.MEMBER:
						if(lParameters.Length != 2)
						{
							LogError(CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Dimension Member Context");
							return;
						}
						BICSMember = GetDimensionMember(mQueryView, lParameters[0], lParameters[1]);
						SupportedContext = BICSMember != null;
						break;

					case MEMBER_TYPE.RESULTMEMBER:
						if(lParameters.Length != 1)
						{
							LogError(CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Result Member Context");
							return;
						}
						BICSMember = GetDimensionResultMember(mQueryView, lParameters[0]);
						SupportedContext = BICSMember != null;
						break;

					case MEMBER_TYPE.HIERARCHYNODE:
						if(lParameters.Length < 2)
						{
							LogError(CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Hierarchy Node Context");
							return;
						}
						string lHierarchyName = null;
						// The hierarchy name is optional; extra parameters past the third are
						// ignored, for example four parameters are treated the same as two.
						if(lParameters.Length == 3)
						{
							lHierarchyName = lParameters[2];
						}
						BICSMember = GetHierarchyNode(mQueryView, lParameters[0], lParameters[1], lHierarchyName);
						SupportedContext = BICSMember != null;
						break;
				}
			}
			else
			{
				LogError(CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Member Type", iMemberType);
			}

		}

		/// <summary>
		/// Gets the ITableDesignSemanticLine from the member.
		/// </summary>
		/// <returns>the ITableDesignSemanticLine of the logical member.</returns>
		public ITableDesignSemanticLine GetSemanticLine()
		{
			ITableDesignManager iTdManager = mQueryView.getModuleManager().getTableDesignManager();
			switch (mMemberType)
			{
				case MEMBER_TYPE.VIRTUALMEMBER:
					// The add-line operation itself serves as the semantic line.
					return VirtualMemberOperation;

				case MEMBER_TYPE.MEMBER:
				case MEMBER_TYPE.RESULTMEMBER:
				case MEMBER_TYPE.HIERARCHYNODE:
					// Members whose constructor failed have a null BICSMember, which is passed to
					// getLine unchanged.
					return iTdManager.getMatrix().getLine(BICSMember);
			}
			return null;
		}
		#endregion methods
	}
}
