using System;
using System.Collections.Generic;
using dramevel.ip.bi.analysis.api.ui;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.core.api;
using dramevel.ip.bi.pioneer.core.exceptions;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;

namespace dramevel.ip.bi.pioneer.excel.api
{
	/// <summary>
	///     This class is a part of the Api '2.0' for OLAP services for Excel<br></br>
	///     It is returned from getDocument methods of EaApiApplication
	/// </summary>
	public class EaApiDocument : CrApiDocument, dramevel.ip.bi.analysis.api.document.planning.IPlanningDocument
	{
		/// <summary>
		/// The document subscribes to planning model changes for its whole lifetime so that
		/// InsertPlanningObject can find the object a command created.
		/// </summary>
		public EaApiDocument(CrModelApplication iModelApplication) : base(iModelApplication)
		{
			this._modelApplication.PlanningObjectManager.ModelChangedEvent += this.PlanningObjectManager_ModelChangedEvent;
		}

		#region Methods

		#region Document

		public override IUiConfiguration GetRibbonConfiguration()
		{
			try
			{
				// Unlike the other entry points, the last error is reset before CallbackStart
				// here.
				EaSession.Instance.ExceptionHelperCr.ResetLastError();
				EaSession.Instance.CallbackStart();

				return new EaApiUiConfiguration(EaApiUiConfiguration.Type.Ribbon);
			}
			catch (Exception lException)
			{
				CoLogger.Write(lException);
				EaSession.Instance.ExceptionHelperCr.SetLastError("EaApiDocument.GetRibbonConfiguration", CrExceptionHelper.ApiErrorNumber.ErrGeneral);
				// On failure callers get null plus a recorded last error, not an exception from
				// this block.
				return null;
			}
			finally
			{
				EaSession.Instance.CallbackEnd("GetRibbonConfiguration");
				EaSession.Instance.ExceptionHelperCr.CheckThrowCOMException();
			}
		}

		/// <summary>
		///     This method returns the context menu configuration object.<br></br>
		/// </summary>
		public override IUiConfiguration GetContextMenuConfiguration()
		{
			try
			{
				EaSession.Instance.CallbackStart();
				EaSession.Instance.ExceptionHelperCr.ResetLastError();

				return new EaApiUiConfiguration(EaApiUiConfiguration.Type.ContextMenu);
			}
			catch (Exception lException)
			{
				CoLogger.Write(lException);
				EaSession.Instance.ExceptionHelperCr.SetLastError("EaApiDocument.GetContextMenuConfiguration", CrExceptionHelper.ApiErrorNumber.ErrGeneral);
				return null;
			}
			finally
			{
				EaSession.Instance.CallbackEnd("GetContextMenuConfiguration");
				EaSession.Instance.ExceptionHelperCr.CheckThrowCOMException();
			}
		}

		/// <summary>
		///     This method returns the taskpane configuration object.<br></br>
		/// </summary>
		public override IUiConfiguration GetTaskpaneConfiguration()
		{
			try
			{
				EaSession.Instance.CallbackStart();
				EaSession.Instance.ExceptionHelperCr.ResetLastError();

				return new EaApiUiConfiguration(EaApiUiConfiguration.Type.TaskPane);
			}
			catch (Exception lException)
			{
				CoLogger.Write(lException);
				EaSession.Instance.ExceptionHelperCr.SetLastError("EaApiDocument.GetTaskpaneConfiguration", CrExceptionHelper.ApiErrorNumber.ErrGeneral);
				return null;
			}
			finally
			{
				EaSession.Instance.CallbackEnd("GetTaskpaneConfiguration");
				EaSession.Instance.ExceptionHelperCr.CheckThrowCOMException();
			}
		}

		#endregion

		#region GUI interaction between Excel Core and Add-in

		/// <summary>
		///     This method allows to pause/unpause the document refreshing. It only triggers Excel Core
		/// </summary>
		/// <param name="iPause">true: suppress the refreshing (event handling) until this function is called with false</param>
		public override bool PauseRefresh(bool iPause)
		{
			// Pausing also hides the messenger dialog so scripted batches are not interrupted;
			// both are restored together on unpause.
			if (iPause)
			{
				EaSession.Instance.ActiveWbApplication.IsRefreshPaused = true;
				EaSession.Instance.DisplayMessengerDialog = false;
			}
			else
			{
				EaSession.Instance.ActiveWbApplication.IsRefreshPaused = false;
				EaSession.Instance.DisplayMessengerDialog = true;
				// Only unpausing requests a redisplay, to catch up on changes suppressed while
				// paused.
				EaSession.Instance.RaiseRedisplayNecessary(null);
			}

			// Always reports success; no step here is checked.
			return true;
		}

		#endregion

		#endregion

		#region PlanningDocument

		/// <summary>
		///     Implements IPlanningDocument
		/// </summary>
		public bool TransferPlanData()
		{
			return this.ExecutePlanningCommand("dramevel.ip.bi.pioneer.core.command.transferPlanValues");
		}

		/// <summary>
		///     Implements IPlanningDocument
		/// </summary>
		public bool SavePlanData()
		{
			return this.ExecutePlanningCommand("dramevel.ip.bi.pioneer.core.command.savePlanValues");
		}

		/// <summary>
		///     Implements IPlanningDocument
		/// </summary>
		public bool ResetPlanData()
		{
			return this.ExecutePlanningCommand("dramevel.ip.bi.pioneer.core.command.resetPlanValues");
		}

		/// <summary>
		///     Implements IPlanningDocument
		/// </summary>
		public bool ResetPlanDataOnClient()
		{
			// Discards plan values on the client only, unlike ResetPlanData.
			return this.ExecutePlanningCommand("dramevel.ip.bi.pioneer.core.command.discardClientPlanValues");
		}

		/// <summary>
		///     Implements IPlanningDocument
		/// </summary>
		public List<dramevel.ip.bi.analysis.api.document.planning.IPlanningObject> GetPlanningObjects()
		{
			return CrApiPlanningObject.BuildList(this._modelApplication.PlanningObjectManager, this);
		}

		/// <summary>
		///     Implements IPlanningDocument
		/// </summary>
		public dramevel.ip.bi.analysis.api.document.planning.IPlanningObject GetPlanningObject(string iAlias)
		{
			dramevel.ip.bi.analysis.api.document.planning.IPlanningObject lPlanObject = null;
			List<dramevel.ip.bi.analysis.api.document.planning.IPlanningObject> lPlanObjects = this.GetPlanningObjects();
			if (lPlanObjects != null && lPlanObjects.Count > 0)
			{
				foreach (dramevel.ip.bi.analysis.api.document.planning.IPlanningObject lPlanObj in lPlanObjects)
				{
					// Matches the first object whose alias equals iAlias exactly (case-sensitive);
					// returns null when none matches or the list is empty.
					if (lPlanObj.GetAlias().Equals(iAlias))
					{
						lPlanObject = lPlanObj;
						break;
					}
				}
			}

			return lPlanObject;
		}

		/// <summary>
		///     Implements IPlanningDocument
		/// </summary>
		public dramevel.ip.bi.analysis.api.document.planning.IPlanningFunction InsertPlanningFunction()
		{
			return this.InsertPlanningObject("dramevel.ip.bi.pioneer.core.command.usePlanningFunction") as dramevel.ip.bi.analysis.api.document.planning.IPlanningFunction;
		}

		/// <summary>
		///     Implements IPlanningDocument
		/// </summary>
		public dramevel.ip.bi.analysis.api.document.planning.IPlanningSequence InsertPlanningSequence()
		{
			return this.InsertPlanningObject("dramevel.ip.bi.pioneer.core.command.useplansequence") as dramevel.ip.bi.analysis.api.document.planning.IPlanningSequence;
		}

		#endregion

		#region Overrides

		protected override CrApiDataSource CreateDataSource(dramevel.ip.bi.analysis.api.document.IDocument iDocument, ICrDataProvider iDp)
		{
			return new EaApiDataSource(iDocument, iDp);
		}

		/// <summary>
		///     This method checks whether an planning object (function or sequence) has been executed successfully.
		///     If so, its matching client-side object is returned.
		///     This matching is based on its command name (as passed with the iPlanObjCommand argument) and some
		///     internal enumeration (done by the CrPlanningObjectManager and its EventArgs)
		/// </summary>
		/// <param name="iCommand">command to identify the planning object (only UsePlanning is allowed)</param>
		/// <returns>planning object on success; null otherwise</returns>
		private dramevel.ip.bi.analysis.api.document.planning.IPlanningObject InsertPlanningObject(string iCommand)
		{
			try
			{
				CrSession.Instance.CallbackStart();
				CrSession.Instance.ExceptionHelperCr.ResetLastError();

				CoCommandContext lContext = CoCommandContext.CreateUntraceableCommandContext(this._modelApplication);

				CoCommandBase lCommand = CrSession.Instance.CommandProcessorApi.GetCommandClone(iCommand, lContext);
				if (lCommand == null)
				{
					return null;
				}

				lCommand.IsForcingExecution = true;

				CrSession.Instance.CommandProcessorApi.CalculateContext(lContext);

				// following only works as long as the execution is synchronous
				this._isExecutingCommand = true;
				CrSession.Instance.CommandProcessorApi.DoExecuteCommand(lCommand);
				// Success alone is not enough; a created planning object must also have been
				// captured, otherwise null is returned.
				if (lCommand.ExecutionResult && this._addedModelObject != null)
				{
					// The lookup uses the new object's key as the alias, so its alias is expected
					// to equal its key string.
					return this.GetPlanningObject(this._addedModelObject.Key.StringValue);
				}
			}
			catch (Exception lException)
			{
				CoLogger.Write(lException);
				CrSession.Instance.ExceptionHelperCr.SetLastError("CrApiDocument.InsertPlanningObject", CrExceptionHelper.ApiErrorNumber.ErrGeneral);
				return null;
			}
			finally
			{
				// Clearing both fields in finally keeps a later event from being attributed to a
				// finished command, even after an exception.
				this._isExecutingCommand = false;
				this._addedModelObject = null;
				CrSession.Instance.CallbackEnd("InsertPlanningObject");
				CrSession.Instance.ExceptionHelperCr.CheckThrowCOMException();
			}

			return null;
		}

		/// <summary>
		///     This is an internal helper method that checks wether a planning command has been executed successfully in
		///     order to report back to the client.
		/// </summary>
		/// <param name="iCommand">planning command to be executed</param>
		/// <returns>true on success; otherwise false</returns>
		private bool ExecutePlanningCommand(string iCommand)
		{
			try
			{
				CrSession.Instance.CallbackStart();
				CrSession.Instance.ExceptionHelperCr.ResetLastError();

				CoCommandContext lContext = CoCommandContext.CreateUntraceableCommandContext(this._modelApplication);

				CoCommandBase lCommand = CrSession.Instance.CommandProcessorApi.GetCommandClone(iCommand, lContext);
				// Unlike InsertPlanningObject, there is no null check; an unknown command name
				// causes an exception that is caught, logged and reported as false.
				lCommand.IsForcingExecution = true;

				CrSession.Instance.CommandProcessorApi.CalculateContext(lContext);
				CrSession.Instance.CommandProcessorApi.DoExecuteCommand(lCommand);

				return lCommand.ExecutionResult;
			}
			catch (Exception lException)
			{
				CoLogger.Write(lException);
				// The command name is part of the error source so the failing planning action can
				// be told apart.
				CrSession.Instance.ExceptionHelperCr.SetLastError("EaApiDocument.ExecutePlanningCommand: " + iCommand, CrExceptionHelper.ApiErrorNumber.ErrGeneral);
				return false;
			}
			finally
			{
				CrSession.Instance.CallbackEnd("ExecutePlanningCommand");
				CrSession.Instance.ExceptionHelperCr.CheckThrowCOMException();
			}
		}

		/// <summary>
		///     This is an event handler that is triggered in case of any change related to planning objects
		/// </summary>
		private void PlanningObjectManager_ModelChangedEvent(CoEventArgs iEventArgs)
		{
			// Other event argument types raised by the manager are ignored.
			if (iEventArgs is CrPlanningObjectManager.EventArgs)
			{
				CrPlanningObjectManager.EventArgs lArgs = (CrPlanningObjectManager.EventArgs)iEventArgs;

				// cannot use simple busy flag counting as events might arrive asynchronously in series
				if (lArgs.Type == CrPlanningObjectManager.EventType.PlanObjectAdded && this._isExecutingCommand)
				{
					this._addedModelObject = lArgs.PlanObject;
				}
			}
		}

		#endregion

	}
}
