/*
 * Implements a formula that returns the messenger's pending messages of one severity as an Excel
 * array. The constructor stores a severity and a details flag as string parameters. CalculateValue
 * maps the severity to a message type and asks the session messenger to populate its display
 * queue. It then builds a string array with 2 columns per message, or 10 columns with details.
 * GetValue recalculates a stale error result when the workbook's BeforeMessageDisplay callback is
 * running. In that callback, depending on configuration, the returned messages are marked as
 * notified so later calculations skip them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using BiExcelBase.Configuration;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.core.exceptions;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.messagehandling;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using DrameVel.Cof.FrameworkExt.Extensions;
using DrameVel.Cof.Interfaces.Logging;
using dramevel.ip.bi.pioneer.common.Logging;

namespace dramevel.ip.bi.formulas
{
    /// <summary>
    /// Udf that returns a list of messages
    /// </summary>
    [Serializable]
    [SuppressMessage("SonarQube", "S2437:\"null\" should not be assigned to value-type variables", Justification = "var on cast")]
    public class EaUdfGetMessages : EaUdfBase
    {
        /// <summary>
        /// Message severity for information
        /// </summary>
        public const string SeverityInformation = "INFORMATION";

        /// <summary>
        /// Message severity for warning
        /// </summary>
        public const string SeverityWarning = "WARNING";

        /// <summary>
        /// Message severity for error
        /// </summary>
        public const string SeverityError = "ERROR";

        /// <summary>
        /// Message severity for critical
        /// </summary>
        public const string SeverityCritical = "CRITICAL";

        /// <summary>
        /// Severity name; InitParameters replaces null or empty input with INFORMATION.
        /// </summary>
        private EaStringParameter _severity;
        /// <summary>
        /// Details flag as text; CalculateValue converts it with ToBool and treats null as false.
        /// </summary>
        private EaStringParameter _details;

        /// <summary>
        /// Ctor
        /// </summary> 
        /// <param name="severity">Severity (information|warning|error|critical)</param>
        /// <param name="details">If true, message class and message nr will be returned as extra columns</param>
        public EaUdfGetMessages(string severity, string details)
            : base(FormulaNames.SAPListOfMessages)
        {
            IsFormulaArray = true;
            _severity = new EaStringParameter();
            _details = new EaStringParameter();
            InitParameters(severity, details);
        }

        #region PrivateMethods

        private void InitParameters(string severity, string details)
        {
            // check whether severity is null or empty. Severity "INFORMATION" chosen when string null or empty
            _severity.StringValue = string.IsNullOrEmpty(severity) ? SeverityInformation : severity;

            _details.StringValue = details;
        }

        #endregion

        /// <summary>
        /// Indicates whether the UDF objects are equal
        /// Two UDF objects are equal is they have the same name and parameter
        /// </summary>
        /// <param name="obj"></param>
        /// <returns>(Equal == true)</returns>
        public override bool Equals(object obj)
        {
            bool isEqual = true;

            // The equality test compares only the severity and details parameters, not
            // FormulaName; any object of another type is unequal.
            if (obj is EaUdfGetMessages other)
            {
                if (_severity == null && other._severity != null)
                {
                    isEqual = false;
                }
                else if (!_severity.Equals(other._severity))
                {
                    isEqual = false;
                }
                else if (_details == null && other._details != null)
                {
                    isEqual = false;
                }
                else if (!_details.Equals(other._details))
                {
                    isEqual = false;
                }
            }
            else
            {
                isEqual = false;
            }

            return isEqual;
        }

        /// <summary>
        /// Returns a hash value for this object
        /// </summary>
        /// <returns>Hash value for this object</returns>
        public override int GetHashCode()
        {
            // The hash uses only FormulaName, so all instances of this formula share one hash and
            // hashed lookups rely on Equals to tell them apart.
            return FormulaName?.GetHashCode() ?? 0;
        }

        public override object GetValue()
        {
            base.GetValue();
            var modelWbApp = GetModelWbApplication();
            // The result is recomputed only when it is flagged for recalculation, the cached value
            // is an Excel error, and the callback in progress is BeforeMessageDisplay. The flag is
            // then cleared so the recomputation happens once.
            if (IsFlaggedForRecalculation && CurrentValue is EaExcelErrValue && modelWbApp.IsCallbackRunning && modelWbApp.CallbackRunning.Equals("BeforeMessageDisplay"))
            {
                CalculateValue();
                IsFlaggedForRecalculation = false;
            }

            return CurrentValue;
        }

        /// <summary>
        /// Calculates the current value
        /// </summary>
        [SuppressMessage("SonarQube", "S2589: Boolean expressions should not be gratuitous", Justification = "SonarQube cannot read the conditions set inside the lambdas")]
        public override void CalculateValue()
        {
            InitValue();
            try
            {
                CoeMessageType messageType;
                // Comparisons ignore case, so "warning" selects Warning. INFORMATION maps to the
                // Success message type, not to a separate information type.
                if (_severity.StringValue.Equals(SeverityCritical, StringComparison.InvariantCultureIgnoreCase))
                {
                    messageType = CoeMessageType.Critical;
                }
                else if (_severity.StringValue.Equals(SeverityError, StringComparison.InvariantCultureIgnoreCase))
                {
                    messageType = CoeMessageType.Error;
                }
                else if (_severity.StringValue.Equals(SeverityWarning, StringComparison.InvariantCultureIgnoreCase))
                {
                    messageType = CoeMessageType.Warning;
                }
                else if (_severity.StringValue.Equals(SeverityInformation, StringComparison.InvariantCultureIgnoreCase))
                {
                    messageType = CoeMessageType.Success;
                }
                else
                {
                    // An unrecognised severity records an error and returns, leaving CurrentValue
                    // as InitValue set it: empty text reports a missing parameter, any other text
                    // an invalid one.
                    if (string.IsNullOrEmpty(_severity.StringValue))
                    {
                        SetLastError(CrExceptionHelper.ApiErrorNumber.ErrMissingParam, "Severity");
                    }
                    else
                    {
                        SetLastError(CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Severity", _severity.StringValue);
                    }

                    return;
                }

                CrMessenger messenger = CrSession.Instance.Messenger;
                bool beforeMessageDisplay = false;
                var modelWbApp = GetModelWbApplication();
                if (modelWbApp != null && modelWbApp.IsCallbackRunning && modelWbApp.CallbackRunning.Equals("BeforeMessageDisplay"))
                {
                    beforeMessageDisplay = true;
                }

                messenger.PopulateDisplayQueue(beforeMessageDisplay, true);

                // Messages already marked as notified through the API are excluded, which is how
                // the marking further down hides them from later calculations.
                List<CoMessage> messages = messenger.GetMessagesForDisplay(messageType).Where(m => !m.IsNotifiedViaApi).ToList();
                // No matching messages gives a single empty-string cell (Size 1×1) typed as an
                // array rather than an error.
                if (messages.Count == 0)
                {
                    CurrentValue = string.Empty;
                    ValueType = CreValueType.Array;
                    ResultSize = new Size(1, 1);
                    return;
                }

                // when the code was reached via the beforemessage display event the messages should be deleted if they are output to the excel cell
                if (beforeMessageDisplay && !messenger.CurrentlyInBeforeMessageDisplayEvent && FormulaConfiguration.Instance.SAPListOfMessagesClearMessageQueue.Value)
                {
                    // Marking is done only inside the BeforeMessageDisplay callback, outside the
                    // messenger's own display event, and when the clear-queue setting is on.
                    messages.ForEach(m => m.IsNotifiedViaApi = true);
                }

                bool includeDetails = _details?.StringValue?.ToBool() ?? false;

                // The first index is the output column and the second is the message, matching
                // ResultSize's width and height. For example, 3 messages with details give a 10×3
                // array and Size(10, 3).
                string[,] results = new string[includeDetails ? 10 : 2, messages.Count];
                // Column index for the severity text: 4 when details are included, 0 otherwise.
                // Column 1 always holds the message text.
                int row = (includeDetails) ? 4 : 0;

                for (int i = 0, count = messages.Count; i < count; i++)
                {
                    // Any severity not listed, including Success, is written back as INFORMATION.
                    switch (messages[i].Severity)
                    {
                        case CoeMessageType.Critical:
                            results[row, i] = SeverityCritical;
                            break;

                        case CoeMessageType.Error:
                            results[row, i] = SeverityError;
                            break;

                        case CoeMessageType.Warning:
                            results[row, i] = SeverityWarning;
                            break;

                        default:
                            results[row, i] = SeverityInformation;
                            break;
                    }

                    results[1, i] = messages[i].MessageText;

                    if (includeDetails)
                    {
                        // The detail layout has the message id in column 0, the class in 2, the
                        // notification id in 3, severity in 4, parameters 1–4 in columns 5–8 and
                        // the system id in 9.
                        results[0, i] = messages[i].MessageId;
                        results[2, i] = messages[i].MessageClass;
                        string notificationId = string.Empty;
                        // A non-negative NotificationId is preferred. For example, 7 becomes "7",
                        // while -1 falls back to the message Id or, if that is empty, an empty
                        // string.
                        if (messages[i].NotificationId >= 0)
                        {
                            notificationId = messages[i].NotificationId.ToString();
                        }
                        else if (!string.IsNullOrEmpty(messages[i].Id))
                        {
                            notificationId = messages[i].Id;
                        }
                        results[3, i] = notificationId;
                        // Missing parameters are written as empty strings so every detail cell is
                        // a non-null string.
                        for (int p = 1; p <= 4; p++)
                        {
                            var value = messages[i].GetParameter(p) ?? string.Empty;
                            results[4 + p, i] = value;
                        }
                        results[9, i] = string.Empty;
                        if (!string.IsNullOrEmpty(messages[i].SystemAlias))
                        {
                            // The system id stays empty unless the message's system alias resolves
                            // to a connection that carries SystemInfo.
                            var connection = EaSession.Instance.ConnectionManager.GetConnection(messages[i].SystemAlias);
                            if (connection?.SystemInfo != null)
                            {
                                results[9, i] = connection.SystemInfo.SystemId;
                            }
                        }
                    }
                }

                CurrentValue = results;
                ValueType = CreValueType.Array;
                ResultSize = new Size(includeDetails ? 10 : 2, messages.Count);
            }
            catch (Exception ex)
            {
                // Any exception is logged only at verbose level and turned into a general API
                // error plus an Excel #VALUE! result.
                CoLogger.Write(string.Format("Exception when calculating UdfMessage value: {0}", ex), CoLogger.Severity.Verbose);
                SetLastError(CrExceptionHelper.ApiErrorNumber.ErrGeneral);
                CurrentValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrValue);
                ValueType = CreValueType.ExcelValue;
            }
        }
    }
}
