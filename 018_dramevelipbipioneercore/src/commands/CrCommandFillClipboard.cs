/*
 * Copies the query definition of the data provider in the current view to the Windows clipboard.
 * AnalyseContext resolves the data provider from the first view and returns it only when its query
 * view is ready; UpdateVisibleState and ExecuteCommand both rely on it. ExecuteCommand serializes
 * the provider to XML without a declaration, renames transient hierarchy IDs so the copy carries
 * fresh ones, and places the text on the clipboard under a custom data format. The command is
 * flagged as neither changing nor undoable.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using DrameVel.Cof.Framework.Extensions;
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace dramevel.ip.bi.pioneer.core.commands
{
    [Serializable]
    public class CrCommandFillClipboard : CoCommandBase
    {
        protected override void Init()
        {
            Init("dramevel.ip.bi.pioneer.core.command.fillClipboard", -1, CoLanguageOptions.GetLocalizedText("cmd.ExportDPToClipboard", "Smart Copy"));
        }

        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            IsContextDependent = true;
            Visible = true;
            IsChanging = false;
            // Starts disabled until UpdateVisibleState finds a provider with a ready query view.
            Enabled = false;
            IsUndoable = false;
            IsStatisticsApplicationStep = false;
        }


        public CrCommandFillClipboard(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        {
        }


        public CrCommandFillClipboard(CoCommandBase iCommand) : base(iCommand)
        {
        }

        protected override bool ExecuteCommand()
        {
            var executed = false;

            var dataProvider = AnalyseContext(CommandContext);
            if (dataProvider != null)
            {
                XmlWriter xwriter = null;
                var sw = new StringWriter();
                try
                {
                    var settings = new XmlWriterSettings();
                    settings.OmitXmlDeclaration = true;
                    // The writer targets an in-memory StringWriter. OmitXmlDeclaration keeps the
                    // <?xml ...?> header out of the copied text.
                    xwriter = XmlWriter.Create(sw, settings);

                    CrSession.Instance.GetNewInteropSerializing(false, true).WritePQuery(xwriter, dataProvider);

                    executed = true;
                }
                catch (Exception ex)
                {
                    // The error is logged and then rethrown, so the caller still sees it; the
                    // finally block still closes the writer.
                    CoLogger.Write(ex.Message, CoLogger.Severity.Error);
                    executed = false;
                    throw;
                }
                finally
                {
                    // Closing flushes buffered output into sw, which is why the string is read
                    // only after this block.
                    if (xwriter != null)
                    {
                        xwriter.Close();
                    }
                }

                if (executed)
                {
                    var pQuery = sw.ToString();
                    // Renaming happens on the finished text, so every occurrence of a transient ID
                    // in the XML is replaced.
                    pQuery = AdaptTransientHierarchyIDsForCopy(dataProvider, pQuery);

                    var dataObj = new DataObject();
                    dataObj.SetData("CrystalEnterprise.pQuery", pQuery);
                    // The DataObject holds only the custom format, so no plain-text version is
                    // placed on the clipboard.
                    Clipboard.SetDataObject(dataObj);
                }
            }

            if (dataProvider != null)
            {
                // Reached only if serialization did not throw. It logs the data source name and
                // its system info table at verbose level.
                CoLogger.Write("BOE: SmartCopied SystemInfo of DS " + dataProvider.DataSourceInfo.GetName() + ":\r\n\r\n" + dataProvider.DataSourceInfo.SystemInfo.ToTable(), CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
            }

            return executed;
        }

        static string AdaptTransientHierarchyIDsForCopy(ICrDataProvider iDataProvider, string iXml)
        {
            // The null-conditional chain yields null, and the XML is returned unchanged, if the
            // provider, its query view wrapper, the query view or the characteristic list is
            // missing.
            var charsOfDp = iDataProvider?.CrQueryView?.QueryView?.getCharacteristicsExt();
            if (charsOfDp == null)
            {
                return iXml;
            }

            for (var i = 0; i < charsOfDp.size(); i++)
            {
                var charOfDp = (ICharacteristic)charsOfDp.get(i);
                // Only characteristics that are not structures and whose hierarchy is transient
                // get a new ID.
                if (!charOfDp.isStructure() && charOfDp.getHierarchy() != null && charOfDp.getHierarchy().isTransient())
                {
                    var transientHierarchyID = charOfDp.getHierarchy().getHierarchyName();
                    // An empty name is skipped, since string.Replace throws ArgumentException for
                    // an empty old value.
                    if (!string.IsNullOrEmpty(transientHierarchyID))
                    {
                        // Milliseconds since year one plus the characteristic index, e.g.
                        // "_COPY_63800000000000_0"; the index keeps hierarchies replaced in the
                        // same millisecond distinct.
                        var newCopyTransientHierarchyID = "_COPY_" + DateTime.Now.Ticks / 10000 + "_" + i;

                        CoLogger.Write("Replace transient hierarchy ID " + transientHierarchyID + " by " + newCopyTransientHierarchyID, CoLogger.Severity.Verbose);
                        // string.Replace swaps every occurrence of the ID anywhere in the XML
                        // text.
                        iXml = iXml.Replace(transientHierarchyID, newCopyTransientHierarchyID);
                    }
                }
            }

            return iXml;
        }

        public override void UpdateVisibleState(CoCommandContext iContext)
        {
            var enabled = false;

            if (CrSession.Instance.ActiveApplication != null)
            {
                // When there is no active application, the command stays disabled without
                // analysing the context.
                enabled = AnalyseContext(iContext) != null;
            }

            // The context-menu entry and the enabled state are kept in step.
            VisibleInContextMenu = enabled;
            Enabled = enabled;
        }

        /// <summary>
        /// Returns null at the first missing piece: the context, the view list, the first view, the
        /// provider, or a query view that is not ready.
        /// </summary>
        protected ICrDataProvider AnalyseContext(CoCommandContext iCommandContext)
        {
            if (iCommandContext == null)
            {
                return null;
            }

            if (iCommandContext.Views == null)
            {
                return null;
            }

            if (iCommandContext.FirstView == null)
            {
                return null;
            }

            var dataProvider = CrTypes.Instance.TryGetDataProvider(iCommandContext.FirstView.ModelObject);
            if (dataProvider == null)
            {
                return null;
            }

            if (!dataProvider.IsQueryViewReady())
            {
                return null;
            }

            return dataProvider;
        }
    }
}
