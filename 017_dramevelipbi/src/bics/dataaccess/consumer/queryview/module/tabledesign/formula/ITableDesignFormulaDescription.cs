/*
 * Describes a formula by its line operation, location, formula string and variable list, and
 * writes itself to an IDomWriter through serialize.
 */
using System;
using System.Collections.Generic;

using dramevel.ip.bi.@base.service.xml;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula{
    public interface ITableDesignFormulaDescription{

        ITableDesignOperationAddLine getFormulaLine();

        ITableDesignSemanticPoint getFormulaLocation();

        String getFormulaString();

        java.util.List /*<? extends ITableDesignFormulaVariable>*/ getVariableList();

        void serialize(IDomWriter idw);
    }
}
