/*
 * Inserts a crosstab for an existing data provider into an Excel range by cloning a registered
 * insert-table command, configuring it and running it through the session's API command processor.
 * The one-argument overload delegates to the two-argument one, which does all the work. Each call
 * is bracketed by the session's callback start and end. Errors are logged and stored as the
 * session's last error, and the finally block then runs the exception helper's COM-exception
 * check.
 */
using System;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.api;
using dramevel.ip.bi.pioneer.core.exceptions;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.excel.commands;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.utils;

namespace dramevel.ip.bi.pioneer.excel.api
{
	/// <summary>
	///     This class is a part of the Api '2.0' for OLAP services for Excel
	/// </summary>
	public class EaApiDataSource : CrApiDataSource
	{
		#region Constructors and Destructor

		/// <summary>
		///     Constructor
		/// </summary>
		/// <param name="iDocument">Owning document</param>
		/// <param name="iDp">CrModelDataProvider</param>
		public EaApiDataSource(dramevel.ip.bi.analysis.api.document.IDocument iDocument, ICrDataProvider iDp) : base(iDocument, iDp)
		{
		}

		#endregion

		public override bool InsertCrosstab(string iReference)
		{
			// The value -1 fails the iNumberOfNewLines >= 0 test below, so the cloned command
			// keeps its own NumberOfNewLines.
			return this.InsertCrosstab(iReference, -1);
		}

		/// <summary>
		///     Insert a xtab for the existing data source at the requested range
		/// </summary>
		/// <returns>true if succeeded</returns>
		public override bool InsertCrosstab(string iReference, int iNumberOfNewLines)
		{
			try
			{
				CrSession.Instance.CallbackStart();
				CrSession.Instance.ExceptionHelperCr.ResetLastError();

				CoCommandContext lContext = CoCommandContext.CreateUntraceableCommandContext(this._dataProvider);

				EaCommandInsertTableForExistingSource lCommand =
					CrSession.Instance.CommandProcessorApi.GetCommandClone(CoSharedConstants.InsertTableForExistingSource, lContext) as EaCommandInsertTableForExistingSource;
				// A missing or differently typed command makes the as-cast yield null; false is
				// returned without setting a last error.
				if (lCommand == null)
				{
					return false;
				}

				lCommand.IsForcingExecution = true;
				lCommand.DpKey = this._dataProvider.Key.StringValue;
				if (iNumberOfNewLines >= 0)
				{
					lCommand.NumberOfNewLines = iNumberOfNewLines;
				}

				// The context is calculated only after the command is configured and before it
				// executes.
				CrSession.Instance.CommandProcessorApi.CalculateContext(lContext);

				EaModelWbApplication lApplication = this._dataProvider.ModelApplication as EaModelWbApplication;
				EaRange lRange = lApplication.GetRangeFromAddressOrName(iReference);
				// A reference that resolves to no range leaves RequestedRange unset on the
				// command.
				if (lRange != null)
				{
					lCommand.RequestedRange = lRange;
				}

				CrSession.Instance.CommandProcessorApi.DoExecuteCommand(lCommand);

				return lCommand.ExecutionResult;
			}
			catch (Exception lException)
			{
				CoLogger.Write(lException);
				CrSession.Instance.ExceptionHelperCr.SetLastError("EaApiDataSource.InsertCrosstab", CrExceptionHelper.ApiErrorNumber.ErrGeneral);
				return false;
			}
			finally
			{
				// Also runs on the early return of false, so every CallbackStart is matched.
				CrSession.Instance.CallbackEnd("InsertCrosstab");
				CrSession.Instance.ExceptionHelperCr.CheckThrowCOMException();
			}
		}
	}
}
