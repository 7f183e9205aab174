/*
 * Base for formula variables that resolve to exactly one point in the table-design grid. A
 * subclass supplies that point through getResultPoint, and getResult wraps it in a variable
 * result. The remaining serialization, type and address members are left to each subclass.
 */
using IKVM.Attributes;
using java.util;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core;
using Object = java.lang.Object;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.variable
{
    [Implements(new string[]{"dramevel.ip.bi.bicsmodules.tabledesign.internal.formulas.variable.ITdFormulaVariable"})]
    public abstract class AbstractTdSinglePointVariable : Object, ITdFormulaVariable
    {

        public AbstractTdSinglePointVariable()
        {
        }

        // A null point from the subclass gives a null result rather than an empty one. Otherwise
        // the result holds a one-element list, this variable, and the table-design manager from
        // the engine's matrix information.
        public virtual ITdVariableResult getResult(TdMxGridMatrixEngine engine, TdAxis inputAxis, TdPoint inputPoint)
        {
            TdPoint tdPoint = getResultPoint(engine, inputAxis, inputPoint);
            if (tdPoint == null)
            {
                return null;
            }
            return new TdVariableResult(Collections.singletonList(tdPoint), this, engine.getMatrixInformation().getTableDesignManager());
        }

        // Returns the single point this variable stands for at the given axis and input point, or
        // null when there is none.
        protected internal abstract TdPoint getResultPoint(TdMxGridMatrixEngine tmgme, TdAxis ta, TdPoint tp);

        [HideFromReflection]
        public abstract void serializeAddress(IDomWriter output);

        [HideFromReflection]
        public abstract TdVariableType getVariableType();

        [HideFromReflection]
        public abstract ITdAddress getAddress();
    }
}
