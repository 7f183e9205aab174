/*
 * Pivot table settings that tell the query view's module manager whenever a setting actually
 * changes. Each overridden setter compares the incoming value with the base-class field matched to
 * it. Only on a difference does it pass the value to the base setter and then call
 * raiseSettingsChangedEvent, so assigning an unchanged value sends nothing. putAll instead
 * notifies unconditionally after copying. The getters add no behaviour over the base. A
 * notification is only sent while a query view is set whose module manager is an IModuleManager;
 * otherwise changes pass to the base silently.
 */
using dramevel.ip.bi.@base.application.display.attributes;
using dramevel.ip.bi.@base.application.display.contextmenu;
using dramevel.ip.bi.@base.application.display.mime;
using dramevel.ip.bi.@base.command;
using dramevel.ip.bi.@base.service.localization;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.settings;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.manager;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.manager;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.settings;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.tableinterface;
using dramevel.ip.bi.web.metadata.v070;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.tabledesign
{
    public class TableDesignPivotTableSettings : PivotTableSettings
    {
        /// <summary>
        /// Sends the change notification. Setters call it after the base setter, so the manager is
        /// told only once the new value has been handed over.
        /// </summary>
        internal virtual void raiseSettingsChangedEvent()
        {
            // The null check short-circuits first, and the is test also fails when
            // getModuleManager returns null, so a missing view or an unsuitable manager means no
            // notification and no exception.
            if (m_queryView != null && m_queryView.getModuleManager() is IModuleManager)
            {
                ((IModuleManager)m_queryView.getModuleManager()).notifySettingsChanged();
            }
        }

        /// <summary>
        /// Only delegates to the base, and no settings-changed event is raised here.
        /// </summary>
        public override void setup(ISessionAnchor sessionAnchor)
        {
            base.setup(sessionAnchor);
        }

        public override void putAll(IPivotTableSettings source)
        {
            // Copy first, then notify once, so the manager is told after all copied values are in
            // place; the event is raised even when source holds the same values as this object.
            base.putAll(source);
            raiseSettingsChangedEvent();
        }

        public sealed override void setHasRepetitionTexts(bool enabled)
        {
            // Example: with m_displayRepetitionTexts false, setHasRepetitionTexts(true) calls the
            // base and notifies once; a second call with true finds equal values and does nothing.
            // The setters below follow the same compare-then-notify pattern against their own
            // fields.
            if (enabled != m_displayRepetitionTexts)
            {
                base.setHasRepetitionTexts(enabled);
                raiseSettingsChangedEvent();
            }
        }

        /// <summary>
        /// Sealed overrides such as this getter only return the base value, and sealing stops
        /// derived classes from changing them.
        /// </summary>
        public sealed override bool hasRepetitionTexts()
        {
            return base.hasRepetitionTexts();
        }

        public sealed override void setHasScalingFactors(bool enabled)
        {
            if (enabled != m_hasScalingFactors)
            {
                base.setHasScalingFactors(enabled);
                raiseSettingsChangedEvent();
            }
        }

        public sealed override bool hasScalingFactors()
        {
            return base.hasScalingFactors();
        }

        public override bool isKeyfigureStructureTitleVisible()
        {
            return base.isKeyfigureStructureTitleVisible();
        }

        public override bool isNonKeyfigureStructureTitleVisible()
        {
            return base.isNonKeyfigureStructureTitleVisible();
        }

        public override void setIsKeyfigureStructureTitleVisible(bool isVisible)
        {
            if (isVisible != m_isKeyfigureStructureTitleVisible)
            {
                base.setIsKeyfigureStructureTitleVisible(isVisible);
                raiseSettingsChangedEvent();
            }
        }

        public override void setIsNonKeyfigureStructureTitleVisible(bool isVisible)
        {
            if (isVisible != m_isNonKeyfigureStructureTitleVisible)
            {
                base.setIsNonKeyfigureStructureTitleVisible(isVisible);
                raiseSettingsChangedEvent();
            }
        }

        public sealed override void setQueryView(IQueryView queryView)
        {
            // The event raised after base.setQueryView goes through whatever m_queryView then
            // holds. If setting null leaves m_queryView null, raiseSettingsChangedEvent still runs
            // but sends nothing.
            if (queryView != m_queryView)
            {
                base.setQueryView(queryView);
                raiseSettingsChangedEvent();
            }
        }

        public override void setBlockRowSize(int rowCount)
        {
            // Plain integer comparison: changing a block row size from 50 to 100 notifies, while
            // passing 50 again when it is already 50 does not. No range check is made here, so
            // zero or negative counts reach the base.
            if (rowCount != m_block_row_size)
            {
                base.setBlockRowSize(rowCount);
                raiseSettingsChangedEvent();
            }
        }

        public override void setBlockColumnSize(int columnCount)
        {
            if (columnCount != m_block_column_size)
            {
                base.setBlockColumnSize(columnCount);
                raiseSettingsChangedEvent();
            }
        }

        public override void setBlockCellSize(int cellCount)
        {
            if (cellCount != m_block_cell_size)
            {
                base.setBlockCellSize(cellCount);
                raiseSettingsChangedEvent();
            }
        }

        public override void setDataProvider(ICommunicationProcessor dataProvider)
        {
            // The check uses !=, which for reference types without an overloaded operator compares
            // identity, so a different but equivalent provider instance counts as a change. The
            // other object-valued setters work the same way.
            if (dataProvider != m_dataproviderCommunicationProcessor)
            {
                base.setDataProvider(dataProvider);
                raiseSettingsChangedEvent();
            }
        }

        public override void setIsRtl(bool isRtl)
        {
            if (isRtl != m_isRtl)
            {
                base.setIsRtl(isRtl);
                raiseSettingsChangedEvent();
            }
        }

        public override void setIsAccessible(bool isAccessible)
        {
            if (isAccessible != m_isAccessible)
            {
                base.setIsAccessible(isAccessible);
                raiseSettingsChangedEvent();
            }
        }

        public override void setLocalization(ILocalization localization)
        {
            if (localization != m_localization)
            {
                base.setLocalization(localization);
                raiseSettingsChangedEvent();
            }
        }

        public override void setContextMenuFactory(IContextMenuFactory contextMenuFactory)
        {
            if (contextMenuFactory != m_contextMenuFactory)
            {
                base.setContextMenuFactory(contextMenuFactory);
                raiseSettingsChangedEvent();
            }
        }

        public override void setMimeProcessor(IGenericMimeProcessor mimeProcessor)
        {
            if (mimeProcessor != m_mimeProcessor)
            {
                base.setMimeProcessor(mimeProcessor);
                raiseSettingsChangedEvent();
            }
        }

        public override void setTableInterface(ITableInterface tableInterface)
        {
            if (tableInterface != m_tableInterface)
            {
                base.setTableInterface(tableInterface);
                raiseSettingsChangedEvent();
            }
        }

        public override void setCellFactory(IPivotCellFactory cellFactory)
        {
            if (cellFactory != m_cellFactory)
            {
                base.setCellFactory(cellFactory);
                raiseSettingsChangedEvent();
            }
        }

        public override void setClientType(GenericClientType clientType)
        {
            if (clientType != m_clientType)
            {
                base.setClientType(clientType);
                raiseSettingsChangedEvent();
            }
        }

        public override void setConverterMatrixFactory(IConverterMatrixFactory factory)
        {
            if (factory != m_converterMatrixFactory)
            {
                base.setConverterMatrixFactory(factory);
                raiseSettingsChangedEvent();
            }
        }

        public override void setInteractiveMatrixCallback(IInteractiveMatrixCallback callback)
        {
            if (callback != m_interactiveMatrixCallback)
            {
                base.setInteractiveMatrixCallback(callback);
                raiseSettingsChangedEvent();
            }
        }

        public override void setIsComputeColWidthsEnabled(bool isEnabled)
        {
            if (isEnabled != m_isComputeColWidthsEnabled)
            {
                base.setIsComputeColWidthsEnabled(isEnabled);
                raiseSettingsChangedEvent();
            }
        }

        public override void setIsRowColumnMergeEnabled(bool isEnabled)
        {
            if (isEnabled != m_isRowColumnMergeEnabled)
            {
                base.setIsRowColumnMergeEnabled(isEnabled);
                raiseSettingsChangedEvent();
            }
        }

        public override void setHasDeepCopyLayer(bool hasReferenceableElements)
        {
            // The change test reads m_hasReferenceableElements, the field this deep-copy layer
            // setter is matched against.
            if (hasReferenceableElements != m_hasReferenceableElements)
            {
                base.setHasDeepCopyLayer(hasReferenceableElements);
                raiseSettingsChangedEvent();
            }
        }

        public override void setUseDynamicInputCells(bool enable)
        {
            if (enable != m_useDynamicInputCells)
            {
                base.setUseDynamicInputCells(enable);
                raiseSettingsChangedEvent();
            }
        }

        public override void setContentProcessor(IPivotContentProcessor contentProcessor)
        {
            // this. is needed because the parameter has the same name as the field; without it the
            // test would compare the argument with itself and never notify. The same applies to
            // setExportMode.
            if (contentProcessor != this.contentProcessor)
            {
                base.setContentProcessor(contentProcessor);
                raiseSettingsChangedEvent();
            }
        }

        public override void setExportMode(int exportMode)
        {
            if (exportMode != this.exportMode)
            {
                base.setExportMode(exportMode);
                raiseSettingsChangedEvent();
            }
        }

        public override void setNoScalingFactor(bool scalingFactor)
        {
            // The change test reads noScalingFactors, a different field from the
            // m_hasScalingFactors used by setHasScalingFactors.
            if (scalingFactor != noScalingFactors)
            {
                base.setNoScalingFactor(scalingFactor);
                raiseSettingsChangedEvent();
            }
        }

        public override void setOutOfOrderCellGettingEnabled(bool outOfOrderCellGettingEnabled)
        {
            if (outOfOrderCellGettingEnabled != m_outOfOrderCellGettingEnabled)
            {
                base.setOutOfOrderCellGettingEnabled(outOfOrderCellGettingEnabled);
                raiseSettingsChangedEvent();
            }
        }

        /// <summary>
        /// Like the other sealed setters, derived classes cannot replace the guard-then-notify
        /// sequence of this new-lines setting.
        /// </summary>
        public sealed override void setNewLinesCount(int newLinesCount)
        {
            if (newLinesCount != m_newLinesCount)
            {
                base.setNewLinesCount(newLinesCount);
                raiseSettingsChangedEvent();
            }
        }

        public sealed override void setNewLinesPosition(SharedMetadataParameter.NEW_LINES_POSITION_Value newLinesPosition)
        {
            // Both sides are cast to object, which forces a reference comparison. Two distinct
            // NEW_LINES_POSITION_Value instances with equal content count as a change and raise
            // the event, while passing the held instance does not.
            if ((object)newLinesPosition != (object)m_newLinesPosition)
            {
                base.setNewLinesPosition(newLinesPosition);
                raiseSettingsChangedEvent();
            }
        }

        public sealed override void setTitleRepetitionEnabled(bool enableTitleRepetition)
        {
            if (enableTitleRepetition != m_enableTitleRepetition)
            {
                base.setTitleRepetitionEnabled(enableTitleRepetition);
                raiseSettingsChangedEvent();
            }
        }
    }
}
