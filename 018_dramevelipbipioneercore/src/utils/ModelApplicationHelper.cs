/*
 * Holds helpers for a model application and its BW sessions. A table pairs checks on a
 * CrModelApplication with int values. Synchronized methods close a BICS session on the server and
 * release connection contexts. Extension methods dispose, release or reset objects, logging
 * failures and returning false instead of throwing. Others report a missing data source through
 * the session messenger and reset the new-line grids of the grid items bound to a data provider.
 */
#region USING DIRECTIVES

using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.bics.dataaccess.consumer.dataarea;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse;
using dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse.Rfc;
using dramevel.ip.bi.pioneer.core.Interfaces;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.grid.matrix;
using DrameVel.Cof.Interfaces.Logging;
using static dramevel.ip.bi.pioneer.common.connectivity.sytemInfos.SystemType;
using context = dramevel.ip.bi.pioneer.core.main.CrConnectivityContext;

#endregion

namespace dramevel.ip.bi.pioneer.core.utils
{
    public static class ModelApplicationHelper
    {
        /// <summary>
        /// Each key is a check run against a CrModelApplication and each value is the int paired
        /// with it. The first entry's check returns true for any application. Because the keys are
        /// separate delegate instances, entries are found by enumeration rather than by key lookup.
        /// </summary>
        internal static readonly IReadOnlyDictionary<Func<CrModelApplication, bool>, int> VersionEvaluators = new Dictionary<Func<CrModelApplication, bool>, int>
        {
            {a => true, 1},
            {a=>a.IsCdsServiceNameUsed(), 24},
            {a=>a.IsSystemTypeUsed(SystemType.S4HC), 23},
            {a=>a.IsSystemTypeUsed(SystemType.S4HC), 22},
            {a=>a.IsRepeatTitlesUsed(), 21},
            {a=>a.IsShowUnitsInAsyFormulaModeUsed(), 20},
            {a=>a.IsShowScalingFactorInAsyFormulaModeUsed(), 19},
            {a=>a.IsSystemInfoProvidersUsed(), 18},
            {a=>a.IsPromptsVisibilityUsed(), 15},
            {a=>a.IsBicsICustomTextSupportUsed(), 8},
            {a=>a.IsAdhocHierarchiesUsed(), 11},
            {a=>a.IsNewLinesCheckModeUsed(), 16},
            {a=>a.IsBwCommentsUsed(), 17},
            {a=>a.ItemManager.OfType<CrModelItemGrid>().Any(g => {
                // A grid counts only when its table design manager exists and holds at least one
                // operation; a null manager counts as none.
                var tableDesignManager = g.Grid.GetTableDesignManager();
                return tableDesignManager != null && tableDesignManager.getOperations().size() > 0;
            }),6}
        };

        /// <summary>
        /// Synchronized on a static method locks on the class's Type, so concurrent callers of the
        /// synchronized members here run one at a time.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void CloseBicsSession(string masterSystemAliasBw, string documentTechNameBw)
        {
            try
            {
                // The call goes ahead only if the alias resolves to a CrBwConnection that supports
                // removing locks; a null or non-BW connection fails the pattern and falls to the
                // else branch.
                if ((CrSession.Instance.ConnectionManager.GetConnection(masterSystemAliasBw) as CrBwConnection) is { } bwConnection && bwConnection.SupportsRemoveLocks)
                {
                    // The model type sent to the server is "00" by default and "01" when the host
                    // Office application is PowerPoint.
                    var modelType = "00";
                    if (CrSession.Instance.OfficeApplication.ApplicationType == CrConstants.CreMSOfficeApplication.MSPowerpoint)
                    {
                        modelType = "01";
                    }
                    TraceLog.Debug("Closing BICS session with alias " + masterSystemAliasBw + " for system " + bwConnection.SystemInfo.RuntimeId);
                    CrTlogoRfcProxy.Call_RSAO_BICS_CLOSE(bwConnection.SystemInfo.RuntimeId, masterSystemAliasBw, documentTechNameBw, modelType);
                    TraceLog.Debug("Successfully CLOSED BICS session!");
                }
                else
                {
                    TraceLog.Debug("Session cannot be closed. Either no valid connection or remove locking is not supported.");
                }
            }
            catch (Exception e) { TraceLog.Error($"Error while closing BICS session: {e}"); }
        }

        /// <summary>
        /// Calls Dispose on every item, even after one of them throws, then clears the collection
        /// whether or not any item failed. Returns false for a null collection or if any Dispose
        /// threw, and true for an empty collection.
        /// </summary>
        public static bool TryDispose<T>(this ICollection<T> collection) where T : IDisposable
        {
            if (collection == null)
            {
                TraceLog.Warn("Provided a null collection to be disposed");
                return false;
            }

            var exceptionOccurred = false;
            foreach (var item in collection)
            {
                try { item.Dispose(); }
                catch (Exception e)
                {
                    TraceLog.Error($"Error while disposing item {item.GetType().Name}: {e}");
                    exceptionOccurred = true;
                }
            }

            // Clearing drops the disposed items so they are not used or disposed again through
            // this collection.
            collection.Clear();
            return !exceptionOccurred;
        }

        /// <summary>
        /// CallerMemberName fills caller with the calling member's name, so the log shows who asked
        /// for the release. Returns true only when Release completes without an exception.
        /// </summary>
        public static bool TryRelease(this IReleasable item, [CallerMemberName] string caller = null)
        {
            if (item == null)
            {
                TraceLog.Warn($"Provided a null item to be released by '{caller}'");
                return false;
            }

            try
            {
                item.Release();
                return true;
            }
            catch (Exception e) { TraceLog.Error($"Error while releasing item {item.GetType().Name} (caller '{caller}'): {e}"); }

            return false;
        }

        /// <summary>
        /// Hands the context to the session's connection manager, passing closeConnections through;
        /// exceptions are logged with the context id and turned into false.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static bool TryRelease(this context context, bool closeConnections)
        {
            if (context == null)
            {
                TraceLog.Warn("Provided a null context to be released");
                return false;
            }

            try
            {
                CrSession.Instance.ConnectionManager.ReleaseContext(context, closeConnections);
                return true;
            }
            catch (Exception e) { TraceLog.Error($"Error while releasing context {context.ContextId}: {e}"); }

            return false;
        }
        
        /// <summary>
        /// Calls resetData on the data area, reporting a null argument or a thrown exception as
        /// false instead of propagating it.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static bool TryReset(this IDataArea dataArea)
        {
            if (dataArea == null)
            {
                TraceLog.Warn("Provided a null data area to be reset");
                return false;
            }

            try
            {
                dataArea.resetData();
                return true;
            }
            catch (Exception e) { TraceLog.Error($"Error while resetting item {dataArea.GetType().Name}: {e}"); }

            return false;
        }

        /// <summary>
        /// Notify the user if the data source is not found. Skip if error message saying the data source
        /// was not found is already set.
        /// </summary>
        public static void NotifyIfDataSourceNotExists(this ICrDataProvider dataProvider)
        {
            var dataSourceName = dataProvider.GetName();
            var notifyDataSourceNotFound = true;

            // With a null or empty name the queue is not scanned, so the error is always added.
            if (!string.IsNullOrEmpty(dataSourceName))
                foreach (CoMessage queueMsg in CrSession.Instance.Messenger.GetMessageQueue(true))
                {
                    var messageClass = queueMsg.MessageClass;
                    var messageNumber = queueMsg.MessageNumber;
                    // Check if the message is tlogo error that data source doesn't exist.
                    if ((messageClass != null) && messageClass.Equals("BRAIN"))
                        if ((messageNumber != null) &&
                            messageNumber.Equals("800"))
                            // Check the parameters of the tlogo message to see if it relates to this data source
                            for (var i = 0; i < 4; i++)
                            {
                                // Only parameters 0 to 3 are compared. Example: a queued BRAIN 800
                                // message whose parameter 2 equals this data source's name
                                // suppresses the new error.
                                var param = queueMsg.GetParameter(i);
                                if (param != null)
                                    if (dataSourceName.Equals(param))
                                        notifyDataSourceNotFound = false;
                            }
                }

            if (notifyDataSourceNotFound)
            {
                // A null DataSourceInfo leaves both placeholders filled with null. A non-null one
                // that does not implement ISystemInfoHolder makes the explicit cast throw.
                var msg = CoLanguageOptions.GetLocalizedText("msg.DataSourceNotFoundOnServer",
                                                             "Data source {0} was not found on system {1}",
                                                             dataProvider.DataSourceInfo?.DisplayName,
                                                             ((ISystemInfoHolder)dataProvider.DataSourceInfo)?.SystemInfo?.SystemId);
                // The message is added as an Error through the session messenger.
                CrSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Error, msg), null);
            }
        }

        /// <summary>
        /// Walks the active application's items and calls ResetNewLineGrid on each grid item whose
        /// DataProvider equals this provider when compared with ==. Returns without action when
        /// there is no item manager.
        /// </summary>
        public static void ResetNewLineGridsOfModelItemGrids(this ICrDataProvider dataProvider)
        {
            var itemManager = CrSession.Instance.ActiveApplication.ItemManager;

            if (itemManager == null)
            {
                return;
            }

            foreach (var item in itemManager)
            {
                if (item is CrModelItemGrid modelItemGrid && modelItemGrid.DataProvider == dataProvider)
                {
                    modelItemGrid.ResetNewLineGrid();
                }
            }
        }
    }
}
