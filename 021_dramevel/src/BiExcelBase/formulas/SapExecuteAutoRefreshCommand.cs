/*
 * Switches automatic redisplay on or off for data providers named in a semicolon-separated alias
 * list. Execute first validates the on/off flag. It then builds a deduplicated list of aliases
 * that resolve to data providers and sets each provider's IsRedisplayPaused to the inverse of the
 * flag. Finally it requests a redisplay unless auto refresh was switched off. Each validation
 * failure records a last error and skips the later validation and property steps.
 */
using dramevel.ip.bi.pioneer.core.exceptions;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.excel.main;
using System;
using System.Collections.Generic;

namespace BiExcelBase.formulas
{
    public class SapExecuteAutoRefreshCommand : SapExecuteCommand
    {
        /// <summary>
        /// Returns false when either parameter is missing or invalid; the flag is matched
        /// case-insensitively, so "ON" and "Off" are both accepted.
        /// </summary>
        public static bool Execute(String commandName, String param1, String param2, CrModelApplication modelApplication)
        {
            Boolean result = true;
            Boolean writeToAsString = false;
            Boolean onOff = false;
            List<String> aliases = null;

            // param 1: on/off
            if (String.IsNullOrEmpty(param1))
            {
                SapVbaBase.SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrMissingParam, "On/Off", "", "");
                result = false;
            }
            else
            {
                switch (param1.ToLowerInvariant())
                {
                    case "on":
                        onOff = true;
                        break;
                    case "off":
                        onOff = false;
                        break;
                    default:
                        SapVbaBase.SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "On/Off", param1, "");
                        result = false;
                        break;
                }
            }

            // param 2: alias
            if (result)
            {
                if (String.IsNullOrEmpty(param2))
                {
                    SapVbaBase.SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrMissingParam, "List of Data Sources", "", "");
                    result = false;
                }
                else
                {
                    // Each entry is trimmed and kept once, and aliases with no matching data
                    // provider are dropped silently. For example, "Q1; Q2;Q1;XX" with only Q1 and
                    // Q2 defined yields [Q1, Q2]. If none survive, the whole raw string is
                    // reported as invalid.
                    var aliasArray = param2.Split(';');
                    aliases = new List<String>();
                    for (int i = 0; i < aliasArray.Length; i++)
                    {
                        var alias = aliasArray[i].Trim();
                        if (!aliases.Contains(alias))
                        {
                            var dp = modelApplication?.DataProviderManager.GetDataProvider(alias);
                            if (dp != null)
                            {
                                aliases.Add(alias);
                            }
                        }
                    }
                    if (aliases.Count == 0)
                    {
                        SapVbaBase.SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, param2, "", "");
                        result = false;
                    }
                }
            }

            // set property 
            if (result)
            {
                foreach (var alias in aliases)
                {
                    var dp = modelApplication?.DataProviderManager.GetDataProvider(alias);
                    if (dp != null)
                    {
                        // Turning auto refresh on unpauses redisplay, and turning it off pauses
                        // it.
                        dp.IsRedisplayPaused = !onOff;
                    }
                    if (!onOff)
                    {
                        writeToAsString = true;
                    }
                }
            }

            // redisplay to display stored values in reopened cells
            if (!writeToAsString)
            {
                // This runs whenever auto refresh was set on, and also after a validation error,
                // since writeToAsString then stays false.
                EaSession.Instance.RaiseRedisplayNecessary(null);
            }

            return result;
        }

    }

}
