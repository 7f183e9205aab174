using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Security;
using System.Windows.Forms;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.pioneer.core.exceptions;
using dramevel.ip.bi.pioneer.core.models.grid;
using dramevel.ip.bi.pioneer.core.models.grid.cell;

namespace dramevel.ip.bi.pioneer.core.models.tabledesign
{
	/// <summary>
	/// Represent one Format Operation context (parsed from given parameters) in Pioneer.
	/// </summary>
	[Serializable]
	public class CrTdFormatOperationContext : CrTdOperationContext
	{
		private CrTdLine mFirstLine;
		private CrTdLine mSecondLine;
		private CrTdSemanticPoint mTdPoint;

		private IQueryView mQueryView;
		private ITableDesignManager mTdManager;

		private bool mDataCellSemantics;

		/// <summary>
		/// Gets or sets the first line of the context.
		/// </summary>
		[SuppressMessage("Code Smell", "S4275:Getters and setters should access the expected fields", Justification = "Workaround delinting")]
		public CrTdLine FirstLine
		{
			get
			{
				return mFirstLine;
			}
			set
			{
				mFirstLine = value;
			}
		}
		/// <summary>
		/// Gets or sets a value indicating whether the context addresses a data cell (true) or a line (false).
		/// </summary>
		[SuppressMessage("Code Smell", "S4275:Getters and setters should access the expected fields", Justification = "Workaround delinting")]
		public bool DataCellSemantics
		{
			get
			{
				return mDataCellSemantics;
			}
			set
			{
				mDataCellSemantics = value;
			}
		}

		/// <summary>
		/// <see cref="CrTdLine"/> Gets or sets the second line of the context.
		/// </summary>
		[SuppressMessage("Code Smell", "S4275:Getters and setters should access the expected fields", Justification = "Workaround delinting")]
		public CrTdLine SecondLine
		{
			get
			{
				return mSecondLine;
			}
			set
			{
				mSecondLine = value;
			}
		}

		/// <summary>
		/// Gets or sets the Point of this context.
		/// </summary>
		[SuppressMessage("Code Smell", "S4275:Getters and setters should access the expected fields", Justification = "Workaround delinting")]
		public CrTdSemanticPoint TdPoint
		{
			get
			{
				return mTdPoint;
			}
			set
			{
				mTdPoint = value;
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="CrTdFormatOperationContext"/> class.
		/// </summary>
		/// <param name="iQueryView">an existing IQueryView</param>
		/// <param name="iFirstLineType">a type for the first line</param>
		/// <param name="iFirstLineContext">a context for the first line</param>
		/// <param name="secondLineType">a type for the second line</param>
		/// <param name="iSecondLineContext">a context for the second line</param>
		/// <param name="iSettings">special settings</param>
		public CrTdFormatOperationContext(IQueryView iQueryView, string iFirstLineType, string[] iFirstLineContext, string secondLineType, string[] iSecondLineContext, string iSettings)
		{
			mQueryView = iQueryView;
			if (mQueryView != null)
			{
				mTdManager = mQueryView.getModuleManager().getTableDesignManager();
			}

			// Settings are checked before the lines are parsed, so a bad setting means no line is
			// built and FirstLine stays null.
			if (!ParseSettings(iSettings))
			{
				return;
			}

			// The line errors are copied onto this context, so callers only need to read the
			// errors of this object.
			FirstLine = new CrTdLine(iQueryView, iFirstLineType, iFirstLineContext);
			if (!FirstLine.SupportedContext)
			{
				CopyLastError(FirstLine);
				return;
			}

			// The second line is optional; without a type the point comes from the first line
			// alone.
			if (!string.IsNullOrEmpty(secondLineType))
			{
				SecondLine = new CrTdLine(iQueryView, secondLineType, iSecondLineContext);
				if (!SecondLine.SupportedContext)
				{
					CopyLastError(SecondLine);
					return;
				}
			}

			if (Supported)
			{
				TdPoint = getTdPoint();
			}
			else
			{
				LogError(CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Operation context is not supported");
			}
		}

		/// <summary>
		/// Parses the settings.
		/// </summary>
		/// <param name="iSettings">The settings.</param>
		/// <returns></returns>
		private bool ParseSettings(string iSettings)
		{
			if (iSettings != null)
			{
				string[] iSettingsParameters = iSettings.Split(';');
				foreach (string iSettingParameter in iSettingsParameters)
				{
					string[] keyValuePair = iSettingParameter.Split('=');
					// The key match ignores case and other keys are ignored; for example
					// "dataCellSemantics=True;x=1" sets the flag to true.
					if (keyValuePair.Length == 2 && keyValuePair[0].ToUpper().Equals("DATACELLSEMANTICS"))
					{
						// An invalid value stops parsing; a value set by an earlier valid entry is
						// kept.
						if (!bool.TryParse(keyValuePair[1], out mDataCellSemantics))
						{
							LogError(CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Setting", iSettingParameter);
							return false;
						}
					}
				}
			}

			return true;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="CrTdFormatOperationContext"/> class.
		/// </summary>
		/// <param name="iQueryView">the table design query view</param>
		/// <param name="iGridCell">the grid cell</param>
		public CrTdFormatOperationContext(IQueryView iQueryView, ICrGridCell iGridCell)
		{
			mQueryView = iQueryView;
			mTdManager = mQueryView.getModuleManager().getTableDesignManager();
			// This path skips all parameter parsing and line setup, so FirstLine and SecondLine
			// stay null and Supported returns false.
			TdPoint = new CrTdSemanticPoint(mTdManager.getMatrix().getPoint(iGridCell.GridColumn, iGridCell.GridRow));
		}

		/// <summary>
		/// Gets a value indicating whether the context is supported (true) or not (false) for this usage.
		/// </summary>
		public bool Supported
		{
			get
			{
				if (mTdManager == null)
				{
					return false;
				}

				if (DataCellSemantics && !IsCorrectDataCellContext())
				{
					return false;
				}

				if (!DataCellSemantics)
				{
					// Without data cell semantics a tuple must contain exactly one member, because
					// only one member maps to a single line.
					if (FirstLine != null && FirstLine.SemanticLineType == CrTdLine.LineType.TUPLE && FirstLine.Members.Count != 1)
					{
						return false;
					}

					if (SecondLine != null && SecondLine.SemanticLineType == CrTdLine.LineType.TUPLE && SecondLine.Members.Count != 1)
					{
						return false;
					}
				}

				if (FirstLine != null && SecondLine != null)
				{
					return FirstLine.SupportedContext && SecondLine.SupportedContext;
				}

				return FirstLine != null && FirstLine.SupportedContext;
			}
		}

		/// <summary>
		/// Gets the td point.
		/// </summary>
		/// <returns></returns>
		private CrTdSemanticPoint getTdPoint()
		{
			ITableDesignSemanticPoint lQueryPoint = null;
			if (!DataCellSemantics)
			{
				// FirstLine is non-null here because the constructor returns before this method
				// when it is missing.
				ITableDesignSemanticLine lFirstLine = FirstLine.SemanticLine;

				if (lFirstLine != null)
				{
					if (SecondLine != null)
					{
						ITableDesignSemanticLine lSecondLine = SecondLine.SemanticLine;
						if (lSecondLine != null)
						{
							lQueryPoint = mTdManager.getMatrix().getPoint(lFirstLine, lSecondLine);
						}
					}
					else
					{
						if (lFirstLine.allowsConversionToPoint())
						{
							lQueryPoint = lFirstLine.toPoint();
						}
						else if (lFirstLine.getLineAddressType() == TdLineAddressType.GROUP_LINE_VIRTUAL)
						{
							ITableDesignOperationAddLine lOperationLine = lFirstLine as ITableDesignOperationAddLine;
							if (lOperationLine != null)
							{
								IQvCharacteristic lCharacteristic = CrTdOperationManager.GetFirstCharacteristicFromContext(lOperationLine);
								ITableDesignSemanticLine lSecondLine = mTdManager.getAddressManager().getLine(lCharacteristic);
								lQueryPoint = mTdManager.getAddressManager().getPoint(lFirstLine, lSecondLine);
							}
						}
					}
				}
			}
			else
			{
				// The DataCellSemantics test repeats the condition of the enclosing else branch,
				// so only the context check limits this call.
				if (IsCorrectDataCellContext() && DataCellSemantics)
				{
					lQueryPoint = GetDataCellPoint();
				}
			}

			if (lQueryPoint != null)
			{
				return new CrTdSemanticPoint(lQueryPoint);
			}

			return null;
		}

		private ITableDesignSemanticPoint GetDataCellPoint()
		{
			ITableDesignSemanticPoint lResult = null;
			System.Collections.ObjectModel.Collection<IQvCharacteristicMember> lTupleMembers = new System.Collections.ObjectModel.Collection<IQvCharacteristicMember>();
			ITableDesignOperationAddLine lVirtualLine1 = null;
			ITableDesignOperationAddLine lVirtualLine2 = null;
			// At most two virtual members are used, taken in order from the first line and then
			// the second; any further virtual members are dropped.
			foreach (CrTdMemberLine iLine in FirstLine.Members)
			{
				if (iLine.MemberType != CrTdMemberLine.MEMBER_TYPE.VIRTUALMEMBER)
				{
					lTupleMembers.Add(iLine.BICSMember);
				}
				else if (lVirtualLine1 == null)
				{
					lVirtualLine1 = iLine.VirtualMemberOperation;
				}
				else if (lVirtualLine2 == null)
				{
					lVirtualLine2 = iLine.VirtualMemberOperation;
				}
			}
			if (SecondLine != null)
			{
				foreach (CrTdMemberLine iLine in SecondLine.Members)
				{
					if (iLine.MemberType != CrTdMemberLine.MEMBER_TYPE.VIRTUALMEMBER)
					{
						lTupleMembers.Add(iLine.BICSMember);
					}
					else if (lVirtualLine1 == null)
					{
						lVirtualLine1 = iLine.VirtualMemberOperation;
					}
					else if (lVirtualLine2 == null)
					{
						lVirtualLine2 = iLine.VirtualMemberOperation;
					}
				}
			}

			if (lVirtualLine1 == null && lVirtualLine2 == null)
			{
				// The getDataCell overload is chosen by the number of virtual lines found: none,
				// one or two.
				lResult = mTdManager.getMatrix().getDataCell(lTupleMembers.ToArray());
			}
			else if (lVirtualLine2 == null)
			{
				lResult = mTdManager.getMatrix().getDataCell(lVirtualLine1, lTupleMembers.ToArray());
			}
			else
			{
				lResult = mTdManager.getMatrix().getDataCell(lVirtualLine1, lVirtualLine2, lTupleMembers.ToArray());
			}

			return lResult;
		}

		/// <summary>
		/// Determines whether [is correct data cell context].
		/// </summary>
		/// <returns></returns>
		private bool IsCorrectDataCellContext()
		{
			return IsMemberLine(FirstLine) && (SecondLine == null || IsMemberLine(SecondLine));
		}

		/// <summary>
		/// Determines whether the specified line context is a line which can address grid cells.
		/// </summary>
		/// <param name="iLineContext">The i line context.</param>
		/// <returns></returns>
		private bool IsMemberLine(CrTdLine iLineContext)
		{
			// DIMENSION and the other virtual line types cannot address a data cell.
			return ((iLineContext.SemanticLineType == CrTdLine.LineType.TUPLE) ||
					(iLineContext.SemanticLineType == CrTdLine.LineType.MEMBER) ||
					(iLineContext.SemanticLineType == CrTdLine.LineType.VIRTUALMEMBER) ||
					(iLineContext.SemanticLineType == CrTdLine.LineType.RESULTMEMBER) ||
					(iLineContext.SemanticLineType == CrTdLine.LineType.HIERARCHYNODE));
		}
	}
}
