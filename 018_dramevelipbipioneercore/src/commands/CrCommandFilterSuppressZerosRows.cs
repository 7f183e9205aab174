/*
 * Binds the zero-suppression toggle to the rows axis. Initialization names and labels the command
 * and sets the axis field that the base execution reads. The two axis lookups feed the base
 * class's enable and checked-state calculation, and they return null whenever the query view or an
 * in-sync result set is missing.
 */
using System;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset;

namespace dramevel.ip.bi.pioneer.core.commands
{
	/// <summary>
	/// CrCommandFilterSuppressZeros (Toggle)(for axis = rows)
	///	</summary>
	[Serializable]
	public class CrCommandFilterSuppressZerosRows : CrCommandFilterSuppressZeros
	{
		protected override void Init()
		{
			string commandText = CoLanguageOptions.GetLocalizedText("cmd.FilterSuppressZerosRows", "Suppress Zeros on Rows");
			// Dispatches to the override below, so the base settings are applied first and the
			// rows axis is chosen afterwards.
			Init("dramevel.ip.bi.pioneer.core.command.FilterSuppressZerosRows", -1, commandText);
		}

		protected override void Init(string iName, int iIconId, string iText)
		{
			base.Init(iName, iIconId, iText);			
			mAxis = Axis.Rows;
		}

		public CrCommandFilterSuppressZerosRows(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
		{
		}

		public CrCommandFilterSuppressZerosRows(CoCommandBase iCommand) : base(iCommand)
		{
		}

		/// <summary>
		/// Gets the undo text.
		/// </summary>
		public override string UndoRedoDisplayText
		{
			get
			{
				return CoLanguageOptions.GetLocalizedText("cmd.FilterSuppressZerosRowsUndo", "Suppress Zeros on Rows");
			}
		}

		protected override IQvAxis GetAxis(CrQueryView iQueryView)
		{
			if (iQueryView == null)
			{
				return null;
			}

			if (iQueryView.QueryView == null)
			{
				return null;
			}

			return iQueryView.QueryView.getRowsAxis(); 
		}

		protected override IRsAxisBase GetRsAxis(CrQueryView iQueryView)
		{
			if (iQueryView == null)
			{
				return null;
			}

			// A stale or absent result set yields null, which makes the base class treat the axis
			// as having no removed tuples.
			if (iQueryView.IsResultSetAvailableAndInsync() == false)
			{
				return null;
			}

			return iQueryView.GetResultSet().getRowsAxis() as IRsAxisBase;
		}
	}
}
