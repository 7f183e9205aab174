using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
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
	/// Represent one line (dimension, virtual dimension, member, virtual member) from Table Design in Pioneer.
	/// </summary>
	[Serializable]
	public class CrTdLine : CrTdOperationContext
	{
		#region members

		/// <summary>
		/// Contains all possible Line Context types.
		/// </summary>
		public enum LineType
		{
			/// <summary>
			/// A virtual line.
			/// </summary>
			VIRTUAL,

			/// <summary>
			/// A virtual line header.
			/// </summary>
			VIRTUALHEADER,

			/// <summary>
			/// A line of a dimension.
			/// </summary>
			DIMENSION,

			/// <summary>
			/// A line of a virtual dimension.
			/// </summary>
			VIRTUALDIMENSION,
			
			/// <summary>
			/// A line of a member
			/// </summary>
			MEMBER,

			/// <summary>
			/// A virtual member line.
			/// </summary>
			VIRTUALMEMBER,

			/// <summary>
			/// A line of a result member
			/// </summary>
			RESULTMEMBER,

			/// <summary>
			/// A line of a node
			/// </summary>
			HIERARCHYNODE,

			/// <summary>
			/// A line of a tuple
			/// </summary>
			TUPLE,

			/// <summary>
			/// A line of an unknown type.
			/// </summary>
			UNKNOWN
		};

		/// <summary>
		/// The query view is not serialized, so after deserialization SemanticLine cannot be
		/// resolved again and must already be cached or virtual.
		/// </summary>
		[NonSerialized]
		private readonly IQueryView mQueryView;
		private readonly LineType mLineType;
		[NonSerialized]
		private ITableDesignSemanticLine mSemanticLine;
		private bool mSupportedContext;
		private IQvCharacteristic mCharacteristic;
		private ITableDesignOperationAddLine mVirtualLineOperation;
		private List<CrTdMemberLine> mMembers;

		/// <summary>
		/// Is told whether the line support the Pioneer API commands or not.
		/// </summary>
		public bool SupportedContext
		{
			get
			{
				return mSupportedContext;
			}
			set
			{
				mSupportedContext = value;
			}
		}

		/// <summary>
		/// Gets the dimension line.
		/// </summary>
		public IQvCharacteristic Characteristic
		{
			get
			{
				return mCharacteristic;
			}
			set
			{
				mCharacteristic = value;
			}
		}

		/// <summary>
		/// gets the virtual line operation.
		/// </summary>
		public ITableDesignOperationAddLine VirtualLineOperation
		{
			get
			{
				return mVirtualLineOperation;
			}
			set
			{
				mVirtualLineOperation = value;
			}
		}

		/// <summary>
		/// gets the members list.
		/// </summary>
		public List<CrTdMemberLine> Members
		{
			get
			{
				return mMembers;
			}
			set
			{
				mMembers = value;
			}
		}

		/// <summary>
		/// gets the line types of the semantic line.
		/// </summary>
		public LineType SemanticLineType
		{
			get
			{
				return mLineType;
			}
		}

		/// <summary>
		/// gets the semantic line (ITableDesignSemanticLine) from the line context.
		/// </summary>
		public ITableDesignSemanticLine SemanticLine
		{
			get
			{
				if (mSemanticLine == null)
				{
					ITableDesignManager iTdManager = mQueryView.getModuleManager().getTableDesignManager();
					switch (mLineType)
					{
						case LineType.DIMENSION:
							mSemanticLine = (Characteristic != null) ? iTdManager.getMatrix().getLine(Characteristic) : null;
							break;
						case LineType.MEMBER:
						case LineType.RESULTMEMBER:
						case LineType.HIERARCHYNODE:
							// Members is only filled when the constructor succeeded; an empty or
							// missing list yields null.
							mSemanticLine = (Members != null && Members.Count > 0 && Members[0] != null) ? Members[0].GetSemanticLine() : null;
							break;
						case LineType.VIRTUAL:
						case LineType.VIRTUALHEADER:
						case LineType.VIRTUALDIMENSION:
						case LineType.VIRTUALMEMBER:
							// Virtual lines are returned directly and never cached, so
							// mSemanticLine stays null for them.
							return VirtualLineOperation;
						case LineType.TUPLE:
							// A one-member tuple resolves to that member's own line; two or more
							// members, or none, go through the tuple combination lookup.
							mSemanticLine = (Members != null && Members.Count == 1) ? Members[0].GetSemanticLine() :GetSemanticTupleLine();
							break;
					}
				}

				// The result is cached, so later changes to Characteristic or Members do not
				// change the line once it has been resolved.
				return mSemanticLine;
			}
		}

		#endregion members

		#region constructor & methods

		/// <summary>
		/// Constructor for the CrTdLine type.
		/// </summary>
		/// <param name="iQueryView">the table design query view</param>
		/// <param name="iLineType">the type of the line</param>
		public CrTdLine(IQueryView iQueryView, string iLineType) : this (iQueryView, iLineType, new string[]{})
		{
		}

		/// <summary>
		/// Constructor for the CrTdLine type.
		/// </summary>
		/// <param name="iQueryView">the table design query view</param>
		/// <param name="iLineType">the type of the line</param>
		/// <param name="iLineContextParameters">the parameters passed to identify the line</param>
		public CrTdLine(IQueryView iQueryView, string iLineType, string[] iLineContextParameters)
		{
			mQueryView = iQueryView;
			// TryParse overwrites mLineType anyway; on a failed parse it becomes the enum's
			// default value, not UNKNOWN.
			mLineType = LineType.UNKNOWN;
			SupportedContext = false;

			// Parsing ignores case, so "tuple" and "TUPLE" both work; a numeric string such as "3"
			// also parses into an enum value.
			if(!Enum.TryParse(iLineType, true, out mLineType))
			{
				LogError(CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Line Type", iLineType);
				return;
			}
			// The two-argument constructor passes an empty array, so a line built that way always
			// stops here with a missing-parameter error.
			if(iLineContextParameters.Length == 0)
			{
				LogError(CrExceptionHelper.ApiErrorNumber.ErrMissingParam, "Line Context");
				return;
			}
			switch(mLineType)
			{
				case LineType.DIMENSION:
					if(iLineContextParameters.Length < 1)
					{
						LogError(CrExceptionHelper.ApiErrorNumber.ErrMissingParam, "Dimension Line Context");
						return;
					}
					string iDimension = iLineContextParameters[0];
					Characteristic = GetDimension(mQueryView, iDimension);
					if(Characteristic != null)
					{
						SupportedContext = true;
					}
					else
					{
						LogError(CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Dimension Line Context", iDimension);
					}
					break;

				case LineType.VIRTUAL:
				case LineType.VIRTUALHEADER:
				case LineType.VIRTUALDIMENSION:
				case LineType.VIRTUALMEMBER:
					if(iLineContextParameters.Length < 1)
					{
						LogError(CrExceptionHelper.ApiErrorNumber.ErrMissingParam, "Virtual Line Context");
						return;
					}
					string iVirtualLine = iLineContextParameters[0];
					// UNKNOWN is passed so that any virtual line is accepted here; the type check
					// against the requested type follows below.
					VirtualLineOperation = GetNewLineOperation(mQueryView, iVirtualLine, LineType.UNKNOWN);

					if(VirtualLineOperation != null)
					{
						LineType lVirtualLineType = GetVirtualLineType(VirtualLineOperation);
						if(mLineType == LineType.VIRTUAL)
						{
							// A plain VIRTUAL request takes the concrete type of the found
							// operation, so SemanticLineType may differ from the string passed in.
							mLineType = lVirtualLineType;
						}
						else if(!mLineType.Equals(lVirtualLineType))
						{
							LogError(CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Virtual Line Context does not correspond to the virtual line type");
							return;
						}
						SupportedContext = true;
					}
					else
					{
						LogError(CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Virtual Line Context", iVirtualLine);
					}
					break;

				case LineType.TUPLE:
					if(iLineContextParameters.Length < 1)
					{
						LogError(CrExceptionHelper.ApiErrorNumber.ErrMissingParam, "Tuple Line Context");
						return;
					}
					Members = new List<CrTdMemberLine>(iLineContextParameters.Length);
					foreach(string iMemberContextParameters in iLineContextParameters)
					{
						// Blank entries are skipped, so a tuple of only blanks is still accepted
						// with an empty member list.
						if(iMemberContextParameters.Trim().Length != 0)
						{
							// Each entry is "type;parameters", split at the first semicolon only;
							// for example "MEMBER;0CALYEAR;2020" gives type "MEMBER" and
							// parameters "0CALYEAR;2020".
							int lSplitIndex = iMemberContextParameters.IndexOf(';');
							if(lSplitIndex < 0)
							{
								LogError(CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Tuple Member Context", iMemberContextParameters);
								// The first bad member aborts the whole tuple, and
								// SupportedContext stays false.
								return;
							}
							string lMemberType = iMemberContextParameters.Substring(0, lSplitIndex);
							string lMemberParameters = iMemberContextParameters.Substring(lSplitIndex +1);
							CrTdMemberLine tuple = new CrTdMemberLine(mQueryView, lMemberType, lMemberParameters);
							if(tuple.SupportedContext)
							{
								Members.Add(tuple);
							}
							else
							{
								if(tuple.LastIncorrectParameterName != null)
								{
									// The member's own error is more specific, so it is kept in
									// preference to the generic tuple error.
									CopyLastError(tuple);
								}
								else
								{
									LogError(CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Tuple Member Context", iMemberContextParameters);
								}
								return;
							}
						}
					}
					SupportedContext = true;
					break;

				case LineType.MEMBER:
				case LineType.RESULTMEMBER:
				case LineType.HIERARCHYNODE:
					if(iLineContextParameters.Length < 1)
					{
						LogError(CrExceptionHelper.ApiErrorNumber.ErrMissingParam, "Line Context");
						break;
					}

					Members = new List<CrTdMemberLine>(1);
					// The line type name is reused as the member type; this works because MEMBER,
					// RESULTMEMBER and HIERARCHYNODE have the same names in both enums.
					CrTdMemberLine lLineMember = new CrTdMemberLine(mQueryView, mLineType.ToString(), iLineContextParameters[0]);
					if(lLineMember.SupportedContext)
					{
						Members.Add(lLineMember);
						SupportedContext = true;
					}
					else
					{
						if(lLineMember.LastIncorrectParameterName != null)
						{
							CopyLastError(lLineMember);
						}
						else
						{
							LogError(CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Member Context", iLineContextParameters[0]);
						}
					}
					break;
			}
		}

		/// <summary>
		/// Constructor for the CrTdLine type.
		/// </summary>
		/// <param name="iSemanticLine">an existing ITableDesignSemanticLine</param>
		public CrTdLine(ITableDesignSemanticLine iSemanticLine)
		{
			// This constructor leaves the line type at its default and sets no query view, so
			// SemanticLine can only return the given line.
			mSemanticLine = iSemanticLine;
			if(mSemanticLine != null)
			{
				SupportedContext = true;
			}
		}

		/// <summary>
		/// Gets the ITableDesignSemanticPoint from the line, if the line allows such a conversion.
		/// </summary>
		/// <returns>the ITableDesignSemanticPoint from the logical point.</returns>
		public CrTdSemanticPoint GetSemanticPoint()
		{
			if(SemanticLine != null && SemanticLine.allowsConversionToPoint())
			{
				return new CrTdSemanticPoint(SemanticLine.toPoint());
			}

			// A virtual member line cannot become a point by itself; it is crossed with the line
			// of the characteristic found in the operation's context.
			if(SemanticLineType == LineType.VIRTUALMEMBER)
			{
				IQvCharacteristic lCharacteristic = null;

				if(VirtualLineOperation != null && VirtualLineOperation.getSubType().Equals(TdOperationSubType.ADD_LINE_GROUP))
				{
					lCharacteristic = CrTdOperationManager.GetFirstCharacteristicFromContext(VirtualLineOperation);
				}
				if(VirtualLineOperation != null && VirtualLineOperation.getSubType().Equals(TdOperationSubType.ADD_LINE_TUPLE_COMBINATION))
				{
					IQvCharacteristicMember lMember = CrTdOperationManager.GetFirstMemberFromContext(VirtualLineOperation);
					if(lMember != null)
					{
						lCharacteristic = lMember.getCharacteristic();
					}
				}

				if(lCharacteristic != null)
				{
					ITableDesignManager iTdManager = mQueryView.getModuleManager().getTableDesignManager();
					ITableDesignSemanticLine lResultLine = iTdManager.getMatrix().getLine(lCharacteristic);
					// getPoint gets the virtual line itself as the first line and the
					// characteristic's line as the second.
					return new CrTdSemanticPoint(iTdManager.getMatrix().getPoint(SemanticLine, lResultLine));
				}
			}

			return null;
		}

		/// <summary>
		/// All member lines are combined into one tuple line; a null BICSMember, as virtual members
		/// have, is passed on unchanged.
		/// </summary>
		private ITableDesignSemanticLine GetSemanticTupleLine()
		{
			ITableDesignSemanticLine lTupleLine = null;
			List<IQvCharacteristicMember> lTupleMembers = new List<IQvCharacteristicMember>();
			if(Members != null)
			{
				foreach (CrTdMemberLine iLine in Members)
				{
					lTupleMembers.Add(iLine.BICSMember);
				}
				lTupleLine = mQueryView.getModuleManager().getTableDesignManager().getMatrix().getTupleCombination(lTupleMembers.ToArray());
			}
			return lTupleLine;
		}
		#endregion constructor & methods
	}
}
