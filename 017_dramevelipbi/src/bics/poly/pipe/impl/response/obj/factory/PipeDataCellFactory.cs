/*
 * Creates result data cells for one measure, using a value type fixed when the factory is built.
 * Each call adds the per-cell value, exception, planning flag and unit definition, and hands all
 * of it to the injected simple pipe object factory.
 */
using System;
using java;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.pipe.impl.response.obj.factory
{
    [Implements(new string[]
    {
        "dramevel.ip.bi.bics.poly.conn.api.factory.IConnDataCellFactory"
    })]
    public class PipeDataCellFactory : java.lang.Object, dramevel.ip.bi.bics.poly.conn.api.factory.IConnDataCellFactory
    {
        // These three fields are set once in the constructor and shared by every cell this
        // instance creates.
        private dramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure measure;

        private dramevel.ip.bi.bics.poly.api.types.PolyValueType valueType;

        private dramevel.ip.bi.bics.poly.pipe.api.response.obj.factory.IPipeSimpleObjectFactory simplePipeFactory;

        public PipeDataCellFactory(dramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure measure, dramevel.ip.bi.bics.poly.api.types.PolyValueType valueType, dramevel.ip.bi.bics.poly.pipe.api.response.obj.factory.IPipeSimpleObjectFactory simplePipeFactory)
        {
            this.measure = measure;
            this.valueType = valueType;
            this.simplePipeFactory = simplePipeFactory;
        }

        // Reorders the arguments into the simple factory's signature, putting the stored value
        // type first and the stored measure after the cell value.
        public virtual dramevel.ip.bi.bics.poly.api.resultSet.IPolyDataCell newDataCell(object dataCellValue, dramevel.ip.bi.bics.poly.api.types.PolyValueException valueException, bool supportsPlanning, dramevel.ip.bi.bics.poly.api.query.member.measure.preexisting.IPolyUnitDefinition unitDefinition)
        {
            return this.simplePipeFactory.newDataCell(this.valueType, valueException, (object)dataCellValue, this.measure, supportsPlanning, unitDefinition);
        }
    }
}
