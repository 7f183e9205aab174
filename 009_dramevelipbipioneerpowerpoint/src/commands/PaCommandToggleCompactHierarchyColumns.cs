using System;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models.bw;
using dramevel.ip.bi.pioneer.core.models.bw.cellvalues;
using dramevel.ip.bi.pioneer.core.models.bw.entities;
using dramevel.ip.bi.pioneer.core.models.exceptions;
using dramevel.ip.bi.pioneer.core.models.utils;
using dramevel.ip.bi.pioneer.core.models.utils.interfaceViewModel;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.common.Logging;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models.bw.states;
using dramevel.ip.bi.pioneer.core.message;
using dramevel.ip.bi.pioneer.core.command.values;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.commands.custom;
using dramevel.ip.bi.pioneer.core.managers;
using dramevel.ip.bi.pioneer.core.models.finder;
using dramevel.ip.bi.pioneer.core.models.utils.communication;
using dramevel.ip.bi.pioneer.core.models.utils.interfaces;
using dramevel.ip.bi.pioneer.core.models.utils.transactor;
using dramevel.ip.bi.pioneer.core.query.entities;
using dramevel.ip.bi.pioneer.core.query.utils;
using dramevel.ip.bi.pioneer.core.models.filter;
using dramevel.ip.bi.pioneer.core.resources;
using dramevel.ip.bi.pioneer.core.visualstates;
using dramevel.ip.bi.pioneer.core.visualstates.finder;
using dramevel.ip.bi.pioneer.core.common.communication.cpiccommunication;
using dramevel.ip.bi.pioneer.powerpoint.contextEntries;
using dramevel.ip.bi.pioneer.powerpoint.main;
using dramevel.ip.bi.pioneer.powerpoint.items;
using dramevel.ip.bi.pioneer.powerpoint.models;
using dramevel.ip.bi.pioneer.powerpoint.presentation;

namespace dramevel.ip.bi.pioneer.powerpoint.commands
{
    /// <summary>
    /// Compact hierarchy columns toggle, available only on table cells in the presentation.
    /// </summary>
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
            // The base state is computed only for a cell context; any other context disables the
            // command and clears the icon.
            if (iCommandContext != null && iCommandContext.FirstView != null)
            {
                if (iCommandContext.FirstView is PaCellContextEntry)
                {
                    base.UpdateVisibleState(iCommandContext);
                    // Enabled and IconId are read back after the base call, which may set them.
                    lEnabled = Enabled;
                    lIconId = IconId;
                }
            }
            Enabled = lEnabled;
            IconId = lIconId;
        }

    }
}
