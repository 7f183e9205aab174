/*
 * Restricts the compact-hierarchy-rows toggle to table cells. The base state logic runs only when
 * the first view is a cell context entry. In any other case, including a null context, the command
 * is disabled with icon -1.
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
    public class PaCommandToggleCompactHierarchyRows : CrCommandToggleCompactHierarchyRows
    {
        public PaCommandToggleCompactHierarchyRows(CoCommandProcessor iCommandProcessor)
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
                    // The base call writes Enabled and IconId, which are copied into the locals so
                    // the final assignments preserve them.
                    base.UpdateVisibleState(iCommandContext);
                    lEnabled = Enabled;
                    lIconId = IconId;
                }
            }
            Enabled = lEnabled;
            // Without a cell entry, the defaults of disabled and icon -1 are written back.
            IconId = lIconId;
        }

    }
}
