/*
 * Inserts a new line into a data source's table design from a worksheet function and returns the
 * name of the resulting operation. Execute resolves the data source and builds a line operation
 * context from the raw parameters. If the context accepts them, it clones the registered insert
 * command, runs it through the API command processor and raises a redisplay. Failures leave the
 * result empty and record a last error for the LastError property to report.
 */
using System.Windows;

using dramevel.ip.bi.bics;
using dramevel.ip.bi.bics.exceptions;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.exceptions;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.exceptions;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.items;
using dramevel.ip.bi.pioneer.core.models.tabledesign;
using dramevel.ip.bi.pioneer.core.services;
using dramevel.ip.bi.pioneer.core.utils;

using dramevel.ip.bi.pioneer.excel.commands;
using dramevel.ip.bi.pioneer.excel.commands.tabledesign;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.utils;

using static dramevel.ip.bi.pioneer.common.Logging.CoLogger;
using crEx = dramevel.ip.bi.pioneer.core.exceptions.CrExceptionHelper.ApiErrorNumber;

namespace BiExcelBase.formulas
{
    public class SapInsertLine : SapVbaBase
    {
        /// <summary>
        /// Returns the operation name on success and an empty string on any failure. position,
        /// positionBy, dimension, member, node type and tuple members are passed unparsed to the
        /// context.
        /// </summary>
        public static string Execute( string commandName, string ruleName, string dpKey, string position, string positionBy, string dimensionKey, string memberKey, string nodeType, string[] tupleMembers )
        {
            string result = string.Empty;
            ICrDataProvider dp = EaSession.Instance.ActiveWbApplication.DataProviderManager.GetDataProvider(dpKey);
            if (dp == null)
            {
                if (string.IsNullOrEmpty(dpKey))
                {
                    SetLastError(commandName, crEx.ErrMissingParam, "Data Source Alias" );
                }
                else
                {
                    SetLastError(commandName, crEx.ErrDSInvalid, dpKey );
                }

                return result;
            }

            // Get bics queryview
            IQueryView bqw = dp.CrQueryView?.BicsObject as IQueryView;
            CrTdLineOperationContext ctx = new CrTdLineOperationContext();
            if (bqw == null)
            {                
                SetLastError(commandName, crEx.ErrInvalidParam, "Data Source");
            }
            else
            {                
                // Initialize command
                ctx.InitFromInputParameters(bqw, ruleName, position, positionBy, dimensionKey, memberKey, nodeType, tupleMembers);
            }

            // Execute command?
            if (ctx.IsSupported())
            {                
                // Callback mode is started before the command runs. The view is prepared for the
                // user action only when workbook refresh is not paused.
                EaSession.Instance.CallbackStart();
                if (!EaSession.Instance.ActiveWbApplication.IsRefreshPaused)
                {
                    EaSession.Instance.ViewManagerSession.DoUserActionPreparation(true, true, true, true, false, true, false);
                }
                
                // Create inner command 
                EaCommandTdLineNew cmd = EaSession.Instance.CommandProcessorApi.GetCommand( "dramevel.ip.bi.pioneer.excel.commands.tabledesign.Insert" ) as EaCommandTdLineNew;
                // The registered insert command is cloned under an untraceable command context for
                // this data provider. The clone is flagged as an inner, API-driven command and
                // receives the line context.
                CoCommandContext cmdCtx = CoCommandContext.CreateUntraceableCommandContext(dp);
                cmd = cmd.Clone(cmdCtx) as EaCommandTdLineNew;
                cmd.IsInnerCommand = true;
                cmd.Context = ctx;    
                cmd.IsAPIExecution = true;

                // The command context is calculated before the command executes.
                EaSession.Instance.CommandProcessorApi.CalculateContext(cmdCtx);
                EaSession.Instance.CommandProcessorApi.DoExecuteCommand(cmd);               

                // A null operation name means no line was inserted. It maps to a generic invalid
                // parameter error, and no redisplay is raised.
                if (cmd.OperationName != null)
                {
                    EaSession.Instance.RaiseRedisplayNecessary(null);
                    result = cmd.OperationName;
                }
                else
                {             
                    SetLastError(commandName, crEx.ErrInvalidParam);
                }
            }
            else
            {   
                // An unsupported context reports the error number, parameter name and parameter
                // value that the context recorded during initialisation.
                SetLastError(commandName, ctx.LastErrorNumber, ctx.LastIncorrectParameterName, ctx.LastIncorrectParameterValue);
            }
            return result;
        }
    }
}
