/*
 * Limits the compact-hierarchy-columns toggle to table cells. The base state logic runs only when
 * the first view is a cell context entry; in every other case, including a null context, the
 * command ends up disabled with icon -1.
 */
using System;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models.exceptions;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.powerpoint.contextEntries;
using dramevel.ip.bi.pioneer.powerpoint.main;
using dramevel.ip.bi.pioneer.powerpoint.items;
using dramevel.ip.bi.pioneer.powerpoint.models;

namespace dramevel.ip.bi.pioneer.powerpoint.commands
{
    [Serializable]
    public class PaCommandToggleCompactHierarchyColumns : CrCommandToggleCompactHierarchyColumns
    {
        public PaCommandToggleCompactHierarchyColumns(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
        }

        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            bool lEnabled = false;
            int lIconId = -1;
            if (iCommandContext != null && iCommandContext.FirstView != null)
            {
                if (iCommandContext.FirstView is PaCellContextEntry)
                {
                    // The base call sets Enabled and IconId; both are read back straight away so
                    // the values assigned at the end keep them.
                    base.UpdateVisibleState(iCommandContext);
                    lEnabled = Enabled;
                    lIconId = IconId;
                }
            }
            Enabled = lEnabled;
            // Without a cell entry the defaults apply: disabled with icon -1.
            IconId = lIconId;
        }

    }
}
