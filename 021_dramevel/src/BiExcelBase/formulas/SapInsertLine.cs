using System.Windows;

using dramevel.ip.bi.bics;
using dramevel.ip.bi.bics.analytic;
using dramevel.ip.bi.bics.analytic.axis;
using dramevel.ip.bi.bics.analytic.axis.layoutitems;
using dramevel.ip.bi.bics.analytic.cell;
using dramevel.ip.bi.bics.analytic.chart;
using dramevel.ip.bi.bics.analytic.chart.axis;
using dramevel.ip.bi.bics.analytic.chart.axis.fooitem;
using dramevel.ip.bi.bics.analytic.chart.axis.item;
using dramevel.ip.bi.bics.analytic.chart.axis.labels;
using dramevel.ip.bi.bics.analytic.contiditem;
using dramevel.ip.bi.bics.analytic.dataarea;
using dramevel.ip.bi.bics.analytic.dataarea.datacell;
using dramevel.ip.bi.bics.analytic.dataarea.datacell.datacellitems;
using dramevel.ip.bi.bics.containers;
using dramevel.ip.bi.bics.databinding;
using dramevel.ip.bi.bics.exceptions;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.analytic.axis;
using dramevel.ip.bi.bics.analytic.cell;
using dramevel.ip.bi.bics.analytic.chart;
using dramevel.ip.bi.bics.analytic.chart.axis;
using dramevel.ip.bi.bics.analytic.chart.axis.item;
using dramevel.ip.bi.bics.analytic.contiditem;
using dramevel.ip.bi.bics.analytic.dataarea;
using dramevel.ip.bi.bics.analytic.dataarea.datacell;
using dramevel.ip.bi.bics.analytic.dataarea.datacell.datacellitems;
using dramevel.ip.bi.bics.analytic.structureitem;
using dramevel.ip.bi.bics.containers;
using dramevel.ip.bi.bics.generation;
using dramevel.ip.bi.bics.mdd.metadata;
using dramevel.ip.bi.bics.usersourceitem;
using dramevel.ip.bi.common.connectivity.usersources;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.httpconn;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.datatransfer;
using dramevel.ip.bi.pioneer.common.exceptions;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.services;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.datatransfer;
using dramevel.ip.bi.pioneer.core.exceptions;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.cell;
using dramevel.ip.bi.pioneer.core.models.datacommunication;
using dramevel.ip.bi.pioneer.core.models.datacommunication.planningcommand;
using dramevel.ip.bi.pioneer.core.models.datacommunication.workstatus;
using dramevel.ip.bi.pioneer.core.models.documenttemplate;
using dramevel.ip.bi.pioneer.core.models.items;
using dramevel.ip.bi.pioneer.core.models.items.properties;
using dramevel.ip.bi.pioneer.core.models.rma;
using dramevel.ip.bi.pioneer.core.models.value;
using dramevel.ip.bi.pioneer.core.models.variables;
using dramevel.ip.bi.pioneer.core.models.variables.metadataProxy;
using dramevel.ip.bi.pioneer.core.models.tabledesign;
using dramevel.ip.bi.pioneer.core.models.text;
using dramevel.ip.bi.pioneer.core.models.tks;
using dramevel.ip.bi.pioneer.core.planning.models;
using dramevel.ip.bi.pioneer.core.services;
using dramevel.ip.bi.pioneer.core.services.rma;
using dramevel.ip.bi.pioneer.core.services.rma.ac;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.core.trackingModel.layoutReconstruction;

using dramevel.ip.bi.pioneer.excel.commands;
using dramevel.ip.bi.pioneer.excel.commands.tabledesign;
using dramevel.ip.bi.pioneer.excel.commandservices;
using dramevel.ip.bi.pioneer.excel.constants;
using dramevel.ip.bi.pioneer.excel.datatransfer;
using dramevel.ip.bi.pioneer.excel.helper;
using dramevel.ip.bi.pioneer.excel.IO;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.models.MQS.ConceptNodes.DataModel.ConsistencyChecker;
using dramevel.ip.bi.pioneer.excel.services;
using dramevel.ip.bi.pioneer.excel.ui;
using dramevel.ip.bi.pioneer.excel.ui.utils;
using dramevel.ip.bi.pioneer.excel.ui.views;
using dramevel.ip.bi.pioneer.excel.ui.views.savingmanager.taskpane;
using dramevel.ip.bi.pioneer.excel.ui.commandBinding;
using dramevel.ip.bi.pioneer.excel.ui.models;
using dramevel.ip.bi.pioneer.excel.ui.modes;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.excel.xliff.conversion.models;
using dramevel.ip.bi.pioneer.excel.xliff.conversion.services;
using dramevel.ip.bi.pioneer.excel.xliff.conversion.xliff;
using dramevel.ip.bi.pioneer.excel.xliff.conversion.conversionresult;
using dramevel.ip.bi.pioneer.excel.xliff.conversion.definitionconverter;
using dramevel.ip.bi.pioneer.excel.xliff.conversion.exception;

using dramevel.ip.bi.pioneer.common.datatransfer;
using dramevel.ip.bi.pioneer.common.mdal.core_vocabulary;
using dramevel.ip.bi.pioneer.common.models.mdalHelper;
using dramevel.ip.bi.pioneer.core.datatransfer.parser;
using dramevel.ip.bi.pioneer.core.datatransfer.utils;
using dramevel.ip.bi.pioneer.core.models.mdal;
using dramevel.ip.bi.pioneer.core.models.mdal.core_vocabulary;
using dramevel.ip.bi.pioneer.core.services.mdalHelper;
using dramevel.ip.bi.pioneer.excel.documentmodel;
using dramevel.ip.bi.pioneer.excel.ui.views.savingmanager;
using dramevel.ip.bi.pioneer.core.models.layoutLayers;
using static dramevel.ip.bi.pioneer.common.Logging.CoLogger;
using dramevel.ip.bi.pioneer.common.mdal.abap_selection_export;
using crEx = dramevel.ip.bi.pioneer.core.exceptions.CrExceptionHelper.ApiErrorNumber;

namespace BiExcelBase.formulas
{
    public class SapInsertLine : SapVbaBase
    {
        /// <summary>
        /// Inserts a planning line into the crosstab of data source dpKey. It returns the operation
        /// name on success. On failure it returns an empty string and records a last error. This
        /// method does not reset the last error itself.
        /// </summary>
        public static string Execute( string commandName, string ruleName, string dpKey, string position, string positionBy, string dimensionKey, string memberKey, string nodeType, string[] tupleMembers )
        {
            string result = string.Empty;
            // ActiveWbApplication is dereferenced without a null check.
            ICrDataProvider dp = EaSession.Instance.ActiveWbApplication.DataProviderManager.GetDataProvider(dpKey);
            if (dp == null)
            {
                if (string.IsNullOrEmpty(dpKey))
                {
                    SetLastError(commandName, crEx.IncompleteParameters, "Data Source Alias" );
                }
                else
                {
                    SetLastError(commandName, crEx.DataSourceNotExisting, dpKey );
                }

                // The method exits before any context is built, so no callback is started for a
                // missing data source.
                return result;
            }

            // Get bics queryview
            IQueryView bqw = dp.CrQueryView?.BicsObject as IQueryView;
            CrTdLineOperationContext ctx = new CrTdLineOperationContext();
            // With no BICS query view, ctx stays uninitialised. IsSupported below is then expected
            // to refuse it, and its error would replace the one just set.
            if (bqw == null)
            {                
                SetLastError(commandName, crEx.UnknownParameter, "Data Source");
            }
            else
            {                
                // Initialize command
                ctx.InitFromInputParameters(bqw, ruleName, position, positionBy, dimensionKey, memberKey, nodeType, tupleMembers);
            }

            // Execute command?
            if (ctx.IsSupported())
            {                
                // The callback is started before the command runs, and the user action is prepared
                // only when refresh is not paused. With refresh paused, the UI is left untouched
                // until the user resumes.
                EaSession.Instance.CallbackStart();
                if (!EaSession.Instance.ActiveWbApplication.IsRefreshPaused)
                {
                    EaSession.Instance.ViewManagerSession.DoUserActionPreparation(true, true, true, true, false, true, false);
                }
                
                // Create inner command 
                EaCommandTdLineNew cmd = EaSession.Instance.CommandProcessorApi.GetCommand( "dramevel.ip.bi.pioneer.excel.commands.tabledesign.Insert" ) as EaCommandTdLineNew;
                CoCommandContext cmdCtx = CoCommandContext.CreateUntraceableCommandContext(dp);
                // The registered command is a prototype. Cloning it with an untraceable context
                // keeps this API call out of command tracing and leaves the shared instance
                // unchanged.
                cmd = cmd.Clone(cmdCtx) as EaCommandTdLineNew;
                cmd.IsInnerCommand = true;
                cmd.Context = ctx;    
                cmd.IsAPIExecution = true;

                // The context must be calculated before execution so that the command sees the
                // target data provider.
                EaSession.Instance.CommandProcessorApi.CalculateContext(cmdCtx);
                EaSession.Instance.CommandProcessorApi.DoExecuteCommand(cmd);               

                // A null OperationName means no line was inserted. A redisplay is requested only
                // when something changed.
                if (cmd.OperationName != null)
                {
                    EaSession.Instance.RaiseRedisplayNecessary(null);
                    result = cmd.OperationName;
                }
                else
                {             
                    SetLastError(commandName, crEx.UnknownParameter);
                }
            }
            else
            {   
                // When the context refuses the operation, it supplies the error number and the
                // offending parameter name and value.
                SetLastError(commandName, ctx.LastErrorNumber, ctx.LastIncorrectParameterName, ctx.LastIncorrectParameterValue);
            }
            return result;
        }
    }
}
