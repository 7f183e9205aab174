/*
 * Lets a command expose its values as a List of CoCommandValue through a get-only property.
 */
using System.Collections.Generic;

using dramevel.ip.bi.pioneer.common.commands;


namespace BiCommon.commands
{
    /// <summary>
    /// claffier type
    /// </summary>
    public interface ISupportCoCommandValueList
    {
        List<CoCommandValue> Values { get; }
    }
}
