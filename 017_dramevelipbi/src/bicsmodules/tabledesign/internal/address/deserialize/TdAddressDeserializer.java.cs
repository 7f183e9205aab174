/*
 * Reads a TUPLE_RESULT element from a DOM reader and builds a tuple element result from its child
 * elements. The children are walked once: an aggregation-type child sets the aggregation, and an
 * ADDRESS child is turned into a line address through the shared getLineAddress helper, using the
 * caller's axis-operation map. The result pairs the characteristic address with the aggregation,
 * which defaults when it is absent.
 */
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.natural;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation;
using dramevel.ip.bi.@base.service.xml;
using String = System.String;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize
{
    internal sealed class TdTupleResultDeserializer : TdAddressDeserializer
    {
        internal TdTupleResultDeserializer(string name, int ordinal, Class type)
            : base(name, ordinal, type, null)
        {
        }

        public override object deserialize(IDomReader input, Map nameVsAxisOperationMap)
        {
            ITdCharacteristicNatural characNatural = null;
            QvCharacteristicResultAggregationType resultAgrregationType = null;
            // The reader moves into the children and back out via childrenCompleted only when
            // children exist, so firstChild and childrenCompleted stay paired.
            if (input.hasChildren())
            {
                input.firstChild();
                do
                {
                    // Children with other names are skipped. If a name repeats, the value from the
                    // last matching child wins.
                    String elementName = input.getName();
                    if (String.Equals(elementName, TdAddressDeserializer.TdDomElements.AGGREGATION_TYPE.ToString()))
                    {
                        String resultAagreationTypeName = input.getString();
                        resultAgrregationType = QvCharacteristicResultAggregationType.fromName(resultAagreationTypeName);
                    }
                    else if (String.Equals(elementName, "ADDRESS"))
                    {
                        ITdLineAddress characAdress = TdAddressDeserializer.getLineAddress(input, nameVsAxisOperationMap);
                        // A null address is ignored, but a non-null address that is not an
                        // ITdCharacteristicNatural stops deserialization with an exception.
                        if (characAdress != null)
                        {
                            if (characAdress is ITdCharacteristicNatural)
                            {
                                characNatural = (ITdCharacteristicNatural)characAdress;
                            }
                            else
                            {
                                throw new IllegalStateException("Line Address can only be of type ITdCharacteristicNatural here. Error deserializing TUPLE_RESULT");
                            }
                        }
                    }
                } while (input.next());
                input.childrenCompleted();
            }
            // Without a characteristic address nothing is built and null is returned, even if an
            // aggregation type was read.
            if (characNatural == null)
            {
                return null;
            }
            // If no aggregation element was read, or fromName gave null, DEFAULT_AGGREGATION is
            // used.
            if (resultAgrregationType == null)
            {
                resultAgrregationType = QvCharacteristicResultAggregationType.DEFAULT_AGGREGATION;
            }
            TdTupleElementResult tupleElementResult = new TdTupleElementResult(characNatural, resultAgrregationType);
            return tupleElementResult;
        }
    }
}
