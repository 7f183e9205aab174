using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using dramevel.ip.bi.pioneer.common.Logging;

using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.core.exceptions;
using dramevel.ip.bi.pioneer.core.launcher;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.controls.opendialogs.command;
using dramevel.ip.bi.pioneer.excel.commands;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;

namespace BiExcelBase.formulas
{
    /// <summary>
    /// Group of methods to retrieve and access data from SAP systems.
    /// </summary>
    public class SapOpenWorkbook : SapVbaBase
    {
        #region Execute

        /// <summary>
        /// Executes SAPOPEN VBA import function and opens repository objects (BEx Queries, Web Templates and Workbooks).
        /// </summary>
        /// <param name="commandName">Name of calling function.</param>
        /// <param name="technicalName">The Technical Name of the Repository Object.</param>
        /// <param name="connectionAlias">The ConnectionAlias.</param>
        /// <param name="variables">Variables.</param>
        /// <returns>True if successful, false otherwise.</returns>
        public static bool Execute(string commandName,
            string technicalName,
            string connectionAlias,
            string[] variables)
        {
            bool result = false;

            EaSession.Instance.CallbackStart();
            // This flag is set on every call and never reset in this method.
            EaFormulaManager.ForceCommaListSeparatorWhenCachingFormulaStrings = true;

            CoConnectionInfo connectionInfo;
            // On failure DetermineTargetPlatformConnection has already set the error number; only
            // the function name is added in the else branch.
            if (DetermineTargetPlatformConnection(EaSession.Instance.ActiveWbApplication, connectionAlias, out connectionInfo))
            {
                // Works on a clone so the launch cannot change the stored system info.
                connectionInfo = GetConnectionInfoClone(connectionInfo);

                string[] variableArray = null;
                try
                {
                    // null is automatically taken care of
                    variableArray = NormalizeVariablesArray(variables);
                    result = true;
                }
                catch (ArgumentException ex)
                {
                    result = false;
                    CoLogger.Write(ex, CoLogger.Severity.Warning, null);
                }

                Dictionary<string, Dictionary<string, string>> parsedVariables;
                // An array of null, an empty array or a single empty string passes with
                // parsedVariables left null, so the document is launched with no variables.
                if (result && ParseVariables(variableArray, out parsedVariables))
                {
                    EaCommandLaunchWithFile cmdLaunch = (EaSession.Instance.CommandProcessorApi.GetCommandClone("dramevel.ip.bi.pioneer.core.command.launchWithFile") as EaCommandLaunchWithFile);
                    CrLauncherObjectCommandParameters opts = new CrLauncherObjectCommandParameters(
                        CrLauncherFile.CreateFromParameters(connectionInfo, "Document", technicalName, parsedVariables)
                    );

                    cmdLaunch.SetParameters(opts);
                    EaSession.Instance.CommandProcessorApi.DoExecuteCommand(cmdLaunch);

                    // Only a failed launch sets its own error number; parse failures keep the
                    // number set while parsing.
                    result = cmdLaunch.ExecutionResult;
                    if (!result)
                    {
                        SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrGeneral);
                    }
                }
                else
                {
                    EaSession.Instance.ExceptionHelperCr.LastErrorFunction = commandName;
                }
            }
            else
            {
                EaSession.Instance.ExceptionHelperCr.LastErrorFunction = commandName;
            }

            return result;
        }

        /// <summary>
        /// Determines the target platform connection either by alias name or by taking the first connection
        /// regardless of its type and ignoring the local connection.
        /// </summary>
        /// <param name="activeApplication">Active application.</param>
        /// <param name="connectionAlias">Connection alias.</param>
        /// <param name="connectionInfo">Connection info.</param>
        /// <returns>True if successful, false otherwise.</returns>
        internal static bool DetermineTargetPlatformConnection(CrModelApplication activeApplication, string connectionAlias, out CoConnectionInfo connectionInfo)
        {
            connectionInfo = null;

            ISystemInfo systemInfo = null;
            bool result = false;

            if (!string.IsNullOrEmpty(connectionAlias))
            {
                ICrDataProvider dataProvider = activeApplication.DataProviderManager.GetDataProvider(connectionAlias);
                // The alias is looked up first as a data provider, then as a planning object; the
                // first match supplies the system info.
                if (dataProvider?.DataSourceInfo != null)
                {
                    systemInfo = dataProvider.DataSourceInfo.SystemInfo;
                }
                else
                {
                    CrPlanningObjectUsage planObj = activeApplication.PlanningObjectManager.GetPlanObject(connectionAlias);
                    if (planObj?.ObjectInfo != null)
                    {
                        systemInfo = planObj.ObjectInfo.SystemInfo;
                    }
                }

                if (systemInfo == null)
                {
                    SetLastError(string.Empty, CrExceptionHelper.ApiErrorNumber.ConnectionNotFound, connectionAlias);
                }
            }
            else
            {
                // Without an alias the connection comes from the workbook: none is an error, one
                // is used directly, and with several the first is used unless any of them is
                // local.
                List<ISystemInfo> connList = activeApplication.GetConnectionInfos();
                if (connList != null)
                {
                    switch (connList.Count)
                    {
                        case 0:
                            CoLogger.Write("EaExcelFunctions.DetermineTargetPlatformConnection: workbook does not contain connections", CoLogger.Severity.Warning);
                            SetLastError(string.Empty, CrExceptionHelper.ApiErrorNumber.ErrGeneral);
                            break;
                        case 1:
                            systemInfo = connList[0];
                            break;
                        default:
                            // Always true here, since 0 and 1 are handled by earlier cases.
                            if (connList.Count > 1)
                            {
                                systemInfo = connList[0];

                                foreach (ISystemInfo connInfo in connList)
                                {
                                    if (connInfo.IsLocal)
                                    {
                                        // Any local connection among several makes the choice
                                        // ambiguous, so the caller must pass an alias.
                                        systemInfo = null;
                                        SetLastError(string.Empty, CrExceptionHelper.ApiErrorNumber.ErrInvalidParam,
                                            "Data Source Alias");
                                        break;
                                    }
                                }
                            }

                            break;
                    }
                }
                else
                {
                    SetLastError(string.Empty, CrExceptionHelper.ApiErrorNumber.ErrGeneral);
                }
            }

            if (systemInfo != null)
            {
                // Every non-local connection is replaced by the platform system from GetBoeSystem.
                // A local one is accepted only if it is a BW system.
                if (!systemInfo.IsLocal)
                {
                    // set the BOE as target connection
                    systemInfo = CnOpenSaveCommandsHelper.GetBoeSystem(null, true);

                    if (systemInfo == null)
                    {
                        // Returns false here without setting a last error or logging.
                        return false;
                    }

                    connectionInfo = new CoConnectionInfo(systemInfo);
                    result = true;
                }
                else if (systemInfo is IBwSystemInfo)
                {
                    connectionInfo = new CoConnectionInfo(systemInfo);
                    result = true;
                }
                else
                {
                    CoLogger.Write("EaExcelFunctions.DetermineTargetPlatformConnection: connection is not valid", CoLogger.Severity.Warning);

                    if (string.IsNullOrEmpty(connectionAlias))
                    {
                        SetLastError(string.Empty, CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Data Source Alias");
                    }
                    else
                    {
                        SetLastError(string.Empty, CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Data Source Alias", connectionAlias);
                    }
                }
            }
            else
            {
                CoLogger.Write("EaExcelFunctions.DetermineTargetPlatformConnection: no connection found", CoLogger.Severity.Warning);
            }
            return result;
        }


        /// <summary>
        /// Converts a given string array into a normalized format, index 0 to n contains the key, index 1 to n contains the value
        /// <para>Initial input format SAP VBA SAPOPEN variables &Prompt;[SAP-SystemId]PromptName=promptValue;[SAP-SystemId]PromptName=promptValue;&Other;[SAP-SystemId]])</para>
        /// <para>Input can be either: a string array with one element that contains all prompts (&Prompt;[SAP-SystemId]PromptName=promptValue;[SAP-SystemId]PromptName=promptValue)</para>
        /// <para>or an string array having each element separately (&Prompt;=PromptValue;&Prompt;;[SAP-SystemId]PromptName;promptValue)</para>
        /// <para>converted output format is &Prompt;; [SAP-SystemId]PromptName;promptValue ->VariableKey and VariableValue are a string pair</para>
        /// </summary>
        internal static string[] NormalizeVariablesArray(string[] variables)
        {
            // Null and empty input both give null, which ParseVariables accepts as no variables.
            if (variables == null || variables.Length == 0)
            {
                return null;
            }

            List<string> variableList = new List<string>();
            if (variables.Length == 1)
            {
                // One-element input, for example "[S]A=1;[S]B=2" splits at '=' into "[S]A",
                // "1;[S]B", "2".
                List<string> splitVariables = SplitAt(variables[0], '=');
                // More than two parts means several prompts; each middle part such as "1;[S]B" is
                // split at ';' into the value and the next key.
                if (splitVariables.Count > 2)
                {
                    // more equals than 2, need to re-split...
                    foreach (string datasourceAndNameAndValue in splitVariables)
                    {
                        List<string> splitVariable = SplitAt(datasourceAndNameAndValue, ';');
                        // A part with two or more ';' cannot be split into one value and one key.
                        if (splitVariable.Count > 2)
                        {
                            // since promptvalue itself may contain a ;, we can't resolve it with such a formatting
                            SetLastError(string.Empty, CrExceptionHelper.ApiErrorNumber.ErrInvalidParam);
                            throw new ArgumentException(datasourceAndNameAndValue);
                        }

                        variableList.AddRange(splitVariable);
                    }
                }
                else
                {
                    variableList.AddRange(splitVariables);
                }
            }
            else
            {
                // variable array split apart, need the values as in single string above
                for (int i = 0; i < variables.Length; i++)
                {
                    // With several elements each is split at '=', and then at ';' only where '['
                    // follows, so a ';' inside a value is kept.
                    foreach (string datasourceAndNameAndValue in SplitAt(variables[i], '='))
                    {
                        // Example: "1;[S]B" becomes "1" and "[S]B", while "a;b" stays whole.
                        if (datasourceAndNameAndValue.Contains(";["))
                        {
                            // split only where a ; is followed by the opening [ of a datasource
                            List<string> variableNameAndValue = SplitAt(datasourceAndNameAndValue, ';', '[');
                            variableList.AddRange(variableNameAndValue);
                        }
                        else
                        {
                            // is not a split array contained in input
                            variableList.Add(datasourceAndNameAndValue);
                        }
                    }
                }
            }

            return variableList.ToArray();
        }

        /// <summary>
        /// Converts SAP VBA SAPOPEN formatted variables into a dictionary and verifies that the required count of arguments is given.
        /// </summary>
        /// <param name="variableArray">Array containing variables in SAP VBA SAPOPEN format</param>
        /// <param name="variables">Resulting dictionary</param>
        internal static bool ParseVariables(string[] variableArray, out Dictionary<string, Dictionary<string, string>> variables)
        {
            variables = null;

            // allowing no variables (=> null) and one empty string (=> output no variables)
            if (variableArray == null || variableArray.Length == 0 || (variableArray.Length == 1 && variableArray[0] == string.Empty))
            {
                return true;
            }

            variables = new Dictionary<string, Dictionary<string, string>>();

            // Entries are read as key/value pairs, for example ["[S]A","1","B","2"] gives S: A=1
            // and the empty data source: B=2.
            for (int i = 0; i < variableArray.Length; i += 2)
            {
                string variableKey = variableArray[i];
                string variableValue = string.Empty;

                if (i + 1 < variableArray.Length)
                {
                    variableValue = variableArray[i + 1];
                }
                else
                {
                    CoLogger.Write("EaExcelFunctions.ParseVariables: odd variable arguments passed, handling last value as empty string", CoLogger.Severity.Information);
                }

                string dataSource, name;
                if (SplitDataSourceAndName(variableKey, out dataSource, out name))
                {
                    if (!variables.ContainsKey(dataSource))
                    {
                        variables.Add(dataSource, new Dictionary<string, string>());
                    }

                    // A repeated name in the same data source overwrites the earlier value.
                    variables[dataSource][name] = variableValue;
                }
                else
                {
                    // One bad key rejects the whole array; SplitDataSourceAndName has already set
                    // the error.
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Splits a combination of datasource and name into two strings
        /// </summary>
        /// <param name="dataSourceAndName">Combination of datasource and name</param>
        /// <param name="dataSource">Extracted datasource</param>
        /// <param name="name">Extracted name</param>
        internal static bool SplitDataSourceAndName(string dataSourceAndName, out string dataSource, out string name)
        {
            dataSource = null;
            name = null;

            if (string.IsNullOrEmpty(dataSourceAndName))
            {
                SetLastError(string.Empty, CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Variable Name");
                return false;
            }

            // The data source is the text between the first '[' and the first ']', for example
            // "[S]A" gives "S" and "A". Text before '[' is ignored.
            int startIndex = dataSourceAndName.IndexOf("[", StringComparison.Ordinal);
            if (startIndex < 0)
            {
                // VBA support for compatibility: No data source -> the default data source is set, in this case we set an empty dataSource.
                dataSource = "";
                name = dataSourceAndName;
            }
            else
            {
                int endIndex = dataSourceAndName.IndexOf("]", StringComparison.Ordinal);
                if (endIndex < 0)
                {
                    SetLastError(string.Empty, CrExceptionHelper.ApiErrorNumber.ErrDSInvalid, "Data Source", dataSourceAndName);
                    return false;
                }

                // Throws ArgumentOutOfRangeException if ']' comes before '[', for example "]x[".
                dataSource = dataSourceAndName.Substring(startIndex + 1, endIndex - startIndex - 1);
                name = dataSourceAndName.Substring(endIndex + 1);

                if (string.IsNullOrEmpty(name))
                {
                    SetLastError(string.Empty, CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Variable Name");
                    return false;
                }
            }

            return true;
        }

        #endregion

        #region Helper methods

        /// <summary>
        /// Returns a copy of the given connection info object
        /// </summary>
        /// <param name="connectionInfo">Connection Info</param>
        /// <returns>System Info clone</returns>
        private static CoConnectionInfo GetConnectionInfoClone(CoConnectionInfo connectionInfo)
        {
            if (connectionInfo == null)
            {
                return null;
            }

            if (connectionInfo.SystemInfo == null)
            {
                // A connection without system info is copied as an empty CoConnectionInfo.
                return new CoConnectionInfo();
            }
            else
            {
                return new CoConnectionInfo(connectionInfo.SystemInfo.Clone() as ISystemInfo);
            }
        }

        /// <summary>
        /// Splits a string into array on given character.
        /// </summary>
        /// <param name="stringToSplit">String to split.</param>
        /// <param name="splitChar">Character used to split string on.</param>
        /// <param name="nextSplitChar">Next character after the split character. If set, the string is only split at the split character
        /// if the next character equals the given next split character.</param>
        /// <returns>Splitted elements</returns>
        private static List<string> SplitAt(string stringToSplit, char splitChar, [Optional] char nextSplitChar)
        {
            List<string> variables = new List<string>();
            // Throws NullReferenceException on a null string; NormalizeVariablesArray passes array
            // elements as they are.
            if (!stringToSplit.Contains(splitChar.ToString()))
            {
                variables.Add(stringToSplit);
                return variables;
            }

            bool isEscaped = false;
            int lastval = 0;

            for (int i = 0; i < stringToSplit.Length; i++)
            {
                char current = stringToSplit[i];
                // A backslash protects the next character from being a split point. The backslash
                // is kept in the output, not removed.
                if (isEscaped)
                {
                    isEscaped = false;
                    continue;
                }

                if (current == '\\')
                {
                    isEscaped = true;
                }

                // nextSplitChar defaults to '\0', which means any split character qualifies.
                // Otherwise the next character must match, and a split character at the end never
                // splits.
                if (!isEscaped && current == splitChar && (nextSplitChar == '\0' || ((i + 1 < stringToSplit.Length) && stringToSplit[i + 1] == nextSplitChar)))
                {
                    variables.Add(stringToSplit.Substring(lastval, i - lastval));
                    lastval = i + 1;
                }
            }

            // The remaining text is always added, so a trailing separator yields a final empty
            // element. For example "a;" gives "a" and "".
            variables.Add(stringToSplit.Substring(lastval));
            return variables;
        }

        #endregion
    }
}
