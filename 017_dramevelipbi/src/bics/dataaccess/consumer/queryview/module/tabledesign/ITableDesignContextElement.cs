/*
 * Describes one element of a table-design context: its TdContextType plus the characteristic,
 * member, attribute, presentation, name or line operation it refers to. This interface does not
 * say which of these getters carry a value for a given context type.
 */
using System;

using global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset;
using global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util;
using global::dramevel.ip.bi.bics.dataaccess.@base.constants;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign {
    public interface ITableDesignContextElement {


        TdContextType getContextType();


        IQvCharacteristicMember getCharacteristicMember();

        Presentation getPresentation();

        IQvAttribute getAttribute();

        String getName();

        IQvCharacteristic getCharacteristic();
        ITableDesignOperationAddLine getLineOperation();

    }
}
