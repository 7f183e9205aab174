/*
 * Holds the ordered characteristic lines, their presentation addresses and the last natural
 * characteristic for the rows and columns axes of a table matrix. It answers lookups on them by
 * axis and either a line number or a point's position on that axis. The map-based constructor
 * derives the last natural characteristic per axis, using IMatrixInformation and its
 * scaling-factor axis. The array-based constructor packs its arrays into axis maps and hands them
 * to the map-based one, while the four-map constructor takes all state as already built.
 * createAddressList passes this state, together with tuple views, on to a new AddressList.
 */
using System.Runtime.CompilerServices;
using java.util;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.presentation;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common;
using IKVM.Attributes;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.locations.addresslist
{
    [Signature("<T::Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/characteristic/I" +
               "TdCharacteristic;>Ljava/lang/Object;Lcom/sap/ip/bi/bicsmodules/tabledesign/inter" +
               "nal/matrix/common/locations/addresslist/ICharacteristicAddressList<TT;>;")]
    [Implements(new string[] { "dramevel.ip.bi.bicsmodules.tabledesign.internal.matrix.common.locations.addresslist.ICharacteristicAddressList" })]
    public class CharacteristicAddressList : java.lang.Object, ICharacteristicAddressList, IBaseAddressList
    {
        // Maps each axis to its array of characteristic lines. Both ROWS and COLUMNS are expected,
        // since lookups cast the entry to an array and read its length or an element.
        internal Map characteristicLinesField;

        // Maps each axis to its last natural characteristic, or to null for an axis where the
        // map-based constructor found none.
        internal Map lastNaturalCharacteristicField;

        internal IMatrixInformation matrixInformationField;

        // Maps each axis to its array of presentation addresses, indexed by the position a TdPoint
        // reports on that axis.
        internal Map presentationLinesField;

        protected internal Map characteristicLines
        {
            [Signature("Ljava/util/Map<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdAxis;" +
                       "[TT;>;")]
            [HideFromJava]
            get { return this.characteristicLinesField; }
            internal set { this.characteristicLinesField = value; }
        }

        protected internal Map lastNaturalCharacteristic
        {
            [HideFromJava, Signature("Ljava/util/Map<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabled" +
                                     "esign/TdAxis;+TT;>;")]
            get { return this.lastNaturalCharacteristicField; }
            internal set { this.lastNaturalCharacteristicField = value; }
        }

        protected internal IMatrixInformation matrixInformation
        {
            [HideFromJava]
            get { return this.matrixInformationField; }
            internal set { this.matrixInformationField = value; }
        }

        protected internal Map presentationLines
        {
            [HideFromJava, Signature(
                 "Ljava/util/Map<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdAxis" +
                 ";[Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/characteristic/presentation/" +
                 "ITdPresentationAddress;>;")]
            get { return this.presentationLinesField; }
            internal set { this.presentationLinesField = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 168, 102, 109, 109 })]
        [Signature("<T:Ljava/lang/Object;>([TT;[TT;)Ljava/util/Map<Lcom/sap/ip/bi/bics/dataacce" +
                   "ss/consumer/queryview/module/tabledesign/TdAxis;[TT;>;")]
        public static Map convertToAxisMap(object[] characteristicViewRows, object[] characteristicViewCols)
        {
            // Pairs the two arrays with ROWS and COLUMNS; it is generic over the element type, so
            // both characteristic and presentation arrays go through it.
            var axisMap = new AxisMap();

            axisMap.put(TdAxis.ROWS, characteristicViewRows);
            axisMap.put(TdAxis.COLUMNS, characteristicViewCols);

            return axisMap;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            159, 185, 104, 103, 107, 102, 127, 19, 110, 175, 126, 99, 101, 108, 106, 101, 170, 234, 50, 235, 81, 103,
            103
        })]
        [Signature("(Ljava/util/Map<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/" +
                   "TdAxis;[TT;>;Ljava/util/Map<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/mod" +
                   "ule/tabledesign/TdAxis;[Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address" +
                   "/line/characteristic/presentation/ITdPresentationAddress;>;Lcom/sap/ip/bi/bicsm" +
                   "odules/tabledesign/internal/matrix/common/IMatrixInformation;)V")]
        public CharacteristicAddressList(Map characteristicView, Map presentationLines,
            IMatrixInformation matrixInformation)
        {
            this.matrixInformationField = matrixInformation;
            // Filled per axis in the loop below; the last natural characteristics are collected in
            // a separate map and assigned only after both axes are done.
            this.characteristicLinesField = new AxisMap();

            var axisMap = new AxisMap();
            // Only ROWS and COLUMNS are processed, in that order; any other entries in
            // characteristicView are ignored.
            var iterator = Arrays.asList(new TdAxis[]
            {
                TdAxis.ROWS,
                TdAxis.COLUMNS
            }).iterator();

            while (iterator.hasNext())
            {
                var tdAxis = (TdAxis)iterator.next();
                // Each axis must be present in characteristicView, since a missing entry leaves
                // array null and the Length read below fails.
                var array = (ITdCharacteristic[])characteristicView.get(tdAxis);

                this.characteristicLines.put(tdAxis, array);

                ITdCharacteristic iTdCharacteristic;

                // subtractOneIfScaling is given this axis's line count; a result of zero means the
                // axis has no natural characteristic, and its entry is set to null.
                if (matrixInformation.subtractOneIfScaling(tdAxis,
                        ((ITdCharacteristic[])this.characteristicLines.get(tdAxis)).Length) == 0)
                {
                    iTdCharacteristic = null;
                }
                else
                {
                    // On the scaling-factor axis the final line is passed over and the one before
                    // it is taken; on other axes the final line is used. Example: with four row
                    // lines and ROWS as the scaling axis the entry is array[2], and three column
                    // lines give array[2] as well.
                    if (matrixInformation.getScalingFactorAxis() == tdAxis)
                    {
                        iTdCharacteristic = array[array.Length - 2];
                    }
                    else
                    {
                        iTdCharacteristic = array[array.Length - 1];
                    }
                }

                axisMap.put(tdAxis, iTdCharacteristic);
            }

            this.lastNaturalCharacteristic = axisMap;
            // The presentation map is kept as passed, with no copy.
            this.presentationLines = presentationLines;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(74)]
        private ITdPresentationAddress getPresentationLine(TdAxis axis, int position)
        {
            // The position must lie within the axis's presentation array, otherwise the index is
            // out of range.
            return ((ITdPresentationAddress[])this.presentationLines.get(axis))[position];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdAxis;I)TT;")]
        [LineNumberTable(98)]
        public virtual ITdCharacteristic getCharacteristicLine(TdAxis axis, int lineNumber)
        {
            // Returns the stored element itself; lineNumber must be between 0 and the axis's line
            // count minus one.
            return ((ITdCharacteristic[])this.characteristicLines.get(axis))[lineNumber];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 174, 104, 103, 103, 104, 103 })]
        [Signature("(Ljava/util/Map<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/" +
                   "TdAxis;[TT;>;Ljava/util/Map<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/mod" +
                   "ule/tabledesign/TdAxis;+TT;>;Ljava/util/Map<Lcom/sap/ip/bi/bics/dataaccess/con" +
                   "sumer/queryview/module/tabledesign/TdAxis;[Lcom/sap/ip/bi/bicsmodules/tablede" +
                   "sign/internal/address/line/characteristic/presentation/ITdPresentationAddress;>;" +
                   "Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/common/IMatrixInformation;" +
                   ")V")]
        public CharacteristicAddressList(Map characteristicLines, Map lastNaturalCharacteristic, Map presentationLines,
            IMatrixInformation matrixInformation)
        {
            // All four references are stored as given. The caller's lastNaturalCharacteristic is
            // taken as is rather than derived, unlike in the map-based constructor.
            this.characteristicLinesField = characteristicLines;
            this.lastNaturalCharacteristicField = lastNaturalCharacteristic;
            this.matrixInformationField = matrixInformation;
            this.presentationLinesField = presentationLines;
        }

        // Wraps the row and column arrays of lines and of presentation addresses into axis maps,
        // then lets the map-based constructor derive the last natural characteristic.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 182, 119 })]
        [Signature("([TT;[TT;[Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/chara" +
                   "cteristic/presentation/ITdPresentationAddress;[Lcom/sap/ip/bi/bicsmodules/table" +
                   "design/internal/address/line/characteristic/presentation/ITdPresentationAddres" +
                   "s;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/common/IMatrixInformat" +
                   "ion;)V")]
        public CharacteristicAddressList(ITdCharacteristic[] rowArray, ITdCharacteristic[] colArray,
            ITdPresentationAddress[] rowArrayPres, ITdPresentationAddress[] colArrayPres,
            IMatrixInformation matrixInformation)
            : this(CharacteristicAddressList.convertToAxisMap(rowArray, colArray),
                CharacteristicAddressList.convertToAxisMap(rowArrayPres, colArrayPres), matrixInformation)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(70)]
        public virtual ITdPresentationAddress getPresentationLine(TdAxis axis, TdPoint point)
        {
            // Resolves the point to its position on the given axis, then reads the presentation
            // array at that position.
            return this.getPresentationLine(axis, point.getPosition((TdAxis)axis));
        }


        public virtual IMatrixInformation getMatrixInformation()
        {
            return this.matrixInformation;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(83), Signature("(Ljava/util/Map<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/" +
                                        "TdAxis;[Lcom/sap/ip/bi/bicsmodules/tabledesign/api/resultset/ITdRsAxisTuple;>;)Lcom/sap/ip/bi/" +
                                        "bicsmodules/tabledesign/internal/matrix/common/locations/addresslist/AddressList<TT;>;")]
        public virtual AddressList createAddressList(Map tupleViews)
        {
            // Hands this object's maps and matrix information, along with tupleViews, to a new
            // AddressList.
            return new AddressList(this.characteristicLines, this.lastNaturalCharacteristic, this.presentationLines, tupleViews, this.matrixInformation);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(88)]
        public virtual int getFixedCount(TdAxis axis)
        {
            // Returns the same value as size: the number of characteristic lines on the axis.
            return ((ITdCharacteristic[])this.characteristicLines.get(axis)).Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(93)]
        [Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdAxis;)TT;")]
        public virtual ITdCharacteristic getLastNaturalCharacteristic(TdAxis a)
        {
            // May return null for an axis where the map-based constructor found no natural
            // characteristic.
            return (ITdCharacteristic)this.lastNaturalCharacteristic.get(a);
        }

        [MethodImpl(MethodImplOptions.NoInlining), Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdAx" +
                               "is;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/util" +
                               "/TdPoint;)TT;"), LineNumberTable(103)]
        public virtual ITdCharacteristic getCharacteristicLine(TdAxis axis, TdPoint point)
        {
            return this.getCharacteristicLine(axis, point.getPosition(axis));
        }

        [MethodImpl(MethodImplOptions.NoInlining), Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdAxis" +
                               ";)[TT;"), LineNumberTable(108)]
        public virtual ITdCharacteristic[] getCharacteristics(TdAxis axisParameter)
        {
            // Returns a shallow copy of the array, so callers can rearrange it without touching
            // the stored lines, while the characteristic objects themselves stay shared.
            return (ITdCharacteristic[])((ITdCharacteristic[])this.characteristicLines.get(axisParameter)).Clone();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(112)]
        internal virtual int size(TdAxis a)
        {
            // Internal counterpart of getFixedCount, returning the same line count.
            return ((ITdCharacteristic[])this.characteristicLines.get(a)).Length;
        }
    }
}
