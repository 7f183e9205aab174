using System;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.core.exceptions;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using DrameVel.Cof.Interfaces.Logging;
using dramevel.ip.bi.analysis.api.document;
using dramevel.ip.bi.analysis.api.document.planning;

namespace dramevel.ip.bi.pioneer.core.api
{
	/// <summary>
	/// Planning Function API
	/// </summary>
	public class CrApiPlanningFunction : CrApiPlanningObject, IPlanningFunction
	{
		/// <summary>
		/// Creates a new instance of the planning function class
		/// </summary>
		/// <param name="iPou">The underlying planning function</param>
		/// <param name="iDocument">The parent document</param>
		public CrApiPlanningFunction(CrPlanningObjectUsage iPou, IDocument iDocument)
			: base(iPou, iDocument) { }

		/// <summary>
		/// Returns the ID of command to be executed when a planning object should be executed.
		/// </summary>
		protected override string ExecuteCommandId => "dramevel.ip.bi.pioneer.core.command.executePlanningFunction";

		#region IPlanningFunction

		/// <summary>
		/// Dimensions are not available through this API, and callers always get
		/// NotSupportedException.
		/// </summary>
		public IDimension GetDimension(string iTechnicalName)
		{
			throw new NotSupportedException();
		}

		public List<IDimension> GetDimensions()
		{
			throw new NotSupportedException();
		}

		#endregion
	}


	/// <summary>
	/// Planning Object API
	/// </summary>
	public abstract class CrApiPlanningObject : IPlanningObject
	{
		/// <summary>
		/// The underlying planning object
		/// </summary>
		protected CrPlanningObjectUsage _pou;

		/// <summary>
		/// his parent document
		/// </summary>
		protected IDocument _document;

		/// <summary>
		/// Creates a new instance of the planning object class
		/// </summary>
		/// <param name="iPou">The underlying planning object</param>
		/// <param name="iDocument">The parent document</param>
		public CrApiPlanningObject(CrPlanningObjectUsage iPou, IDocument iDocument)
		{
			// The arguments are stored without checks, so a null usage fails only when a member is
			// first used.
			_pou = iPou;
			_document = iDocument;
		}

		/// <summary>
		/// Returns the ID of command to be executed when a planning object should be executed.
		/// </summary>
		protected abstract string ExecuteCommandId { get; }

		#region IPlanningObject

		/// <summary>
		/// Returns the parent document of this document
		/// </summary>
		/// <returns>Parent document</returns>
		public IDocument GetDocument()
		{
			return _document;
		}

		/// <summary>
		/// Returns the alias of this object
		/// </summary>
		/// <returns>Alias</returns>
		public string GetAlias()
		{
			// The alias is the usage key, which is distinct from the technical name returned
			// below.
			return _pou.Key.StringValue;
		}

		/// <summary>
		/// Returns the name of this planning object
		/// </summary>
		/// <returns>Name</returns>
		public string GetName()
		{
			return _pou.GetText();
		}

		/// <summary>
		/// Returns the technicanl name of this object
		/// </summary>
		/// <returns>Technical name</returns>
		public string GetTechnicalName()
		{
			return _pou.GetName();
		}

		/// <summary>
		/// Returns whether the underlying system of this planning object is connected
		/// </summary>
		public bool IsConnected()
		{
			// Connected means the object's system alias has a pooled connection in the session.
			// Missing object or system info counts as not connected.
			return _pou.ObjectInfo != null && _pou.ObjectInfo.SystemInfo != null && CrSession.Instance.ConnectionManager.IsPooled(_pou.ObjectInfo.SystemInfo.Alias);
		}

		/// <summary>
		/// Returns all variables of this planning object
		/// </summary>
		/// <returns>List of variables</returns>
		public List<IVariable> GetVariables()
		{
			return CrApiVariable.BuildListFromProcessor(_pou.PlanningObject.VariableProcessor, null, _document);
		}

		/// <summary>
		/// Lets the user enter the variables in a dialog
		/// </summary>
		/// <returns>true if executing the command was successfull</returns>
		public bool SubmitVariables()
		{
			var ret = false;
			try
			{
				// CallbackStart and CallbackEnd bracket each API call, and the finally block keeps
				// them paired even when an error occurs.
				CrSession.Instance.CallbackStart();
				CrSession.Instance.ExceptionHelperCr.ResetLastError();

				// State variables are synchronized before the dialog opens, so the user sees
				// current values.
				_pou.ModelApplication.VariableContainer.SynchronizeStateVariables();
				ret = _pou.ModelApplication.VariableContainer.SubmitVariables();

				if (ret)
				{
					// The sheet is redisplayed only when the variables were submitted.
					CrSession.Instance.RaiseRedisplayNecessary();
				}
			}
			catch (Exception ex)
			{
				CoLogger.Write(ex);
				// The error is recorded instead of thrown. CheckThrowCOMException in the finally
				// block decides whether it reaches the COM caller.
				CrSession.Instance.ExceptionHelperCr.SetLastError(@"CrApiPlanningObject.SetVariables", CrExceptionHelper.ApiErrorNumber.ErrGeneralUncritical);
				ret = false;
			}
			finally
			{
				CrSession.Instance.CallbackEnd(@"SubmitVariables");
				CrSession.Instance.ExceptionHelperCr.CheckThrowCOMException();
			}
			return ret;
		}

		/// <summary>
		/// Executes the planning object
		/// </summary>
		/// <returns>true if executing the command was successfull</returns>
		public bool Execute()
		{
			try
			{
				CrSession.Instance.CallbackStart();
				CrSession.Instance.ExceptionHelperCr.ResetLastError();

				var iCCM = CoCommandContext.CreateUntraceableCommandContext(_pou);
				// A fresh command clone is made on each call. The command id comes from the
				// subclass, so functions and sequences share this flow.
				var pCmd = CrSession.Instance.CommandProcessorApi.GetCommandClone(ExecuteCommandId, iCCM);
				if (pCmd != null)
				{
					// The command context is calculated before execution.
					CrSession.Instance.CommandProcessorApi.CalculateContext(iCCM);
					CrSession.Instance.CommandProcessorApi.DoExecuteCommand(pCmd);
					return pCmd.ExecutionResult;
				}
			}
			catch (Exception ex)
			{
				CoLogger.Write(ex);
				CrSession.Instance.ExceptionHelperCr.SetLastError(@"CrApiPlanningObject.Execute", CrExceptionHelper.ApiErrorNumber.ErrGeneralUncritical);
				return false;
			}
			finally
			{
				CrSession.Instance.CallbackEnd(@"Execute");
				CrSession.Instance.ExceptionHelperCr.CheckThrowCOMException();
			}
			// Reached only when no command is registered under the id.
			return false;
		}

		/// <summary>
		/// Refreshes the planning object
		/// </summary>
		/// <returns>true if executing the command was successfull</returns>
		public bool Refresh()
		{
			try
			{
				CrSession.Instance.CallbackStart();
				CrSession.Instance.ExceptionHelperCr.ResetLastError();

				var iCCM = CoCommandContext.CreateUntraceableCommandContext(_pou);
				var pCmd = CrSession.Instance.CommandProcessorApi.GetCommandClone("dramevel.ip.bi.pioneer.core.command.refreshSinglePlanningObject", iCCM);
				if (pCmd != null)
				{
					CrSession.Instance.CommandProcessorApi.CalculateContext(iCCM);
					CrSession.Instance.CommandProcessorApi.DoExecuteCommand(pCmd);
					return pCmd.ExecutionResult;
				}
			}
			catch (Exception ex)
			{
				CoLogger.Write(ex);
				CrSession.Instance.ExceptionHelperCr.SetLastError(@"CrApiPlanningObject.Refresh", CrExceptionHelper.ApiErrorNumber.ErrGeneralUncritical);
				return false;
			}
			finally
			{
				CrSession.Instance.CallbackEnd(@"Refresh");
				CrSession.Instance.ExceptionHelperCr.CheckThrowCOMException();
			}
			return false;
		}
		#endregion

		/// <summary>
		/// Builds the list of API planning objects
		/// </summary>
		/// <param name="iPom">The POM to be used to build the API POM</param>
		/// <param name="iDocument">The parent document</param>
		/// <returns>List of planning objects</returns>
		public static List<IPlanningObject> BuildList(CrPlanningObjectManager iPom, CrApiDocument iDocument)
		{
			// Returns null, not an empty list, when the manager is missing or empty.
			if (iPom == null || iPom.Count == 0)
			{
				return null;
			}

			var poms = new List<IPlanningObject>();
			foreach (var pou in iPom)
			{
				// Usages of any other type are skipped, so the returned list can be shorter than
				// the manager's count, or even empty.
				if (pou is CrPlanningFunctionUsage)
				{
					poms.Add(new CrApiPlanningFunction(pou, iDocument));
				}
				else if (pou is CrPlanningSequenceUsage)
				{
					poms.Add(new CrApiPlanningSequence(pou, iDocument));
				}
			}
			return poms;
		}
	}

	/// <summary>
	/// Planning Sequence API
	/// </summary>
	public class CrApiPlanningSequence : CrApiPlanningObject, IPlanningSequence
	{
		/// <summary>
		/// Creates a new instance of the planning sequence class
		/// </summary>
		/// <param name="iPou">The underlying planning sequence</param>
		/// <param name="iDocument">The parent document</param>
		public CrApiPlanningSequence(CrPlanningObjectUsage iPou, IDocument iDocument)
			: base(iPou, iDocument) { }

		/// <summary>
		/// Returns the ID of command to be executed when a planning object should be executed.
		/// </summary>
		protected override string ExecuteCommandId => "dramevel.ip.bi.pioneer.core.command.executePlanningSequence";
	}
}
