/*
 * Represents a member formula variable that points at one matrix cell by pairing a presentation
 * address with a tuple element. deserialize reads child address nodes into these two parts, and
 * serializeAddress writes them back, tuple element first, each under its own ADDRESS node.
 * getResultPoint asks the grid matrix engine where both lines are and turns their first lines into
 * a TdPoint, ordering the two coordinates by the axis that holds the tuple. If the input point's
 * line on the tuple axis is a tuple line, fillAndLocateUniqueTuple supplies the tuple-side
 * coordinate instead, by looking up a combination that grows from this element plus elements of
 * that tuple line.
 */
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize;
namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.variable {
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;
    using java.lang;
    using java.util;
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula;
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util;
    using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address;
    using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line;
    using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic;
    using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.presentation;
    using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element;
    using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line;
    using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point;
    using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common;
    using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core;
    using dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation;
    using dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer;
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula;
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util;
    public class TdMemberVariable : AbstractTdSinglePointVariable {
        /// <summary>
        /// Identifies the presentation line of the cell; the constructor rejects null, so it is
        /// always set.
        /// </summary>
        private readonly dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.presentation.ITdPresentationAddress presentationAddress;

        /// <summary>
        /// Identifies the tuple line of the cell and sets the axis that getResultPoint uses to
        /// order coordinates; never null after construction.
        /// </summary>
        private readonly dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElement tupleElement;

        /// <summary>
        /// Builds a variable from the reader's child nodes, or returns null if the children do not
        /// supply both a tuple element and a presentation address. The map is passed unchanged to
        /// TdAddressDeserializer.getLineAddress for each child.
        /// </summary>
        [LineNumberTable(new byte[] {66, 130, 130, 107, 134, 104, 107, 103, 112, 135, 104, 166})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TdMemberVariable deserialize(dramevel.ip.bi.@base.service.xml.IDomReader
          domReader, Map/*<UUID,ITdOperationAddLine>*/
         addLineOperationsMap) {
            dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.presentation.ITdPresentationAddress
              tdPresentationAddress = null;
            dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElement
              tdTupleElement = null;
            // With no children, both locals stay null and the method returns null.
            if (domReader.hasChildren()) {
                domReader.firstChild();
                do {
                    dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLineAddress
                     tdLineAddress = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.getLineAddress(domReader, addLineOperationsMap);
                    // Each child is matched by type, not by position, so the order of the two
                    // children does not matter. A later child of the same kind replaces an earlier
                    // one, and line addresses of any other kind are ignored.
                    if (tdLineAddress is dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElement)
                        tdTupleElement = (dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElement)
                          tdLineAddress;
                    else if (tdLineAddress is dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.presentation.ITdPresentationAddress)
                        tdPresentationAddress = (dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.presentation.ITdPresentationAddress)
                          tdLineAddress;
                } while (domReader.next());
                // Called only on the branch that entered the children with firstChild, which keeps
                // the two calls paired.
                domReader.childrenCompleted();
            }
            // Incomplete input gives null rather than an exception, so callers must check the
            // result.
            if (tdPresentationAddress != null && tdTupleElement != null)
                return new dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.variable.TdMemberVariable(tdPresentationAddress, tdTupleElement);
            else
                return null;
        }

        [LineNumberTable(new byte[] {159, 178, 104, 108, 139, 103, 103})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TdMemberVariable(dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.presentation.ITdPresentationAddress
          presentationAddress, dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElement
          tupleElement) {
            // Both parts are required; passing null for either throws NullPointerException.
            if (presentationAddress == null || tupleElement == null)
                throw new NullPointerException();
            this.presentationAddress = presentationAddress;
            this.tupleElement = tupleElement;
        }

        /// <summary>
        /// Places the two locations by axis. For example, with presentation 3 and tuple 7, ROWS
        /// gives TdPoint(3, 7), and any other axis gives TdPoint(7, 3).
        /// </summary>
        [LineNumberTable(new byte[] {13, 107, 138})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint createAxisIndepentPoint(int
          locationOnPresentationAxis, int locationOnTupleAxis, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis
         tupleAxis) {
            if (tupleAxis == dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis.ROWS)
                return new dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint(locationOnPresentationAxis, locationOnTupleAxis);
            else
                return new dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint(locationOnTupleAxis, locationOnPresentationAxis);
        }

        /// <summary>
        /// Finds a line by widening a combination that starts with this variable's own tuple
        /// element. For each characteristic on the axis opposite that element, in list order, it
        /// looks up the current combination and records its first line. It stops when a lookup
        /// fails, when it reaches the element's own characteristic, or after it adds a TUPLE_RESULT
        /// element or the tuple line's virtual element. Otherwise it adds the tuple line's natural
        /// element for that characteristic, if there is one.
        /// </summary>
        [LineNumberTable(new byte[] {20, 103, 103, 115, 102, 99, 104, 123, 104, 106, 103, 133, 105, 120, 133, 106, 103, 105, 118, 133, 120, 109, 229, 46, 236, 85, 104, 139})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int fillAndLocateUniqueTuple(dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.TdTupleLine
          tupleLine, dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core.TdMxGridMatrixEngine
         engine) {
            dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElement
              actualElement = tupleElement;
            dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation
              matrixInformation = engine.getMatrixInformation();
            List/*<? extends ITdCharacteristicNatural<? extends ITdElementNatural>>*/
              charsOnOppositeAxis = matrixInformation.getCharacteristicsOnQueryView(actualElement.getAxis(matrixInformation).opposite());
            ArrayList/*<ITdTupleElement<? extends ITdElement>>*/
              combination = new ArrayList/*<ITdTupleElement<? extends ITdElement>>*/();
            int locationOnPresentationAxis = -1;
            // The variable's own element is always the first entry, so the first lookup matches on
            // it alone.
            combination.add((object)actualElement);
            for (Iterator/*<? extends ITdCharacteristicNatural<? extends ITdElementNatural>>*/
              iterator = charsOnOppositeAxis.iterator(); iterator.hasNext(); ) {
                dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural
                  currChar = (dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural)
                  iterator.next();
                dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.TdTupleCombination
                  locationCombination = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.TdTupleCombination.getInstance(combination);
                dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer
                  currMatrixUniqueLocation = locationCombination.getLineLocation(engine);
                // The location is read at the top of each pass, so it reflects only elements added
                // in earlier passes. A failed lookup keeps the value recorded in the previous
                // pass.
                if (currMatrixUniqueLocation == null)
                    break;
                else {
                    locationOnPresentationAxis = currMatrixUniqueLocation.getFirstLine();
                    if (currChar.Equals(tupleElement.getCharacteristic(matrixInformation)))
                        break;
                    dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural
                      naturalElement = tupleLine.getNaturalTupleElement(currChar);
                    // A characteristic with neither a natural element nor a matching virtual
                    // element adds nothing, and the loop goes on to the next characteristic.
                    if (naturalElement != null) {
                        combination.add((object)naturalElement);
                        if (TdLineAddressType.TUPLE_RESULT.Equals(naturalElement.getLineAddressType()))
                            break;
                    }
                    else if (currChar.Equals(tupleLine.getVirtualElement().getCharacteristic(matrixInformation))) {
                        combination.add((object)tupleLine.getVirtualElement());
                        break;
                    }
                }
            }
            // If the first lookup fails or the opposite axis has no characteristics, nothing is
            // recorded and the method throws IllegalArgumentException.
            if (locationOnPresentationAxis == -1)
                throw new IllegalArgumentException();
            else
                return locationOnPresentationAxis;
        }

        /// <summary>
        /// Always MEMBER; serializeAddress writes this value as the node's type attribute.
        /// </summary>
        [LineNumberTable(138)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula.TdVariableType getVariableType() {
            return dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula.TdVariableType.MEMBER;
        }

        /// <summary>
        /// Returns null if the engine cannot place either the tuple element or the presentation
        /// address. The presentation coordinate is always the first line of the presentation
        /// address.
        /// </summary>
        [LineNumberTable(new byte[] {159, 188, 109, 109, 108, 162, 103, 116, 153, 103, 149})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint getResultPoint(dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core.TdMxGridMatrixEngine
          engine, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis
          inputAxis, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint
          inputPoint) {
            dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer
              tupleMxLineLocation = this.tupleElement.getLineLocation(engine);
            dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer
              presentationMxLineLocation = this.presentationAddress.getLineLocation(engine);
            if (tupleMxLineLocation == null || presentationMxLineLocation == null)
                return null;
            dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis
              tupleAxis = tupleMxLineLocation.getAxis();
            // Reads the matrix line that the input point crosses on the tuple axis. Only that
            // line's kind decides how the tuple coordinate is found.
            dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLineAddress
              lineAddress = engine.getMatrix().getLineAddress(tupleAxis, inputPoint.getPosition(tupleAxis));
            dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.TdTupleLine
             targetTupleLine = lineAddress is dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.TdTupleLine ? (dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.TdTupleLine)
              lineAddress : null;
            // If that line is not a tuple line, the tuple coordinate is the first line of this
            // element's own location. Otherwise fillAndLocateUniqueTuple computes it from the
            // tuple line, and may throw if no location is found.
            if (targetTupleLine == null)
                return createAxisIndepentPoint(presentationMxLineLocation.getFirstLine(), tupleMxLineLocation.getFirstLine(), tupleAxis);
            else
                return createAxisIndepentPoint(presentationMxLineLocation.getFirstLine(), fillAndLocateUniqueTuple(targetTupleLine, engine), tupleAxis);
        }

        /// <summary>
        /// Writes the type attribute and then two ADDRESS child nodes. deserialize tells the
        /// children apart by type, so it reads them back whatever their order.
        /// </summary>
        [LineNumberTable(new byte[] {55, 123, 107, 108, 102, 107, 108, 102})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void serializeAddress(dramevel.ip.bi.@base.service.xml.IDomWriter domWriter) {
            // The attribute name comes from the deserializer's own attribute set, which ties the
            // written form to the name that reader uses.
            domWriter.addNodeAttribute(dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.TdDomAttributes.type.ToString(), this.getVariableType().ToString());
            domWriter.addNode("ADDRESS");
            this.tupleElement.serializeAddress(domWriter);
            // Each addNode is closed by nodeCompleted before the next is opened, so the two
            // addresses end up as sibling nodes rather than nested ones.
            domWriter.nodeCompleted();
            domWriter.addNode("ADDRESS");
            this.presentationAddress.serializeAddress(domWriter);
            domWriter.nodeCompleted();
        }

        /// <summary>
        /// Builds a new point address on every call, passing the tuple element first and the
        /// presentation address second.
        /// </summary>
        [LineNumberTable(143)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.ITdAddress getAddress() {
            return new dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.TdPointAddress(tupleElement, presentationAddress);
        }
    }
}
