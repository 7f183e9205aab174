using BrimeVex;
using BrimeVex.Exceptions;
using BiConsumerApi.BiNetFields;
using BiConsumerApi.@base.application.display.attributes;
using BiConsumerApi.dataaccess.consumer.impl.metadata.transienthierarchies;
using BiConsumerApi.dataaccess.consumer.metadata.variabledescriptions;
using BiConsumerApi.dataaccess.consumer.queryview.module.tabledesign;
using BiConsumerApi.dataaccess.consumer.queryview.module.tabledesign.util;
using BiConsumerApi.dataaccess.@internal.query;
using BiConsumerApi.dataaccess.@internal.query.descriptor;
using BiConsumerApi.dataaccess.@internal.query.mxdescriptors;
using BiConsumerApi.dataaccess.@internal.query.mxdescriptors.matrix.tabledesign;
using BiConsumerApi.dataaccess.@internal.query.mxdescriptors.selection;
using BiConsumerApi.dataaccess.@internal.query.mxdescriptors.selection.members;
using BiConsumerApi.dataaccess.@internal.query.mxdescriptors.selection.net;
using BiConsumerApi.dataaccess.@internal.query.mxdescriptors.selection.transienthierarchies;
using BiConsumerApi.dataaccess.provider.metadata.optional.transienthierarchies;
using BiConsumerApi.dataaccess.provider.obj.clientstructure;
using BiConsumerApi.dataaccess.provider.obj.cube;
using BiConsumerApi.dataaccess.provider.obj.dimension;
using BiConsumerApi.dataaccess.provider.obj.infoObj;
using BiConsumerApi.dataaccess.provider.selector;
using BiConsumerApi.dataaccess.provider.selector.impl;
using BiConsumerApi.dataaccess.provider.selector.selection;
using BiConsumerApi.dataaccess.provider.selector.selection.members;
using BiConsumerApi.tabledesign.bimini.@internal;
using BiConsumerApi.tabledesign.@internal.addressing;
using BiConsumerApi.tabledesign.@internal.matrix.definition.metadata;
using BiConsumerApi.tabledesign.tabledefinitiondata;

namespace BiConsumerServices.dataaccess.provider.selector.impl
{
    /// <summary>
    /// Describes the selector service, fixing its service type to the selector type, and carries an
    /// optional due date.
    /// </summary>
    public class ProviderSelectorServiceDescription : ProviderSelectorServiceDescriptionGeneric<IProviderSelector>, IProviderSelectorServiceDescription
    {
        /// <summary>
        /// Stays null until setDueDate is called; the reference is kept as given.
        /// </summary>
        private Date dueDate;

        public ProviderSelectorServiceDescription() : base(IProviderSelector.SERVICE_TYPE_SELECTOR)
        {
        }

        public virtual Date getDueDate()
        {
            return dueDate;
        }

        public virtual void setDueDate(Date dueDate)
        {
            this.dueDate = dueDate;
        }
    }
}
