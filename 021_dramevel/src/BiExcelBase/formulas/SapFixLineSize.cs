/*
 * Applies a fixed size to a virtual line in a data source's table design by running a cloned
 * table-design command. Before that, it checks the size range, the data provider, its query view,
 * the named add-line operation and that the size rule name is still free. Each failed check
 * records an error through SetLastError and returns an empty string. On success it triggers a
 * redisplay and returns the rule name the command ended up with.
 */
using SapDataAccess = dramevel.ip.bi.bics.dataaccess.consumer;
using SapGrid = dramevel.ip.bi.pioneer.core.models.grid;
using SapSelector = dramevel.ip.bi.bics.dataaccess.consumer.selector;
using SapPioCore = dramevel.ip.bi.pioneer.core;
using SapPioCommon = dramevel.ip.bi.pioneer.common;
using SapPioExcel = dramevel.ip.bi.pioneer.excel;
using SapXl = dramevel.ip.bi.pioneer.excel.xl;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.core.exceptions;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.excel.commands.tabledesign;
using dramevel.ip.bi.pioneer.excel.main;

namespace BiExcelBase.formulas {
	public class SapFixLineSize: SapVbaBase
	{
		public static string Execute(string commandName, string sizeRuleName, string dpKey, 
			string virtualLineRule, int size)
		{
			// The accepted range is 0 to 999 inclusive, so -1 and 1000 are both rejected here,
			// before any data provider lookup.
			if (size < 0 || size > 999)
			{
				SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Size", size.ToString());
				return string.Empty;
			}


			/* get data provider */
			ICrDataProvider crDataProvider = EaSession.Instance.ActiveWbApplication.DataProviderManager.GetDataProvider(dpKey);
			if (crDataProvider == null)
			{
				// The error names the generic parameter when no alias was given, and otherwise
				// echoes the alias that failed to resolve.
				if (string.IsNullOrEmpty(dpKey))
					SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrMissingParam, "Data Source Alias");
				else
					SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrMissingParam, dpKey);
				return string.Empty;
			}

			/* get query view */
			IQueryView queryView = crDataProvider.CrQueryView.BicsObject as IQueryView;
			if (queryView == null)
			{
				SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrNoChangingAllowed, "Data Source");
				return string.Empty;
			}

			/* get line operation */
			ITableDesignManager tdsManager = queryView.getModuleManager().getTableDesignManager();
			// Because of the 'as' cast, an operation that exists under this name but is not an
			// add-line operation is treated the same as a missing one.
			ITableDesignOperationAddLine newline = tdsManager.getOperations().getOperationByName(virtualLineRule) as ITableDesignOperationAddLine;
			if (newline == null)
			{
				SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "NewLineId", virtualLineRule);
				return string.Empty;
			}

			/* check rule name existance, e.g. external VBA lib may use same rule name more than once. */
			if (!string.IsNullOrEmpty(sizeRuleName))
			{
				// A name that is already assigned is rejected rather than reused, so two size
				// rules can never share a name.
				if (tdsManager.getOperations().isOperationNameAssigned(sizeRuleName))
				{
					SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "SizeRuleName", sizeRuleName);
					return string.Empty;
				}
			}


			/* build command context */
			EaCommandTdLineSize commandSizeLine = 
				EaSession.Instance.CommandProcessorApi.GetCommand(
					"dramevel.ip.bi.pioneer.excel.commands.tabledesign.ChangeCellSize") as
				EaCommandTdLineSize;
			CoCommandContext commandContext = CoCommandContext.CreateUntraceableCommandContext(crDataProvider);
			// The registered command works as a template: it is cloned into a context bound to
			// this data provider. The clone is null when the command is not registered or has
			// another type, which falls through to the error at the end.
			EaCommandTdLineSize cloned = commandSizeLine?.Clone(commandContext) as EaCommandTdLineSize;
			if (cloned != null)
			{
				cloned.IsInnerCommand = true;
				cloned.RuleName = sizeRuleName;
				cloned.Size = size;
				cloned.VirtualLineName = newline.getName();
				cloned.IsAPIExecution = true;

				/* execute command */
				EaSession.Instance.CommandProcessorApi.CalculateContext(commandContext);
				EaSession.Instance.CommandProcessorApi.DoExecuteCommand(cloned);

				/* execution sucessful ? */
				if (cloned.ExecutionResult && 
					cloned.RuleName != null)
				{
					EaSession.Instance.RaiseRedisplayNecessary(null);

					// The rule name is read back from the command after execution, not taken from
					// the argument. A null name there counts as failure even when ExecutionResult
					// is true.
					return cloned.RuleName;
				}
			}

			// Reached when the command could not be obtained or cloned, or when execution did not
			// report success with a rule name.
			SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrNoChangingAllowed, "Could not create operation");
			return string.Empty;
		}
	}
}
