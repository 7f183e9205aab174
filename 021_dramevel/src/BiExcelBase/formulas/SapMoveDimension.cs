/*
 * Moves a dimension of a data provider's query view to another axis or place, for a scripting
 * call. Execute checks the data provider, its query view, the dimension and the dependent state,
 * and records errors through SetLastError or the session messenger. It then runs user-action
 * preparation. With no identifier, the dimension is appended to an axis by a navigation command.
 * Otherwise a paste target and position are resolved, by 1-based index on an axis or by another
 * dimension's name, and a paste command runs with the dimension placed on the clipboard as the cut
 * source. CallbackStart is paired with CallbackEnd in the finally block.
 */
using System;

using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.core.exceptions;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.excel.main;

namespace BiExcelBase.formulas
{
    /// <summary>
    /// Group of methods that provide scripting with command to move rows, columns and filters by name and/or relative position.
    /// </summary>
    public class SapMoveDimension : SapVbaBase
    {
        #region Execute

        /// <summary>
        /// Executes Command.
        /// </summary>
        /// <param name="commandName">Name of calling function.</param>
        /// <param name="dpKey">Data Provider Key.</param>
        /// <param name="dimensionKey">Dimension name or index.</param>
        /// <param name="action">Target axis (ROWS, COLUMNS, FILTER) or position relative to another dimension (BEFORE, AFTER, SWAP).</param>
        /// <param name="identifier">Identifier (either 1-based position index on the target axis or name of the target dimension). Omit this parameter to move the dimension to the target axis.</param>
        /// <returns>True if successful, false otherwise.</returns>
        public static bool Execute(string commandName, string dpKey, string dimensionKey, string action, string identifier)
        {
            // Starts as true so that when refresh is paused, preparation is skipped and the move
            // still goes ahead.
            bool result = true;
            try
            {
                //get data provider
                ICrDataProvider dataProvider = EaSession.Instance.ActiveWbApplication.DataProviderManager.GetDataProvider(dpKey);

                // An empty key is reported as a missing "Data Source Alias" parameter; a non-empty
                // key that resolves to nothing is reported as an invalid data source naming that
                // key.
                if (dataProvider == null)
                {
                    if (string.IsNullOrEmpty(dpKey))
                    {
                        SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Data Source Alias", "", "");
                    }
                    else
                    {
                        SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrDSInvalid, dpKey, "", "");
                    }
                    return false;
                }

                // Filter must not be moved
                if (dataProvider.DataSourceInfo != null && dataProvider.DataSourceInfo.Type == "Filter")
                {
                    // Returns false without recording a last error.
                    return false;
                }

                // Returns false without recording an error; the query view is used from here on,
                // so this check has to come before the dimension lookup.
                if (!dataProvider.IsQueryViewReady())
                {
                    return false;
                }

                //get dimension
                ICoModel dimension = dataProvider.CrQueryView.GetCharacteristic(dimensionKey);

                // The same error number is used in both cases; only the reported value differs,
                // empty or the key that failed to resolve.
                if (dimension == null)
                {
                    if (string.IsNullOrEmpty(dimensionKey))
                    {
                        SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Dimension Key", "", "");
                    }
                    else
                    {
                        SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Dimension Key", dimensionKey, "");
                    }
                    return false;
                }

                //check dependent
                if (dataProvider.DataProviderContainsDependent)
                {
                    // Reported through the session messenger as error message 103053, with the
                    // provider's display text as its first variable, rather than through
                    // SetLastError.
                    CoMessengerConfig conf = new CoMessengerConfig(CoeMessageType.Error, 103053);
                    conf.Var1 = dataProvider.GetDisplayText();
                    CoSession.Instance.Messenger.Add(conf);
                    return false;
                }

                //prepare command processor
                EaSession.Instance.CallbackStart();

                if (!EaSession.Instance.ActiveWbApplication.IsRefreshPaused)
                {
                    // Skipped while refresh is paused. If preparation returns false, no move runs
                    // and no redisplay is raised.
                    result = EaSession.Instance.ViewManagerSession.DoUserActionPreparation(true, true, true, true, false, true, false);
                }

                if (result)
                {
                    // With no identifier, action must be ROWS, COLUMNS or FILTER; any other value
                    // makes SetDrillStateMove return false without recording an error.
                    if (string.IsNullOrEmpty(identifier))
                    {
                        result = SetDrillStateMove(dimension, action);
                    }
                    else
                    {
                        ICoModel targetModelObject;
                        CoePastePosition pastePosition;

                        // Axis names, compared case-insensitively, mean the identifier is a
                        // position index. Any other action is taken as BEFORE, AFTER or SWAP, and
                        // the identifier is then taken as a dimension name.
                        if (action.Equals("ROWS", StringComparison.InvariantCultureIgnoreCase) ||
                            action.Equals("COLUMNS", StringComparison.InvariantCultureIgnoreCase) ||
                            action.Equals("FILTER", StringComparison.InvariantCultureIgnoreCase))
                        {
                            if (!GetPasteParamsFromIndex(commandName, dataProvider, action, identifier, out targetModelObject, out pastePosition))
                            {
                                result = false;
                            }
                        }
                        else
                        {
                            if (!GetPasteParamsFromName(commandName, dataProvider, action, identifier, out targetModelObject, out pastePosition))
                            {
                                result = false;
                            }
                        }

                        if (result)
                        {
                            // Runs only when the target and position were resolved. Both out
                            // parameters are always assigned by the helpers, even on failure.
                            result = SetDrillStatePaste(dimension, targetModelObject, pastePosition);
                        }

                    }

                    // Raised once preparation succeeded, whether the move itself succeeded or
                    // failed.
                    EaSession.Instance.RaiseRedisplayNecessary(null);
                }
            }
            catch (Exception ex)
            {
                // Any exception records a general error and is then handed to
                // ThrowRestartException. Result is set to false only for the case that this call
                // returns.
                SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrGeneral, "", "", "");
                CrSession.Instance.ExceptionHelper.ThrowRestartException(ex);
                result = false;
            }
            finally
            {
               // Runs on every exit path, including the early returns above.
               EaSession.Instance.CallbackEnd(nameof(Execute));
            }

            return result;
        }

        #endregion

        #region methods

        /// <summary>
        /// Moves target dimension to specified action
        /// </summary>
        /// <param name="dimension">dimension</param>
        /// <param name="targetAxis">action (ROWS, COLUMNS, FILTER)</param>
        private static bool SetDrillStateMove(ICoModel dimension, string targetAxis)
        {
            CoCommandBase command;
            // The untraceable context wraps the dimension being moved. It is given to the cloned
            // command, and CalculateContext is called on it before execution.
            CoCommandContext context = CoCommandContext.CreateUntraceableCommandContext(dimension);
            switch (targetAxis.ToUpperInvariant())
            {
                case "ROWS":
                    // Each axis maps to its own registered navigation command, looked up by its
                    // full command name.
                    command = EaSession.Instance.CommandProcessorApi.GetCommand("dramevel.ip.bi.pioneer.core.command.NavAddToRows");
                    break;
                case "COLUMNS":
                    command = EaSession.Instance.CommandProcessorApi.GetCommand("dramevel.ip.bi.pioneer.core.command.NavAddToColumns");
                    break;
                case "FILTER":
                    command = EaSession.Instance.CommandProcessorApi.GetCommand("dramevel.ip.bi.pioneer.core.command.NavAddToFilter");
                    break;
                default:
                    // Unknown axis names return false without recording an error.
                    return false;
            }

            // The registered command is cloned with the context, and the clone is what gets
            // executed.
            command = command.Clone(context);
            command.IsInnerCommand = true;

            EaSession.Instance.CommandProcessorApi.CalculateContext(context);
            EaSession.Instance.CommandProcessorApi.DoExecuteCommand(command);

            // Returns true once the command has been executed, without reading its
            // ExecutionResult.
            return true;
        }

        /// <summary>
        /// Returns Paste Params by Index
        /// </summary>
        private static bool GetPasteParamsFromIndex(string commandName, ICrDataProvider dataProvider, string targetAxis, string index, out ICoModel targetModelObject, out CoePastePosition pastePosition)
        {
            CrQvAxis axis;
            IUnmodifiableList characteristicsOnAxis = null;

            // The out parameters get defaults first, so every failure path leaves them assigned.
            targetModelObject = null;
            pastePosition = CoePastePosition.No;

            // Check axis
            switch (targetAxis.ToUpperInvariant())
            {
                case "ROWS":
                    axis = dataProvider.CrQueryView.GetAxis(CrQvAxis.AxisEnum.ROWS);
                    break;
                case "COLUMNS":
                    axis = dataProvider.CrQueryView.GetAxis(CrQvAxis.AxisEnum.COLUMNS);
                    break;
                case "FILTER":
                    // FILTER maps to the FREE axis of the query view.
                    axis = dataProvider.CrQueryView.GetAxis(CrQvAxis.AxisEnum.FREE);
                    break;
                default:
                    // Execute calls this only for the three axis names, so this branch is reached
                    // only through other callers.
                    SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Position By", targetAxis, "");
                    return false;
            }

            // Converts the 1-based identifier to a 0-based index, so "3" becomes 2. Text that is
            // not a number throws here, and Execute's catch handles it.
            int myIndex = Convert.ToInt32(index) - 1;

            characteristicsOnAxis = axis.Axis.getCharacteristics();

            // empty axis...
            if (characteristicsOnAxis.size() == 0)
            {
                // On an empty axis only position 1 is accepted. The axis itself becomes the
                // target, with an OnElement paste.
                if (myIndex == 0)
                {
                    targetModelObject = axis;
                    pastePosition = CoePastePosition.OnElement;
                }
                else
                {
                    if (string.IsNullOrEmpty(index))
                    {
                        SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Identifier", "", "");
                    }
                    else
                    {
                        SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Identifier", index, "");
                    }
                    return false;
                }
            }
            else
            {
                // Index must lie within the axis or directly after its last element
                if (myIndex < 0 || myIndex > characteristicsOnAxis.size())
                {
                    // Valid values are 0 up to the axis size. With 3 characteristics, identifiers
                    // "1" to "4" pass, while "0" and "5" fail.
                    if (string.IsNullOrEmpty(index))
                    {
                        SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Identifier", "", "");
                    }
                    else
                    {
                        SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Identifier", index, "");
                    }
                    return false;
                }

                // Move the characteristic to the last index
                if (myIndex == characteristicsOnAxis.size())
                {
                    // One past the end appends: with 3 characteristics and identifier "4", the
                    // target is the element at index 2 and the dimension is pasted after it.
                    IQvCharacteristic qvCharacteristic = (IQvCharacteristic)characteristicsOnAxis.get(characteristicsOnAxis.size() - 1);
                    // The query-view characteristic is resolved to the model object that the paste
                    // command works on.
                    targetModelObject = dataProvider.CrQueryView.GetCharacteristic(qvCharacteristic);
                    pastePosition = CoePastePosition.After;

                }
                // Move the position
                else
                {
                    // The dimension is pasted before the characteristic now at that position.
                    // Identifier "2" targets index 1, so the moved dimension ends up second.
                    IQvCharacteristic qvCharacteristic = (IQvCharacteristic)characteristicsOnAxis.get(myIndex);
                    targetModelObject = dataProvider.CrQueryView.GetCharacteristic(qvCharacteristic);
                    pastePosition = CoePastePosition.Before;
                }
            }

            return true;
        }

        /// <summary>
        ///  Returns Paste Params by Name
        /// </summary>
        private static bool GetPasteParamsFromName(string commandName, ICrDataProvider dataProvider, string positionBy, string targetDimension, out ICoModel targetModelObject, out CoePastePosition pastePosition)
        {
            // The target dimension is resolved the same way Execute resolves the source dimension.
            targetModelObject = dataProvider.CrQueryView.GetCharacteristic(targetDimension);
            if (targetModelObject == null)
            {
                // The out parameter must be assigned before this early return.
                pastePosition = CoePastePosition.No;

                if (string.IsNullOrEmpty(targetDimension))
                {
                    SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Identifier", "", "");
                }
                else
                {
                    SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Identifier", targetDimension, "");
                }
                return false;
            }

            // Check positionBy
            switch (positionBy.ToUpperInvariant())
            {
                case "AFTER":
                    pastePosition = CoePastePosition.After;
                    break;
                case "BEFORE":
                    pastePosition = CoePastePosition.Before;
                    break;
                case "SWAP":
                    // SWAP is expressed as a paste onto the target element itself.
                    pastePosition = CoePastePosition.OnElement;
                    break;
                default:
                    // Any other positionBy value fails. The error carries the given value, or an
                    // empty one when none was passed.
                    pastePosition = CoePastePosition.No;

                    if (string.IsNullOrEmpty(positionBy))
                    {
                        SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Position By", "", "");
                    }
                    else
                    {
                        SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Position By", positionBy, "");
                    }
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Moves target dimension by paste command
        /// </summary>
        private static bool SetDrillStatePaste(ICoModel sourceModelObject, ICoModel targetModelObject, CoePastePosition pastePosition)
        {
            CoCommandContext cutSourceContext = CoCommandContext.CreateUntraceableCommandContext(sourceModelObject);
            // The paste command takes its source from the command manager's clipboard. Setting the
            // source context here makes the dimension act as the cut object.
            EaSession.Instance.CommandProcessorApi.CommandManager.Clipboard = cutSourceContext;

            // The paste target context wraps either a characteristic or, for an empty axis, the
            // axis itself.
            CoCommandContext pasteTargetContext = CoCommandContext.CreateUntraceableCommandContext(targetModelObject);

            CoCommandBase pasteCommand = EaSession.Instance.CommandProcessorApi.GetCommand("dramevel.ip.bi.pioneer.common.command.Paste");

            pasteCommand = pasteCommand.Clone(pasteTargetContext);
            pasteCommand.IsInnerCommand = true;

            // The context is calculated before the paste position is set and before the command
            // runs.
            EaSession.Instance.CommandProcessorApi.CalculateContext(pasteTargetContext);

            CoCommandPaste pasteCommandClone= (CoCommandPaste)pasteCommand;
            // The position is set on the cloned paste command, not on the registered one.
            pasteCommandClone.PastePosition = pastePosition;

            EaSession.Instance.CommandProcessorApi.DoExecuteCommand(pasteCommand);

            // The clipboard is cleared once the paste has run.
            EaSession.Instance.CommandProcessorApi.CommandManager.Clipboard = null;

            // Unlike SetDrillStateMove, this returns the command's own execution result.
            return pasteCommand.ExecutionResult;
        }
        #endregion
    }
}
