using System;
using System.Collections.Generic;
using Microsoft.Office.Core;
using DrameVel.Cof.Core.Excel;
using DrameVel.Cof.Framework;
using DrameVel.Cof.Interfaces;
using static DrameVel.Cof.Core.Excel.WorkbookClosedMonitor;

namespace DrameVel.Cof.ApplicationBuilder.Utilities
{
    /// <summary>
    /// Provides a basic IRibbonUI for all documents.
    /// </summary>
    internal class CofRibbonUiAggregator : IRibbonUI
    {
        /// <summary>
        /// The identifier of the main ribbon
        /// </summary>
        private const string MainRibbonIdentifier = "main";

        /// <summary>
        /// the application object
        /// </summary>
        private readonly ICofApplication _cofApplication;

        /// <summary>
        /// the aggregated ribbons
        /// </summary>
        private readonly Dictionary<string, IRibbonUI> _ribbons =
            new Dictionary<string, IRibbonUI>();

        /// <summary>
        /// Subscribes to workbook close only for Excel applications, so under other hosts document
        /// ribbons are never removed automatically. The main ribbon is stored under "main", and a
        /// document with that id would replace it.
        /// </summary>
        public CofRibbonUiAggregator(IRibbonUI mainRibbon, ICofApplication cofApplication)
        {
            _cofApplication = cofApplication;

            IInternalCofExcelApplication cofExcelApplication = _cofApplication as IInternalCofExcelApplication;
            if (cofExcelApplication != null)
            {
                if (cofExcelApplication.EventsDispatcher is IInternalExcelEventsDispatcher excelEventsDispatcher)
                {
                    excelEventsDispatcher.WorkbookClosedMonitor.WorkbookClosed += WorkbookClosedMonitorOnWorkbookClosed;
                }
            }

            _ribbons.Add(MainRibbonIdentifier, mainRibbon);
        }

        /// <summary>
        /// Adds an IRibbonUI.
        /// </summary>
        /// <param name="ribbon"></param>
        /// <param name="documentId"> </param>
        public void AddRibbon(IRibbonUI ribbon, string documentId)
        {
            // A null or empty document id is ignored. Re-adding an existing id replaces the
            // earlier ribbon instead of throwing.
            if (!String.IsNullOrEmpty(documentId))
            {
                _ribbons[documentId] = ribbon;
            }
        }

        public void ActivateTab(string controlId)
        {
            ForeachRibbon(ribbon  => ribbon.ActivateTab(controlId));
        }

        public void ActivateTabMso(string controlId)
        {
            ForeachRibbon(ribbon => ribbon.ActivateTabMso(controlId));
        }

        public void ActivateTabQ(string controlId, string nameSpace)
        {
            ForeachRibbon(ribbon => ribbon.ActivateTabQ(controlId, nameSpace));
        }

        public void Invalidate()
        {
            ForeachRibbon(ribbon => ribbon.Invalidate());
        }

        public void InvalidateControl(string controlId)
        {
            ForeachRibbon(ribbon => ribbon.InvalidateControl(controlId));
        }

        public void InvalidateControlMso(string controlId)
        {
            ForeachRibbon(ribbon => ribbon.InvalidateControlMso(controlId));
        }
        
        /// <summary>
        /// Every ribbon is tried even when earlier ones throw, for example ribbons of documents
        /// already closed, so a call never fails as a whole.
        /// </summary>
        private void ForeachRibbon(Action<IRibbonUI> action)
        {
            foreach (IRibbonUI ribbon in _ribbons.Values)
            {
                try
                {
                    action(ribbon);
                }
                catch (Exception)
                {
                    // ignored, not a big deal. As long as one works.
                }
            }
        }

        /// <summary>
        /// Called when a document is closed.
        /// </summary>
        private void WorkbookClosedMonitorOnWorkbookClosed(object sender, WorkbookClosedEventArgs workbookClosedEventArgs)
        {
            // Removing the entry detaches the closed document's ribbon, so later invalidations no
            // longer reach it.
            RemoveRibbon(workbookClosedEventArgs.WorkbookId);
        }

        /// <summary>
        /// Removes the document with <paramref name="documentId"/>.
        /// </summary>
        private void RemoveRibbon(string documentId)
        {
            // A null id is skipped. Removing an id that is not stored does nothing, but the
            // application builder is still told to drop the document.
            if (documentId != null)
            {
                // Remove ribbon from the stored ribbons
                _ribbons.Remove(documentId);

                // Remove the document from application builders (normally closed events are helt back until the document is removed from the application builders)
                if(FrameworkGlobals.CofOfficeApplication.ApplicationBuilderService is IInternalApplicationBuilder internalApplicationBuilder)
                    internalApplicationBuilder.RemoveDocument(documentId);
            }
        }
    }
}
