/*
 * Builds a default view definition for an INA query view as XML and returns it as an in-memory
 * input stream. One DOM writer rooted at BICS_VIEW is passed in turn to three builders, which
 * write the AXES, DATA_CELLS and CHARACTERISTICS sections. The writer tracks the current node, so
 * each addNode must be matched by a nodeCompleted in the same method, or later sections nest in
 * the wrong place. The whole document is written to a byte array before the stream is created.
 */
using java;
using java.io;
using java.util;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.@base;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview
{
    public class INADefaultView : java.lang.Object
    {
        public static InputStream getDefaultView(INAQueryView queryView)
        {
            INAQueryView iNAQueryView = queryView;
            IDomWriter domWriter = DomReaderWriterFactory.createDomWriter("BICS_VIEW");
            INADefaultView.createAxis(iNAQueryView, domWriter);
            INADefaultView.createDataCells(iNAQueryView, domWriter);
            INADefaultView.createChararacteristics(iNAQueryView, domWriter);
            ByteArrayOutputStream byteArrayOutputStream = new ByteArrayOutputStream();
            domWriter.writeXml(byteArrayOutputStream, (long)0);
            return new ByteArrayInputStream(byteArrayOutputStream.toByteArray());
        }

        private static void createAxis(INAQueryView queryView, IDomWriter writer)
        {
            // Opens AXES, one AXIS named after the ROWS axis, and its CHARACTERISTICS list; the
            // three nodeCompleted calls after the loop close them, innermost first.
            writer.addNode("AXES");
            writer.addNode("AXIS");
            writer.addNodeAttribute("name", Axis.ROWS.getName());
            writer.addNode("CHARACTERISTICS");
            List characteristics = queryView.getCharacteristics();
            Iterator iterator = characteristics.iterator();
            while (iterator.hasNext())
            {
                INAQvAbstractCharacteristic iNAQvAbstractCharacteristic = (INAQvAbstractCharacteristic)iterator.next();
                bool aggregates = iNAQvAbstractCharacteristic.supports(ProviderQvCharacteristicCapability.AGGREGATION);
                // Aggregating characteristics and structures are left off the rows;
                // createChararacteristics applies the same filter.
                if (aggregates || iNAQvAbstractCharacteristic.isStructure())
                {
                    continue;
                }
                List members = iNAQvAbstractCharacteristic.getMembers(2);
                // A characteristic with zero or one member is not placed on the rows: one
                // returning a single member is skipped, while one returning two is listed by name.
                if ((int)members.size() <= 1)
                {
                    continue;
                }
                writer.addNode("CHARACTERISTIC");
                writer.setNodeValue(iNAQvAbstractCharacteristic.getName());
                writer.nodeCompleted();
            }
            writer.nodeCompleted();
            writer.nodeCompleted();
            writer.nodeCompleted();
        }

        private static void createDataCells(INAQueryView queryView, IDomWriter writer)
        {
            writer.addNode("DATA_CELLS");
            // Writes one DATA_CELL per key figure structure member. Each cell names its member by
            // structure name and member name and carries the scaling factor and decimal count as
            // numbers.
            List members = queryView.getKeyFigureStructure().getMembers();
            Iterator iterator = members.iterator();
            while (iterator.hasNext())
            {
                INAQvStructureMember iNAQvStructureMember = (INAQvStructureMember)iterator.next();
                writer.addNode("DATA_CELL");
                writer.addNode("MEMBERS");
                writer.addNode("MEMBER");
                writer.addNodeAttribute("characteristic", queryView.getKeyFigureStructure().getName());
                writer.addNodeAttribute("name", iNAQvStructureMember.getName());
                // These two calls close MEMBER and MEMBERS; the last nodeCompleted in the loop
                // closes DATA_CELL.
                writer.nodeCompleted();
                writer.nodeCompleted();
                writer.addNode("SCALING_FACTOR");
                writer.setNodeValue((long)iNAQvStructureMember.getScalingFactor());
                writer.nodeCompleted();
                writer.addNode("DECIMALS");
                writer.setNodeValue((long)iNAQvStructureMember.getFracDigits());
                writer.nodeCompleted();
                writer.nodeCompleted();
            }
            writer.nodeCompleted();
        }

        private static void createChararacteristics(INAQueryView queryView, IDomWriter writer)
        {
            writer.addNode("CHARACTERISTICS");
            List characteristics = queryView.getCharacteristics();
            Iterator iterator = characteristics.iterator();
            while (iterator.hasNext())
            {
                INAQvAbstractCharacteristic iNAQvAbstractCharacteristic = (INAQvAbstractCharacteristic)iterator.next();
                bool aggregates = iNAQvAbstractCharacteristic.supports(ProviderQvCharacteristicCapability.AGGREGATION);
                if (aggregates || iNAQvAbstractCharacteristic.isStructure())
                {
                    continue;
                }
                // Every non-aggregating, non-structure characteristic gets an entry with hidden
                // result visibility, including those left off the axis for having too few members.
                writer.addNode("CHARACTERISTIC");
                writer.addNodeAttribute("name", iNAQvAbstractCharacteristic.getName());
                writer.addNode("RESULT_SET");
                writer.addNode("RESULT_VISIBILITY");
                writer.setNodeValue(Visibility.HIDDEN.getName());
                writer.nodeCompleted();
                writer.nodeCompleted();
                writer.nodeCompleted();
            }
            writer.nodeCompleted();
        }
    }
}
