/*
 * Pairs one system type with the replacement items that belong to it, exposed as a read-only
 * sequence.
 */
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;

namespace BiControls.SystemReplacement.Interfaces
{
    public interface ISystemReplacementModel
    {
        SystemType SystemType { get; }
        IEnumerable<SystemReplacementItem> Items { get; }
    }
}
