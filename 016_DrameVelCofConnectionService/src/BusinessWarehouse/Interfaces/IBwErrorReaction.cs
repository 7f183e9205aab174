/*
 * Runs one error reaction and returns its outcome as string key-value pairs.
 */
using System.Collections.Generic;

namespace DrameVel.Cof.ConnectionService.BusinessWarehouse.Interfaces
{
    internal interface IBwErrorReaction
    {
        IDictionary<string, string> Execute();
    }
}
