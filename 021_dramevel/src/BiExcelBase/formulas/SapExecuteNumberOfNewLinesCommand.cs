/*
 * Sets a crosstab's number of new lines from an API call. The grid alias in param1 is resolved and
 * the count in param2 is validated. Then a multi-property change command targeting the grid is
 * built and run through the shared ExecuteCommand helper. Each failed check records an error with
 * SetLastError and clears the result flag. A redisplay is raised only when the whole run succeeds.
 */
namespace BiExcelBase.formulas
{
    using dramevel.ip.bi.pioneer.common.Configuration;
    using dramevel.ip.bi.pioneer.common.commands;
    using dramevel.ip.bi.pioneer.common.main;
    using dramevel.ip.bi.pioneer.common.models;
    using dramevel.ip.bi.pioneer.core.Configuration;
    using dramevel.ip.bi.pioneer.core.commands;
    using dramevel.ip.bi.pioneer.core.exceptions;
    using dramevel.ip.bi.pioneer.core.main;
    using dramevel.ip.bi.pioneer.core.models;
    using dramevel.ip.bi.pioneer.excel.main;
    using dramevel.ip.bi.pioneer.excel.models;
    using java.util;

    /// <summary>
    /// Implements the execution of the SAP() idf newlines command
    /// </summary>
    public class SapExecuteNumberOfNewLinesCommand : SapExecuteCommand
    {
        /// <summary>
        /// Returns true only when the alias, the data provider setting and the count are valid and
        /// ExecuteCommand succeeds; on a valid request the caller's context is replaced by one
        /// created for the grid.
        /// </summary>
        public static bool Execute(CoCommandContext context, string commandName, string commandNameParam, string param1, string param2)
        {
            // Despite its name this flag holds success: it starts true and each failed check sets
            // it to false.
            bool errorOccurred = true;

            CoCommandBase command = null;

            // Verify gridAlias
            EaItemGrid grid = EaSession.Instance.ActiveWbApplication.ItemManager.GetItem(param1) as EaItemGrid;
            if (grid == null)
            {
                // alias empty?
                if (string.IsNullOrEmpty(param1))
                {
                    SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrMissingParam, "Crosstab Alias", "", "");
                }
                else
                {
                    // Report: Item with specified gridAlias does not exist.
                    SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Crosstab Alias", param1, "");
                }
                errorOccurred = false;
            }
            else if (grid.DataProvider.IsOffline() || grid.DataProvider.AreNewLinesEnabled)
            {
                // Verify number of new lines
                if (string.IsNullOrEmpty(param2))
                {
                    SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrMissingParam,
                        "Number Of New Lines",
                        "", "");
                    errorOccurred = false;
                }
                else
                {
                    int numberOfNewLinesParsed;
                    // int.TryParse rejects text such as "12.5" or "abc", which lands in the
                    // invalid-parameter branch below.
                    if (int.TryParse(param2, out numberOfNewLinesParsed))
                    {
                        // negative values are mapped to Default
                        if (numberOfNewLinesParsed < 0)
                        {
                            // Any negative count, for example -1, is replaced by the configured
                            // planning default before the range check.
                            numberOfNewLinesParsed = new PlanningConfiguration().NumberOfNewLines.Value;
                        }

                        bool useNewLinesLegacyMode = new NewLinesConfiguration().UseNewLinesLegacyMode.Value;

                        // The upper limit of 1000 applies only in legacy mode: 5000 passes with
                        // legacy mode off but is rejected as invalid with it on.
                        if (numberOfNewLinesParsed >= 0 && (numberOfNewLinesParsed <= 1000 || !useNewLinesLegacyMode))
                        {
                            // ExecuteCommand later receives this untraceable context created for
                            // the grid instead of the caller's.
                            context = CoCommandContext.CreateUntraceableCommandContext(grid);

                            // Use the multi property change command to fire changed event
                            command = EaSession.Instance.CommandProcessorApi.GetCommandClone("dramevel.ip.bi.pioneer.common.command.MultiPropertyChange", context);
                            CrCommandMultiPropertyChange multiPropertyChangeCommand = command as CrCommandMultiPropertyChange;
                            if (multiPropertyChangeCommand != null)
                            {
                                multiPropertyChangeCommand.TargetModels.Add(grid);
                                // The new value goes on a clone of the grid's NumberOfNewLines
                                // property, added as a source property, so the grid changes
                                // through the command rather than by direct assignment.
                                CoPropertyInt propertyToAdd = (CoPropertyInt)grid.NumberOfNewLines.Clone();
                                propertyToAdd.IntegerValue = numberOfNewLinesParsed;
                                multiPropertyChangeCommand.SourceProperties.Add(propertyToAdd);
                                multiPropertyChangeCommand.IsSyncComments = true;
                                multiPropertyChangeCommand.IsTransferringPlanValues = false;
                            }
                            else
                            {
                                SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, commandNameParam, "", "");
                                errorOccurred = false;
                            }
                        }
                        else
                        {
                            // Wrong number of new lines.
                            SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Number Of New Lines", param2, "");
                            errorOccurred = false;
                        }
                    }
                    else
                    {
                        SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Number Of New Lines", param2, "");
                        errorOccurred = false;
                    }
                }
            }
            else
            {
                // The data provider is online and has new lines disabled, so the command name
                // itself is reported as invalid.
                SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, commandNameParam, "", "");
                errorOccurred = false;
            }

            // Execute the command
            errorOccurred &= ExecuteCommand(commandName, commandNameParam, context, command);

            // The non-short-circuit &= above still calls ExecuteCommand after a failed check, with
            // command null; the flag stays false either way.
            if (errorOccurred)
            {
                EaSession.Instance.RaiseRedisplayNecessary(null);
            }
            return errorOccurred;
        }
    }
}
