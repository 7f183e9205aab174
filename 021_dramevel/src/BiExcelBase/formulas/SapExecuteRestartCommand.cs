/*
 * Restarts data providers for the "Restart" API command, either all of them or the ones listed in
 * a semicolon-separated alias string. Listed aliases are trimmed, kept once and filtered to
 * existing data providers before RestartDps receives them; for example, "A; B;A" with both defined
 * restarts [A, B].
 */
using System;
using System.Collections.Generic;
using System.Linq;
using dramevel.ip.bi.pioneer.core.exceptions;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.main;

namespace BiExcelBase.formulas
{
    public class SapExecuteRestartCommand : SapExecuteCommand
    {
        public static bool Execute(String commandName, String param, CrModelApplication modelApplication)
        {
            // restart all
            Boolean result = true;
            if (String.IsNullOrEmpty(param) || param.ToUpperInvariant().Equals("ALL"))
            {
                // Null is passed to restart every data provider; without a model application
                // nothing happens and true is returned.
                modelApplication?.RestartDps(null);
            }
            else
            {
                String[] commandParticles = param.Split(';');
                List<String> aliases = new List<String>();
                for (int i = 0; i < commandParticles.Length; i++)
                {
                    var alias = commandParticles[i].Trim();
                    if (!aliases.Contains(alias))
                    {
                        var dp = modelApplication?.DataProviderManager.GetDataProvider(alias);
                        if (dp != null)
                        {
                            aliases.Add(alias);
                        }
                    }
                }
                // If no alias resolves, including when modelApplication is null, the raw parameter
                // is reported as invalid and no redisplay is requested.
                if (aliases.Count > 0)
                {
                    modelApplication?.RestartDps(aliases);
                }
                else
                {
                    SapVbaBase.SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, param, "", "");
                    result = false;
                }
            }

            if (result)
            {
                EaSession.Instance.RaiseRedisplayNecessary(null);
            }

            return result;
        }
    }

}
