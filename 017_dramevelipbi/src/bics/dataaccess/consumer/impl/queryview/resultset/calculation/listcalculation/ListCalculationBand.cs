/*
 * Builds a tree of calculation bands over the elements of one result-set axis, filtered by the
 * ResultSetCalculator's compatibility check. The public axis constructor takes one of two paths.
 * When the axis has no characteristics or only structures, it fills the index arrays directly.
 * Otherwise it feeds each root element to addElement, which walks past incompatible elements into
 * their children and sends compatible ones to structure, result or detail processing. Result and
 * detail processing create child bands whose constructor calls addElement again on their own
 * children, so the tree grows depth first. Bands share the inherited subObjects, resultTuple,
 * focusElement, characteristic, indices and detailIndices state, and two flags record whether a
 * band takes part in details and result calculation.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.listcalculation
{
    public class ListCalculationBand : global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.CalculationBand
    {
        // Calling it runs the static initialization of the class first.
        public static void fileFormatVersion()
        {
        }

        /// <summary>
        /// Starts true in every constructor; addElement clears it as soon as a non-null element
        /// fails the calculator's compatibility check, and isUseForDetailsCalculation reports it.
        /// </summary>
        private bool useForDetailsCalculation;
        
        /// <summary>
        /// Starts true; processDetailElement clears it on a children band when a second band is
        /// built over the element's roots, so only that second band serves the result calculation.
        /// </summary>
        private bool useForResultCalculation;
        
        /// <summary>
        /// Decides compatibility for each element and supplies the data cell compared in
        /// processDetailElement; every child band built here receives this same calculator.
        /// </summary>
        private global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.ResultSetCalculator calculator;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void hqs()
        {
        }
        
        /// <summary>
        /// Sorts one element into the band. Compatible elements are handed on whole, while
        /// incompatible ones are dropped but their children are tried one by one, recursively, so
        /// compatible descendants still end up in this band.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            61, 113, 102, 167, 113, 135, 101, 108, 7, 232, 
            69, 101, 135
        })]
        protected internal override void addElement(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement element)
        {
            // A null element that the calculator rejects adds nothing and leaves the flags
            // unchanged.
            if (!calculator.isCompatible(element))
            {
                if (element != null)
                {
                    // One incompatible element is enough to take the whole band out of details
                    // calculation, even when its children are added below.
                    setUseForDetailsCalculation(false);
                }
                if (element != null && element.hasChildren())
                {
                    global::java.util.Iterator iterator = element.getChildrenExt();
                    while (iterator.hasNext())
                    {
                        global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement rsAxisTupleElement = (global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement)(object)iterator.next();
                        addElement(rsAxisTupleElement);
                    }
                }
            }
            else
            {
                addCompatibleElement(element);
            }
        }
        
        public virtual void setUseForDetailsCalculation(bool useForDetailsCalculation)
        {
            this.useForDetailsCalculation = useForDetailsCalculation;
        }
        
        /// <summary>
        /// Dispatches a compatible element; the structure test comes first, so a structure element
        /// never reaches the result or detail path even when isResult would accept it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            81, 112, 103, 229, 69, 108, 103, 101, 167
        })]
        private void addCompatibleElement(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement element)
        {
            if (element.getCharacteristic().isStructure())
            {
                processStructureElement(element);
            }
            else if (isResult(element))
            {
                processResultElement(element);
            }
            else
            {
                processDetailElement(element);
            }
        }
        
        /// <summary>
        /// The first result element met becomes this band's result tuple, and its children are
        /// folded into this band; a later result element splits the band in two. Example: after R1
        /// the band holds R1's tuple and R1's children; when R2 arrives, subObjects becomes [band
        /// with that content and R1's tuple, band of R2's children with R2's tuple].
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            160, 112, 168, 107, 103, 103, 101, 49, 168, 165, 
            103, 108, 109, 115, 103, 141
        })]
        private void processResultElement(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement element)
        {
            global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple resultTuple = getResultTuple(element);
            if (this.resultTuple == null)
            {
                this.resultTuple = resultTuple;
                global::java.util.Iterator iterator = element.getChildrenExt();
                while (iterator.hasNext())
                {
                    addElement((global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement)(object)iterator.next());
                }
            }
            else
            {
                // The copy constructor takes over subObjects and resultTuple and clears them here,
                // so it must run before subObjects is replaced on the next line, or the content
                // collected so far would be lost.
                ListCalculationBand listCalculationBand = new ListCalculationBand(this);
                // Capacity 2 because the list holds exactly the moved band and the new result
                // band.
                subObjects = new global::java.util.ArrayList(2);
                subObjects.add((object)listCalculationBand);
                ListCalculationBand listCalculationBand2 = new ListCalculationBand(element, element.getChildrenExt(), calculator);
                // Set after construction, so it overrides any result tuple that the new band's own
                // processing of its children stored.
                listCalculationBand2.resultTuple = resultTuple;
                subObjects.add((object)listCalculationBand2);
            }
        }
        
        /// <summary>
        /// Adds one detail element, choosing the shape by whether the element has children and by
        /// what nextObjectRoots returns: null, a single element, or an iterator; anything neither
        /// null nor an element is cast to an iterator. Children give a child band, a single root
        /// element or a leaf adds a first tuple, and a non-empty roots iterator without children
        /// gives a band over those roots.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            97, 107, 173, 103, 136, 209, 110, 109, 159, 2, 
            135, 115, 109, 165, 107, 113, 165, 103, 172, 101, 
            177, 104, 104, 115, 133, 182, 103, 159, 33, 159, 
            42, 124, 121, 101, 146, 101, 146, 133, 109, 110, 
            105, 127, 3, 126, 122, 114, 190, 101, 254, 69
        })]
        private void processDetailElement(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement element)
        {
            // Created lazily with room for 20 entries, since many detail entries can be appended
            // to one band.
            if (subObjects == null)
            {
                subObjects = new global::java.util.ArrayList(20);
            }
            global::java.util.Iterator iterator = element.getChildrenExt();
            object roots = nextObjectRoots(element);
            if (iterator != null && iterator.hasNext())
            {
                ListCalculationBand listCalculationBand = new ListCalculationBand(element, iterator, calculator);
                subObjects.add((object)listCalculationBand);
                // Both children and further roots: the children band is kept out of result
                // calculation and the roots get a band of their own.
                if (roots != null && !(roots is global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement) && ((global::java.util.Iterator)roots).hasNext())
                {
                    listCalculationBand.setUseForResultCalculation(false);
                    ListCalculationBand listCalculationBand2 = new ListCalculationBand(element, (global::java.util.Iterator)roots, calculator);
                    subObjects.add((object)listCalculationBand2);
                }
                else if (roots is global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement)
                {
                    // A single root element supplies the result tuple of the children band.
                    listCalculationBand.resultTuple = ((global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement)roots).getFirstTuple();
                }
                else
                {
                    // No further roots: the element itself is checked as a leaf and its own first
                    // tuple becomes the children band's result tuple.
                    checkLeafElement(element);
                    listCalculationBand.resultTuple = element.getFirstTuple();
                }
            }
            else if (roots != null && roots is global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement)
            {
                // No children but a single root element: that element's first tuple is added
                // directly, with no band around it.
                global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement rsAxisTupleElement = (global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement)roots;
                checkLeafElement(rsAxisTupleElement);
                subObjects.add((object)rsAxisTupleElement.getFirstTuple());
            }
            else if (roots == null || !((global::java.util.Iterator)roots).hasNext())
            {
                checkLeafElement(element);
                if (resultTuple == null)
                {
                    // Only matters when this band has no result tuple yet and the focus is absent,
                    // a leaf or collapsed; in every other case the leaf's first tuple is added
                    // further down.
                    if (focusElement == null || (object)focusElement.getDrillState() == (object)global::dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.LEAF || (object)focusElement.getDrillState() == (object)global::dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.COLLAPSED)
                    {
                        // True only for an assigned, active hierarchy with exactly one root node;
                        // a hierarchy with 3 roots gives false.
                        bool isRootNodeCharacteristic = getCharacteristic().isHierarchyAssigned() && getCharacteristic().getHierarchy().isActive() && getCharacteristic().getHierarchy().getRootNodes().size() == 1;
                        // With conditional result visibility and no single root, the leaf gets a
                        // band instead of a tuple. The null iterator skips the constructor's loop,
                        // so that band holds only the focus element and calculator.
                        if ((object)getCharacteristic().getResultVisibility() == (object)global::dramevel.ip.bi.bics.dataaccess.@base.constants.Visibility.CONDITIONAL && !isRootNodeCharacteristic)
                        {
                            subObjects.add((object)new ListCalculationBand(element, (global::java.util.Iterator)null, calculator));
                            return;
                        }
                        subObjects.add((object)element.getFirstTuple());
                        return;
                    }
                }
                subObjects.add((object)element.getFirstTuple());
            }
            else
            {
                // No children, but roots still has entries; the query view is needed only if the
                // first root turns out to be a structure member.
                global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView queryView = element.getCharacteristicMember().getQueryView();
                // nextObjectRoots is called again to get a fresh iterator, so the next() call
                // below does not use up roots, which is handed to the new band later.
                global::java.util.Iterator iterator2 = (global::java.util.Iterator)nextObjectRoots(element);
                object child = (object)iterator2.next();
                // If the first root is a structure member, the roots band is added only when the
                // query has structures and that member's data cell is the calculator's own data
                // cell; otherwise nothing is added for this element.
                if (child is global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement && ((global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement)child).getCharacteristicMember() is global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMember)
                {
                    if (queryView.getStructures() != null && queryView.getStructures().size() > 0)
                    {
                        global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDataCell dataCell = queryView.getDataCell((global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMember)(object)((global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement)child).getCharacteristicMember());
                        if ((object)dataCell == (object)calculator.getDataCell())
                        {
                            subObjects.add((object)new ListCalculationBand(element, (global::java.util.Iterator)roots, calculator));
                        }
                    }
                }
                else
                {
                    // Any other first root: the whole roots iterator, still unconsumed, becomes a
                    // band of its own.
                    subObjects.add((object)new ListCalculationBand(element, (global::java.util.Iterator)roots, calculator));
                }
            }
        }
        
        /// <summary>
        /// Builds a child band for focusElement from its children; with a null iterator the band
        /// stays empty apart from the focus element and calculator.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/resultset/IRsAxisTupleElement;Ljava/util/Iterator<" +
            "+Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/resultset/IRsAxisTupleElement;>" +
            ";Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/resultset/calculation/Resu" +
            "ltSetCalculator;)V")]
        [LineNumberTable(new byte[] {
            35, 232, 6, 135, 231, 121, 103, 103, 102, 101, 
            108, 108, 231, 61, 232, 70
        })]
        protected internal ListCalculationBand(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement focusElement, global::java.util.Iterator children, global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.ResultSetCalculator resultSetCalculator)
            : base()
        {
            // The flags are set before the loop because addElement may clear
            // useForDetailsCalculation for an incompatible child; setting them afterwards would
            // undo that.
            useForDetailsCalculation = true;
            useForResultCalculation = true;
            this.focusElement = focusElement;
            calculator = resultSetCalculator;
            if (children != null)
            {
                while (children.hasNext())
                {
                    global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement rsAxisTupleElement = (global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement)(object)children.next();
                    // Overwritten for each child, so after the loop the band carries the last
                    // child's characteristic. It is set before addElement so each child is
                    // processed with the band's characteristic already updated.
                    characteristic = rsAxisTupleElement.getCharacteristic();
                    addElement(rsAxisTupleElement);
                }
            }
        }
        
        public virtual void setUseForResultCalculation(bool useForResultCalculation)
        {
            this.useForResultCalculation = useForResultCalculation;
        }
        
        /// <summary>
        /// Moves the content of band into a new band: subObjects and resultTuple are transferred
        /// and cleared on the source. Calculator, focus element and characteristic are not copied,
        /// and both flags start true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            52, 232, 159, 181, 135, 231, 160, 74, 108, 103, 
            108, 103
        })]
        protected internal ListCalculationBand(ListCalculationBand band)
            : base()
        {
            useForDetailsCalculation = true;
            useForResultCalculation = true;
            subObjects = band.subObjects;
            band.subObjects = (global::java.util.ArrayList)null;
            resultTuple = band.getResultTuple();
            band.resultTuple = (global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple)null;
        }
        
        /// <summary>
        /// Entry point for a whole axis. Example for an axis of structures only: tuples are checked
        /// in order, and if tuple 0 is incompatible while tuple 1 is compatible with axis index 5,
        /// indices and detailIndices both become {5} and the scan stops.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            159, 182, 232, 51, 135, 231, 77, 103, 144, 108, 
            108, 101, 114, 176, 135, 103, 136, 108, 104, 113, 
            113, 225, 57, 232, 75, 107, 107, 133, 104, 101, 
            110, 8, 233, 70
        })]
        public ListCalculationBand(global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis.IRsAxisCommon rsAxis, global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.ResultSetCalculator resultSetCalculator)
            : base()
        {
            useForDetailsCalculation = true;
            useForResultCalculation = true;
            calculator = resultSetCalculator;
            if (rsAxis.getAxis().countCharacteristics() == 0)
            {
                // No characteristics: one-slot arrays whose single entry is 0.
                indices = new int[1];
                detailIndices = new int[1];
            }
            else
            {
                characteristic = rsAxis.getAxis().getQvCharacteristic(0);
                if (rsAxis.getAxis().countNonStructures() == 0)
                {
                    int tupleCount = rsAxis.getTuplesCount();
                    for (int index = 0; index < tupleCount; ++index)
                    {
                        global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTupleBase tuple = rsAxis.getTuple(index);
                        if (resultSetCalculator.isCompatible((global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple)tuple))
                        {
                            int axisIndex = ((global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple)tuple).getAxisIndex();
                            indices = new int[1] {
                                axisIndex
                            };
                            detailIndices = new int[1] {
                                axisIndex
                            };
                            return;
                        }
                    }
                    // No compatible tuple: both arrays point to the shared EMPTY_DETAIL_INDICES.
                    indices = global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.CalculationBand.EMPTY_DETAIL_INDICES;
                    detailIndices = global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.CalculationBand.EMPTY_DETAIL_INDICES;
                }
                else
                {
                    // With at least one non-structure characteristic, the tree is built from the
                    // axis roots instead of the index arrays.
                    global::java.util.Iterator rootsIterator = rsAxis.getRootsIterator();
                    while (rootsIterator.hasNext())
                    {
                        global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement rsAxisTupleElement = (global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement)(object)rootsIterator.next();
                        addElement(rsAxisTupleElement);
                    }
                }
            }
        }
        
        /// <summary>
        /// Reports alternative grouping only when both bands have a characteristic. It is true when
        /// the outer band's characteristic has an active hierarchy, is not a structure, differs by
        /// reference from the sub band's, and the sub band has a focus element. Failing that, it is
        /// true for a focused sub band with an active hierarchy and no result tuple, unless that
        /// hierarchy has exactly one root node.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            160, 138, 118, 127, 22, 124, 194, 107, 159, 17, 
            123, 130, 226, 69
        })]
        protected internal override bool hasAlternativeGrouping(global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.CalculationBand band, global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.CalculationBand subBand)
        {
            if (band.getCharacteristic() != null && subBand.getCharacteristic() != null)
            {
                if (band.getCharacteristic().isHierarchyAssigned() && band.getCharacteristic().getHierarchy().isActive() && !band.getCharacteristic().isStructure() && subBand.focusElement != null && ((object)band.getCharacteristic() != (object)subBand.getCharacteristic()))
                {
                    return true;
                }
                if (subBand.focusElement != null && subBand.getCharacteristic().isHierarchyAssigned() && subBand.getCharacteristic().getHierarchy().isActive() && subBand.getResultTuple() == null)
                {
                    // Example: with one root node the sub band gives false; with two or more it
                    // gives true.
                    if (subBand.getCharacteristic().getHierarchy().getRootNodes().size() == 1)
                    {
                        return false;
                    }
                    return true;
                }
            }
            return false;
        }
        
        protected internal override global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.ResultSetCalculator getCalculator()
        {
            return calculator;
        }
        
        protected internal override bool isUseForDetailsCalculation()
        {
            return useForDetailsCalculation;
        }
        
        public virtual bool isUseForResultCalculation()
        {
            return useForResultCalculation;
        }
        
        [HideFromJava]
        static ListCalculationBand()
        {
            global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.CalculationBand.po();
        }
    }
}
