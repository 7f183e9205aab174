/*
 * Describes a range on a table design grid by a separated area and a generic axis, and turns it
 * into grid points for a point address. getPoints first checks that the address is present. It
 * then takes the axis from the primary or secondary line, gathers the distinct positions of the
 * address's points on that axis, and crosses them with each position between the area's bounds.
 * For some address types the engine's result points are then removed. serialize and deserialize
 * write and read the two stored values as child elements.
 */
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core;
using IKVM.Attributes;
using System;
using System.Runtime.CompilerServices;
using java.lang;
using java.util;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.range
{
    public class TdBoundedRange : java.lang.Object
    {
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private TdSeperatedArea area;

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private TdGenericAxis genericAxis;

        public const string XML_TAG = "RANGE";

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 180, 104, 102, 144, 103, 134 })]
        public static TdGenericAxis convertAxisToGenericAxis(IMatrixInformation matrixInformation, ITdPointAddress pointAddress, TdAxis axis)
        {
            // The axis comes from the address as laid out in the given matrix. A null axis means
            // the address is not present, and such an address is refused.
            TdAxis tdAxis = pointAddress.getAxis(matrixInformation);
            if (tdAxis == null)
            {
                throw java.lang.Throwable.__unmap(new IllegalStateException("The address is currently not present. Ranges can only be defined on present addresses"));
            }
            // Compared by reference. When the given axis is the address's own axis the range
            // follows the primary line; any other axis maps to SECONDARY.
            if (axis == tdAxis)
            {
                return TdGenericAxis.PRIMARY;
            }
            return TdGenericAxis.SECONDARY;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 174, 104, 103, 103 })]
        public TdBoundedRange(TdSeperatedArea seperatedArea, TdGenericAxis lineAddressNumber)
        {
            area = seperatedArea;
            genericAxis = lineAddressNumber;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 75, 98, 98, 107, 134, 103, 117, 140, 117, 236, 69, 104, 166 })]
        public static TdBoundedRange deserialize(IDomReader domReader)
        {
            // Both values stay null when the reader has no children or lacks the element, so the
            // constructed range may hold a null area or axis.
            TdSeperatedArea tdSeperatedArea = null;
            TdGenericAxis tdGenericAxis = null;
            if (domReader.hasChildren())
            {
                domReader.firstChild();
                // Walks the children in order and skips element names other than AREA and
                // LINE_ADDRESS_NUMBER. If an element repeats, its last value wins.
                do
                {
                    string name = domReader.getName();
                    if (java.lang.String.instancehelper_equals(name, TdAddressDeserializer.TdDomElements.AREA.ToString()))
                    {
                        tdSeperatedArea = TdSeperatedArea.getEnum(domReader.getString());
                    }
                    if (java.lang.String.instancehelper_equals(name, TdAddressDeserializer.TdDomElements.LINE_ADDRESS_NUMBER.ToString()))
                    {
                        tdGenericAxis = TdGenericAxis.getEnum(domReader.getString());
                    }
                }
                while (domReader.next());
                // Called only when firstChild was entered, which closes the descent into the
                // children.
                domReader.childrenCompleted();
            }
            return new TdBoundedRange(tdSeperatedArea, tdGenericAxis);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 3, 108, 130, 112, 154 })]
        internal virtual TdAxis getAxis(TdMxGridMatrixEngine engine, ITdPointAddress address)
        {
            // getPoints tests presence before calling here, so this null reaches only other
            // callers.
            if (!address.isPresent(engine))
            {
                return null;
            }
            // Any value other than PRIMARY selects the secondary line, including a null axis read
            // by deserialize.
            if (genericAxis == TdGenericAxis.PRIMARY)
            {
                return address.getPrimaryLine(engine.getMatrixInformation()).getAxis(engine.getMatrixInformation());
            }
            return address.getSecondaryLine(engine.getMatrixInformation()).getAxis(engine.getMatrixInformation());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 41, 102, 104, 120, 51, 168 })]
        [Signature("(Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/engine/core/TdMxGridMatrixEngine;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdAxis;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/point/ITdPointAddress;)Ljava/util/Set<Ljava/lang/Integer;>;")]
        private Set getLineIndexes(TdMxGridMatrixEngine engine, TdAxis axis, ITdPointAddress address)
        {
            // The set keeps each position once, so several points on the same line give a single
            // entry.
            HashSet hashSet = new HashSet();
            List pointLocations = address.getPointLocations(engine);
            Iterator enumerator = pointLocations.iterator();
            while (enumerator.hasNext())
            {
                TdPoint tdPoint = (TdPoint)(object)enumerator.next();
                hashSet.add((object)Integer.valueOf(tdPoint.getPosition(axis)));
            }
            return hashSet;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 50, 102, 117, 120, 112, 9, 40, 246, 70 })]
        [Signature("(Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/engine/core/TdMxGridMatrixEngine;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdAxis;Ljava/util/Set<Ljava/lang/Integer;>;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/point/ITdPointAddress;)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/util/TdPoint;>;")]
        private List generatePointsForRange(TdMxGridMatrixEngine engine, TdAxis axis, Set lineIndexes, ITdPointAddress address)
        {
            ArrayList arrayList = new ArrayList();
            // The bounds are inclusive, and the upper bound is computed again on every pass. For
            // example, bounds 2 and 4 with line indexes {7} on ROWS give the points (2,7), (3,7)
            // and (4,7). The list is empty when the lower bound exceeds the upper one or when the
            // set is empty. Within one range position, points follow the hash set's iteration
            // order.
            for (int i = TdSeparatedAreaHelper.getLowerbound(area, engine, address, axis); i <= TdSeparatedAreaHelper.getUpperbound(area, engine, address, axis); i++)
            {
                Iterator enumerator = lineIndexes.iterator();
                while (enumerator.hasNext())
                {
                    Integer integer = (Integer)(object)enumerator.next();
                    TdPoint tdPoint = createPointAxisDependent(axis, i, integer.intValue());
                    arrayList.add((object)tdPoint);
                }
            }
            return arrayList;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 61, 112, 138 })]
        private TdPoint createPointAxisDependent(TdAxis axis, int rangePosition, int linePosition)
        {
            // On ROWS the range position is the first TdPoint argument and the line position the
            // second; on any other axis the two are swapped.
            if (axis.Equals(TdAxis.ROWS))
            {
                return new TdPoint(rangePosition, linePosition);
            }
            return new TdPoint(linePosition, rangePosition);
        }

        internal virtual TdGenericAxis getLineAddressNumber()
        {
            return genericAxis;
        }

        /// <summary>
        /// Ignores both arguments and returns the stored axis.
        /// </summary>
        internal virtual TdGenericAxis getGenericAxis(TdMxGridMatrixEngine engine, ITdPointAddress address)
        {
            return genericAxis;
        }

        public virtual TdSeperatedArea getSeperatedArea()
        {
            return area;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 28, 108, 142, 105, 106, 107, 127, 49, 141 })]
        [Signature("(Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/engine/core/TdMxGridMatrixEngine;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/point/ITdPointAddress;)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/util/TdPoint;>;")]
        public virtual List getPoints(TdMxGridMatrixEngine engine, ITdPointAddress address)
        {
            if (!address.isPresent(engine))
            {
                // Arrays.asList over an empty array gives a fixed-size list, so callers cannot add
                // to this result.
                return Arrays.asList(new TdPoint[0]);
            }
            TdAxis axis = getAxis(engine, address);
            Set lineIndexes = getLineIndexes(engine, axis, address);
            List list = generatePointsForRange(engine, axis, lineIndexes, address);
            // && binds before ||. Result points are therefore removed when the primary line is a
            // CHARACTERISTIC address, or when it is a TUPLE address and the range runs along the
            // secondary line.
            if (address.getPrimaryLine(engine.getMatrixInformation()).getLineAddressType().getAddressType() == TdAddressType.CHARACTERISTIC || address.getPrimaryLine(engine.getMatrixInformation()).getLineAddressType().getAddressType() == TdAddressType.TUPLE && genericAxis == TdGenericAxis.SECONDARY)
            {
                // removeAll drops every listed point that is equal to any of the engine's result
                // points.
                list.removeAll((Collection)engine.getResultPoints());
            }
            return list;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 68, 107, 123, 123, 102 })]
        public virtual void serialize(IDomWriter domWriter)
        {
            // Writes AREA and LINE_ADDRESS_NUMBER as children of a RANGE node. These are the
            // element names deserialize looks for, and it turns them back into values through
            // getEnum.
            domWriter.addNode(XML_TAG);
            domWriter.addElement(TdAddressDeserializer.TdDomElements.AREA.ToString(), area.ToString());
            domWriter.addElement(TdAddressDeserializer.TdDomElements.LINE_ADDRESS_NUMBER.ToString(), genericAxis.ToString());
            domWriter.nodeCompleted();
        }
    }
}
