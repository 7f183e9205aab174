/*
 * Selector service description that passes the selector service type constant to its generic base.
 * The one thing it adds is a due date, which the overrides store and return as given.
 */
using Date = java.util.Date;
using dramevel.ip.bi.@base.application.display.attributes;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.metadata.transienthierarchies;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util;
using dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.impl;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members;

namespace dramevel.ip.bi.bics.dataaccess.provider.selector.impl
{
    public class ProviderSelectorServiceDescription : ProviderSelectorServiceDescriptionGeneric, IProviderSelectorServiceDescription
    {
        /// <summary>
        /// Null until setDueDate is called. The Date reference is kept as passed, not copied, so
        /// later changes to that object show through getDueDate.
        /// </summary>
        private Date dueDate;

        public ProviderSelectorServiceDescription() : base(IProviderSelector.SERVICE_TYPE_SELECTOR)
        {
        }

        public override Date getDueDate()
        {
            return dueDate;
        }

        public override void setDueDate(Date dueDate)
        {
            this.dueDate = dueDate;
        }
    }
}
