/*
 * Represents a formula variable that refers to a single data cell of the table-design grid, and
 * works out which other cell it points at when it is evaluated from a given grid point. An
 * instance is built from a grid point, which must resolve to a single data cell, from a generic
 * data cell, or by deserialization. getResult takes the tuple line under the input point on each
 * axis. It merges each line with the variable's own line on that axis through computeLine and
 * combineTupleLines, locates the merged lines in the engine, and intersects the two ranges in
 * getResultPoint. The class declares no fields, and getAddress returns the instance itself.
 */
namespace dramevel.ip.bi{
    namespace bicsmodules.tabledesign.@internal.formulas.variable {
	    [IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bicsmodules.tabledesign.internal.formulas.variable.ITdFormulaVariable" })]
	    public class TdDataCellVariable : dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.TdDataCellExpanding, ITdFormulaVariable {

		    // Resolves the grid point to a data-cell address before the base constructor runs, so
		    // an unusable point throws IllegalArgumentException from getDataCellExpanding and no
		    // instance is created.
		    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		    [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)159, (byte)188, (byte)109 })]
            public TdDataCellVariable(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint point, dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core.TdMxGridMatrixEngine engine)
		        : base(getDataCellExpanding(point, engine)) {
		    }

		    // Rebuilds a variable from serialized form, reading the point address with the help of
		    // the given map of add-line operations. Returns null when no address is read, and
		    // throws IllegalStateException when the address read is not an expanding data cell.
		    [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)8, (byte)104, (byte)102, (byte)130, (byte)107, (byte)139 })]
		    [IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/base/service/xml/IDomReader;Ljava/util/Map<Ljava/util/UUID;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdOperationAddLine;>;)Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/formulas/variable/TdDataCellVariable;")]
		    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		    public static TdDataCellVariable deserialize(dramevel.ip.bi.@base.service.xml.IDomReader domReader, java.util.Map addLineOperationsMap) {
			    dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.ITdPointAddress pointAddress = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.getPointAddress(domReader, addLineOperationsMap);
			    if (pointAddress == null) {
				    return null;
			    }
			    if (!(pointAddress is dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.TdDataCellExpanding)) {
				    throw java.lang.Throwable.__unmap(new java.lang.IllegalStateException());
			    }
			    return new TdDataCellVariable((dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.TdDataCellExpanding) pointAddress);
		    }

		    // Converts any data cell to its expanding form through fromGenericDataCell, then
		    // delegates to the constructor that takes that form.
		    [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)4, (byte)108 })]
		    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		    public TdDataCellVariable(dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.ITdDataCell dataCell)
			    : this(dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.TdDataCellExpanding.fromGenericDataCell(dataCell)) {
		    }

		    // Asks the engine's matrix for the point addresses at the point and uses only the
		    // first one. That address must be a single data cell and is then wrapped as an
		    // expanding data cell. Example: for x 3 and y 5 on a cell that is not a data cell, the
		    // message reads Invalid Variable: Point(3, 5) is not a data cell!
		    [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)159, (byte)180, (byte)120, (byte)107, (byte)159, (byte)37 })]
		    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		    public static dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.TdDataCellExpanding getDataCellExpanding(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint point, dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core.TdMxGridMatrixEngine engine) {
			    // The matrix is cast to the line-addable interface to reach getPointAddresses. An
			    // empty list makes get(0) throw.
			    dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.ITdPointAddress pointAddress = (dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.ITdPointAddress)((dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.@base.IMxGridMatrixLineAddableSemantic)engine.getMatrix()).getPointAddresses(point).get(0);
			    if (!(pointAddress is dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.TdDataCellSingle)) {
				    throw java.lang.Throwable.__unmap(new java.lang.IllegalArgumentException((new java.lang.StringBuilder("Invalid Variable: Point(")).append(point.getX()).append(", ").append(point.getY()).append(") is not a data cell!").ToString()));
			    }
			    return new dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.TdDataCellExpanding((dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.TdDataCellSingle) pointAddress);
		    }

		    // Stores the expanding data cell as this variable's address in the base class.
		    [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)0, (byte)103 })]
		    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		    public TdDataCellVariable(dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.TdDataCellExpanding dataCell)
			    : base(dataCell) {
		    }

		    // Merges two lines' natural elements into one tuple combination, walking the
		    // characteristics in collection order. On the path from computeLine, the left elements
		    // come from the variable's own line and override the right elements, which come from
		    // the grid line; a characteristic found in neither gets a result-span-inclusion
		    // element. Example: with characteristics A, B, C, left {A}, right {B, C} and no
		    // virtual elements, the result is A from left and B and C from right. If left A were a
		    // result element, B and C would be added only if they are structures.
		    [IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/common/IMatrixInformation;Ljava/util/Collection<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/characteristic/ITdCharacteristicNatural;>;Ljava/util/Map<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/characteristic/ITdCharacteristicNatural;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/tuple/element/ITdTupleElementNatural;>;Ljava/util/Map<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/characteristic/ITdCharacteristicNatural;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/tuple/element/ITdTupleElementNatural;>;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdVirtualTupleElement<*>;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdVirtualTupleElement<*>;)Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/tuple/line/ITdTupleLine;")]
		    [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)34, (byte)102, (byte)99, (byte)98, (byte)98, (byte)123, (byte)114, (byte)101, (byte)110, (byte)100, (byte)112, (byte)107, (byte)107, (byte)101, (byte)127, (byte)1, (byte)133, (byte)111, (byte)108, (byte)127, (byte)15, (byte)99, (byte)133, (byte)137, (byte)235, (byte)44, (byte)236, (byte)87 })]
		    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		    internal virtual dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.ITdTupleLine combineTupleLines(dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation matrixInformation, java.util.Collection characteristics, java.util.Map rightElements, java.util.Map leftElements, dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdVirtualTupleElement resultVirtualElement, dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdVirtualTupleElement rightVirtualElement) {
			    java.util.HashMap elements = new java.util.HashMap();
			    // The right line's virtual element is the starting candidate; the result line's
			    // virtual element is only taken over while none is set.
			    dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdVirtualTupleElement virtualElement = rightVirtualElement;
			    bool foundResult = false;
			    int leftElementsCount = 0;
			    {
			    java.util.Iterator i0 = characteristics.iterator()  ;
			    dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural characteristic;
			    while (i0.hasNext()) {
				    characteristic = (dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural) i0.next();
					    // Once a result element has been taken from the left side, only structure
					    // characteristics are still handled; the others are skipped without ending
					    // the loop.
					    if (!foundResult || characteristic.isStructure()) {
						    if (leftElements.containsKey(characteristic)) {
							    // Counts the left elements used, so that the result virtual
							    // element can be adopted only after every left element has been
							    // placed.
							    leftElementsCount++;
							    dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural leftElement = (dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural) leftElements.get(characteristic);
							    // foundResult is overwritten rather than accumulated, so it
							    // reflects only the latest left element taken.
							    foundResult = (leftElement is dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.natural.TdTupleElementResult);
							    elements.put(characteristic, leftElement);
						    } else {
							    // Ends the walk at the first characteristic whose index is not
							    // below that of the virtual element's characteristic, leaving that
							    // characteristic and the later ones to the virtual element.
							    // Example: with the virtual element on index 2, a characteristic
							    // at index 1 is still filled, and one at index 2 stops the loop.
							    if (virtualElement != null && virtualElement.getCharacteristic(matrixInformation).getCharacteristicIndex(matrixInformation) <= characteristic.getCharacteristicIndex(matrixInformation)) {
								    break;
							    }
							    dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural tupleInSource = (dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural) rightElements.get(characteristic);
							    if (tupleInSource == null) {
								    // When the right side has no element, the result line's
								    // virtual element replaces the placeholder only if four things
								    // hold: no virtual element is set, it belongs to this
								    // characteristic, and all left elements are used. The walk
								    // then ends here.
								    if (virtualElement == null && resultVirtualElement != null && resultVirtualElement.getCharacteristic(matrixInformation).Equals(characteristic) && leftElementsCount >= leftElements.size()) {
									    virtualElement = resultVirtualElement;
									    break;
								    }
								    // Otherwise the gap is filled with a result-span-inclusion
								    // element for this characteristic.
								    tupleInSource = new dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.TdTupleElementResultSpanInclusion(characteristic);
							    }
							    elements.put(characteristic, tupleInSource);
						    }
					    }
			    }
			    }
			    // The virtual element passed on is the right line's, the adopted result one, or
			    // null.
			    return new dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.TdTupleCombination(elements, virtualElement);
		    }

		    // Unpacks two tuple lines for the map-based overload. The result line is required. A
		    // null source line counts as having no elements and no virtual element. With no
		    // characteristics, the result line itself is returned rather than a new combination.
		    [IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/common/IMatrixInformation;Ljava/util/Collection<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/characteristic/ITdCharacteristicNatural;>;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/tuple/line/ITdTupleLine;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/tuple/line/ITdTupleLine;)Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/tuple/line/ITdTupleLine;")]
		    [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)19, (byte)102, (byte)171, (byte)107, (byte)130, (byte)103, (byte)121, (byte)117 })]
		    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		    internal virtual dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.ITdTupleLine combineTupleLines(dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation matrixInformation, java.util.Collection characteristics, dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.ITdTupleLine resultTupleLine, dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.ITdTupleLine sourceTupleLine) {
			    if (resultTupleLine == null) {
				    throw java.lang.Throwable.__unmap(new java.lang.NullPointerException());
			    }
			    if (characteristics.isEmpty()) {
				    return resultTupleLine;
			    }
			    java.util.Map leftElements = resultTupleLine.getNaturalElements();
			    java.util.Map rightElements = ((sourceTupleLine != null) ? sourceTupleLine.getNaturalElements() : java.util.Collections.emptyMap());
			    dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdVirtualTupleElement rightVirtualElement = (sourceTupleLine != null) ? sourceTupleLine.getVirtualElement() : null;
			    return combineTupleLines(matrixInformation, characteristics, rightElements, leftElements, resultTupleLine.getVirtualElement(), rightVirtualElement);
		    }

		    // Applies this variable's own line on the axis to the grid's line there. With no
		    // variable line, the grid's line is returned unchanged, even if it is null. Otherwise
		    // the two are merged over the characteristics the query view holds on the opposite
		    // axis.
		    [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)67, (byte)137, (byte)102, (byte)162 })]
		    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		    internal virtual dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.ITdTupleLine computeLine(dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation matrixInformation, dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.TdTupleLine dimensionLine, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis axis) {
			    dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.ITdTupleLine variableLine = base.getLine(axis, matrixInformation);
			    if (variableLine == null) {
				    return dimensionLine;
			    }
			    return combineTupleLines(matrixInformation, matrixInformation.getCharacteristicsOnQueryView(axis.opposite()), variableLine, dimensionLine);
		    }

		    // Returns true as soon as one element is a planning element; a line with no elements
		    // yields false.
		    [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)77, (byte)103, (byte)120, (byte)107, (byte)2, (byte)232, (byte)69 })]
		    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		    internal virtual bool containsPlanningElements(dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.ITdTupleLine line) {
			    java.util.Collection naturalLineElements = line.getElements();
			    {
			    java.util.Iterator i1 = naturalLineElements.iterator()  ;
			    dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural tupleElement;
			    while (i1.hasNext()) {
				    tupleElement = (dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural) i1.next();
					    if (tupleElement is dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.natural.TdTupleElementPlanning) {
						    return true;
					    }
			    }
			    }
			    return false;
		    }

		    // Finds the cell where the input and output line ranges meet. With exactly one line on
		    // each side, the point is built directly from the first input line and the last output
		    // line. The input line goes second when the input axis is ROWS and first otherwise. In
		    // all other cases the first range intersection is used, except that a planning lookup
		    // with several intersections counts as ambiguous and yields null.
		    [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)159, (byte)97, (byte)67, (byte)120, (byte)112, (byte)148, (byte)180, (byte)104, (byte)146, (byte)162 })]
		    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		    private dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint getResultPoint(dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer inputLines, dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer outputLines, dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.ITdTupleLine inputLine, dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.ITdTupleLine outputLine, bool isPlanning) {
			    int planningFlag = isPlanning ? 1 : 0;
			    if (inputLines.numberOfLines() == 1 && outputLines.numberOfLines() == 1) {
				    if (inputLines.getAxis().Equals(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis.ROWS)) {
					    return new dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint(outputLines.getLastLine(), inputLines.getFirstLine());
				    }
				    return new dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint(inputLines.getFirstLine(), outputLines.getLastLine());
			    }
			    java.util.List lineIntersections = inputLines.getLineIntersections(outputLines);
			    if (lineIntersections.size() > 1 && planningFlag != 0) {
				    return null;
			    }
			    return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint) lineIntersections.get(0);
		    }

		    // Computes the cell this variable points at when evaluated from inputPoint. Returns
		    // null if any step finds nothing, or if the result is the input point itself;
		    // otherwise returns a result holding that one point.
		    [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)89, (byte)115, (byte)103, (byte)116, (byte)120, (byte)106, (byte)102, (byte)162, (byte)104, (byte)118, (byte)120, (byte)108, (byte)103, (byte)162, (byte)159, (byte)3, (byte)127, (byte)10, (byte)103, (byte)162, (byte)127, (byte)14, (byte)103, (byte)162, (byte)113, (byte)103, (byte)130, (byte)141, (byte)130 })]
		    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		    public virtual ITdVariableResult getResult(dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core.TdMxGridMatrixEngine engine, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis inputAxis, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint inputPoint) {
			    // A null axis is treated as ROWS, and the output axis is always its opposite.
			    inputAxis = (inputAxis != null) ? inputAxis : dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis.ROWS;
			    dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation matrixInformation = engine.getMatrixInformation();
			    dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLineAddress lineAddress = engine.getMatrix().getLineAddress(inputAxis, inputPoint.getPosition(inputAxis));
			    // Only tuple lines take part; any other line address is passed on as null. That
			    // gives no result unless the variable has its own line on that axis.
			    dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.TdTupleLine tupleAddress = !(lineAddress is dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.TdTupleLine) ? null : (dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.TdTupleLine) lineAddress;
			    dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.ITdTupleLine computedInLine = computeLine(matrixInformation, tupleAddress, inputAxis);
			    if (computedInLine == null) {
				    return null;
			    }
			    dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis outputAxes = inputAxis.opposite();
			    lineAddress = engine.getMatrix().getLineAddress(outputAxes, inputPoint.getPosition(outputAxes));
			    tupleAddress = !(lineAddress is dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.TdTupleLine) ? null : (dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.TdTupleLine) lineAddress;
			    dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.ITdTupleLine computedOutline = computeLine(matrixInformation, tupleAddress, outputAxes);
			    if (computedOutline == null) {
				    return null;
			    }
			    bool planningPoint;
			    // The point counts as planning if either combined line holds a planning element.
			    // This forces an engine lookup of both ranges and makes several intersections
			    // ambiguous.
			    if (!containsPlanningElements(computedInLine) && !containsPlanningElements(computedOutline)) {
				    planningPoint = false;
			    }else{
				    planningPoint = true;
			    }
			    // The input point's own position becomes a one-line range only when the computed
			    // line is the very object held in tupleAddress and no planning is involved.
			    // Otherwise the engine locates the line's range, and a null range ends the lookup.
			    dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer currentLines = (computedInLine != tupleAddress || planningPoint) ? computedInLine.getLineLocation(engine) : (new dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer(inputPoint.getPosition(inputAxis), inputAxis));
			    if (currentLines == null) {
				    return null;
			    }
			    // The same choice is made for the opposite axis, again comparing against
			    // tupleAddress.
			    dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer opposingLines = (computedOutline != tupleAddress || planningPoint) ? computedOutline.getLineLocation(engine) : (new dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer(inputPoint.getPosition(outputAxes), outputAxes));
			    if (opposingLines == null) {
				    return null;
			    }
			    dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint resultPoint = getResultPoint(currentLines, opposingLines, computedInLine, computedOutline, planningPoint);
			    if (resultPoint == null) {
				    return null;
			    }
			    // A variable that resolves to the cell it is evaluated from gives no result.
			    if (resultPoint.Equals(inputPoint)) {
				    return null;
			    }
			    // The result holds the one point, this variable and the matrix's table design
			    // manager.
			    return new TdVariableResult(java.util.Arrays.asList(new dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint[] { resultPoint }), this, matrixInformation.getTableDesignManager());
		    }

		    // Always SINGLE, in line with the single point that getResult returns.
		    [IKVM.Attributes.LineNumberTableAttribute(198)]
		    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		    public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula.TdVariableType getVariableType() {
			    return dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula.TdVariableType.SINGLE;
		    }

		    // The variable is its own address, since it extends the data-cell address class.
		    public virtual dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.ITdAddress getAddress() {
			    return this;
		    }
	    }
    }
}
