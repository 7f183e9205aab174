/*
 * Version change flags; NoChanges is 1, not 0, so every named value sets its own bit.
 */
using System;

namespace dramevel.ip.bi.pioneer.core.models.SAC.Versions
{
    [Flags]
    public enum VersionChangeModes
    {
        NoChanges = 1,
        ChangesOrEdits = 2,
        ChangesOrEditsSavableSome = 4,
        ChangesOrEditsSavableAll = 8
    }
}
