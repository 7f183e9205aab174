namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.variable
{
    using java.lang;
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula;
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util;
    using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize;
    using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic;
    using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core;
    using dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer;

    /// <summary>
    /// Member variable whose tuple line is not fixed: it reads the cell of its characteristic-area
    /// line on the line of the input point.
    /// </summary>
    public class TdMemberVariableDynamic : AbstractTdSinglePointVariable
    {
        private readonly ITdSingleLineInCharacteristicArea characteristicLine;

        /// <summary>
        /// Reads the one child address node; null when there is none.
        /// </summary>
        public static TdMemberVariableDynamic deserialize(dramevel.ip.bi.@base.service.xml.IDomReader domReader, java.util.Map addLineOperationsMap)
        {
            ITdSingleLineInCharacteristicArea line = null;
            if (domReader.hasChildren())
            {
                domReader.firstChild();
                line = (ITdSingleLineInCharacteristicArea)TdAddressDeserializer.getLineAddress(domReader, addLineOperationsMap);
                domReader.childrenCompleted();
            }
            return line != null ? new TdMemberVariableDynamic(line) : null;
        }

        public TdMemberVariableDynamic(ITdSingleLineInCharacteristicArea characteristicLine)
        {
            if (characteristicLine == null)
                throw new NullPointerException();
            this.characteristicLine = characteristicLine;
        }

        public override TdVariableType getVariableType()
        {
            return TdVariableType.MEMBER_DYNAMIC_LINE;
        }

        /// <summary>
        /// The characteristic line gives the position on its own axis, the input point the
        /// position on the other axis; without an input point or a located line there is no cell.
        /// </summary>
        protected internal override TdPoint getResultPoint(TdMxGridMatrixEngine engine, TdAxis inputAxis, TdPoint inputPoint)
        {
            TdLineRangeContainer lineLocation = characteristicLine.getLineLocation(engine);
            if (lineLocation == null || inputPoint == null)
                return null;
            int linePosition = lineLocation.getFirstLine();
            if (lineLocation.getAxis() == TdAxis.ROWS)
                return new TdPoint(inputPoint.getX(), linePosition);
            return new TdPoint(linePosition, inputPoint.getY());
        }

        public override void serializeAddress(dramevel.ip.bi.@base.service.xml.IDomWriter domWriter)
        {
            domWriter.addNodeAttribute(TdAddressDeserializer.TdDomAttributes.type.ToString(), this.getVariableType().ToString());
            domWriter.addNode("ADDRESS");
            this.characteristicLine.serializeAddress(domWriter);
            domWriter.nodeCompleted();
        }

        public override dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.ITdAddress getAddress()
        {
            return characteristicLine;
        }
    }
}
