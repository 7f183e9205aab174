/*
 * Abstract base for one band of a result-set list calculation, which forms a tree. A band holds a
 * mixed list of sub-objects (axis tuples or nested bands) plus an optional result tuple, a focus
 * element and a characteristic. Subclasses fill the tree through addElement: addElements and
 * processStructureElement feed elements in, and nextObjectRoots decides which structure members to
 * descend into, following the calculator returned by getCalculator. Readers then walk the finished
 * tree recursively. getSubBands flattens bands that have no result tuple of their own, and
 * getIndices and getDetailIndices collect axis indices. getSubBands, getIndices and the
 * no-argument getDetailIndices cache their answer in a field on first call, so the sub-objects
 * must be complete before any of them is first called.
 */
using System;
using System.Collections.Generic;
using java;
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation
{
/// <summary>
/// Subclasses must implement addElement and getCalculator. They may also override
/// isUseForDetailsCalculation and hasAlternativeGrouping, which both answer false here, to change
/// how sub-bands enter detail and index collection.
/// </summary>
public abstract class CalculationBand
        : java.lang.Object
{
    /// <summary>
    /// Zero-length array created once in the static constructor and shared by every band;
    /// getDetailIndices hands out clones of it, while getIndices stores the shared array itself.
    /// </summary>
    internal static int[] emptyDetailIndices;
    /// <summary>
    /// Tuple holding this band's result; when it is set, a parent's getIndices and getSubBands take
    /// this band as a single entry instead of descending into its sub-objects.
    /// </summary>
    protected internal dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple resultTuple = null;
    /// <summary>
    /// Characteristic the band is built on; hasNextObjectSubBands compares it by reference with
    /// each sub-band's, and getIndices reads a sub-band's result visibility from it.
    /// </summary>
    protected internal dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic characteristic = null;
    /// <summary>
    /// Cache for the no-argument getDetailIndices; null means not yet computed.
    /// </summary>
    protected internal int[] detailIndices = null;
    /// <summary>
    /// Element the band is built around; for a leaf band whose focus element lies within one tuple,
    /// that tuple's axis index becomes the band's own index.
    /// </summary>
    public dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement focusElement = null;
    [IKVM.Attributes.SignatureAttribute("Ljava/util/List<Ljava/lang/Object;>;")]
    protected internal java.util.List subObjects = null;
    /// <summary>
    /// Cache for getIndices; null means not yet computed, and once set it is returned for every
    /// later data cell.
    /// </summary>
    protected internal int[] indices = null;
    /// <summary>
    /// Cache for getSubBands holding the flattened sub-bands; null means not yet computed.
    /// </summary>
    protected internal CalculationBand[] subBands = null;

    /// <summary>
    /// Subclass hook that takes one tuple element into the band; addElements and
    /// processStructureElement route every element through it.
    /// </summary>
    protected internal abstract void addElement(dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement irate);

    /// <summary>
    /// Source of the compatibility checks and calculation settings that steer nextObjectRoots,
    /// nextObjectRootsForStructureMember and getResultTuple(element).
    /// </summary>
    protected internal abstract ResultSetCalculator getCalculator();

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [System.Runtime.CompilerServices.SpecialName]
    protected internal static void po ()
    {
    }

/// <summary>
/// Returns the shared array itself, not a copy.
/// </summary>
protected internal static int[] EMPTY_DETAIL_INDICES {
        [IKVM.Attributes.HideFromJavaAttribute]
        get { return emptyDetailIndices; }
    }

    
    /// <summary>
    /// Returns the next object roots for the given element.
    /// </summary>
    /// <param name="element">The element for which next object roots are requested.</param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [IKVM.Attributes.LineNumberTableAttribute(new byte[] {(byte) 81, (byte) 107, (byte) 162, (byte) 103, 
        (byte) 102, (byte) 194, (byte) 127, (byte) 12, (byte) 182, (byte) 117, (byte) 162, (byte) 103, 
        (byte) 124, (byte) 194, (byte) 112, (byte) 226, (byte) 70, (byte) 139, (byte) 98, (byte) 103, 
        (byte) 101, (byte) 108, (byte) 105, (byte) 103, (byte) 227, (byte) 60, (byte) 232, (byte) 71, 
        (byte) 137
        })]
    protected internal virtual object nextObjectRoots (
			dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement
			element)
    {
        // The result is null, a single IRsAxisTupleElement found by
        // nextObjectRootsForStructureMember, or the java.util.Iterator from getNextObjectRootsExt;
        // processStructureElement tells these apart by type. An element with no next object yields
        // null at once.
        if (!element.hasNextObject())
        {
            return null;
        }
		// A missing next characteristic also ends the descent.
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic nextCharacteristic = element.nextObject();
        if (nextCharacteristic == null)
        {
            return null;
        }

        // Special case for the hierarchy focus: the axis has an active hierarchy, the element lies
        // within one tuple, and it is that tuple's focus element. Descent is then refused in
        // compatible list-calculation mode, when the element's own characteristic is missing or is
        // not a structure, when the element has children, and when the result calculation is a
        // summation. Otherwise the normal rules below apply.
        if (element.getFirstTuple().getAxis().getAxis().isHierarchyActive()
            && element.getFirstTuple() == element.getLastTuple()
            && element.getFirstTuple().getAxisHierarchyInfo().getFocusElement() == element)
        {
            if (getCalculator().getListCalculationCompatibility() == IResultSetBaseInt.ListCalculationCompatibilityMode.compatible)
            {
                return null;
            }
            dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic focusCharacteristic = element.getCharacteristic();
            if (focusCharacteristic == null || !focusCharacteristic.isStructure() || element.hasChildren())
            {
                return null;
            }
            if (getCalculator().isResultCalculationSummation())
            {
                return null;
            }
        }

        // For a structure, the first member for which nextObjectRootsForStructureMember finds
        // something wins and is returned on its own. If no member qualifies, getNextObjectRootsExt
        // is called again and that iterator is returned, not the one the loop advanced.
        if (nextCharacteristic.isStructure())
        {
            //there could be more members...
            java.util.Iterator memberIter = element.getNextObjectRootsExt();
            while (memberIter.hasNext())
            {
				dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement
					memberElement = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement
					)memberIter.next();
                object nextElement = nextObjectRootsForStructureMember(memberElement);
                if (nextElement != null)
                {
                    return nextElement;
                }
            }
            //No "valid" member found, return original iterator:
            return element.getNextObjectRootsExt();
        }
        else
        {
            // For a next characteristic that is not a structure, all next roots are returned
            // unfiltered as an iterator.
            return element.getNextObjectRootsExt();
        }
    }

    /// <summary>
    /// There can be structures in structures to return first valid member in recursion.
    /// </summary>
    /// <param name="structureElement">The structure element for which valid member element should be found.</param>
    /// <returns>The structure element, the first valid member element or <code>null</code>.</returns>
        
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [IKVM.Attributes.LineNumberTableAttribute(new byte[] {(byte) 160, (byte) 72, (byte) 113, (byte) 104, 
        (byte) 102, (byte) 130, (byte) 194, (byte) 113, (byte) 135, (byte) 98, (byte) 101, (byte) 108, 
        (byte) 104, (byte) 102, (byte) 226, (byte) 60, (byte) 232, (byte) 72
        })]
    private object nextObjectRootsForStructureMember (
			dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement
			structureElement)
    {
        // A member the calculator accepts is taken. Its own next roots are tried first through the
        // mutual recursion with nextObjectRoots, and any non-null answer is passed up unchanged,
        // whether element or iterator; the member itself is the fallback when there are none.
        if (getCalculator().isCompatible(structureElement))
        {
            //success, return value:
            object nextElement = nextObjectRoots(structureElement);
            if (nextElement == null)
            {
                return structureElement;
            }
            else
            {
                return nextElement;
            }
        }
        else if (structureElement != null && structureElement.hasChildren())
        {
            //there could be more members
            java.util.Iterator memberIter = structureElement.getChildrenExt();
            // A member the calculator rejects is searched depth first through its children, so
            // nested structures are handled to any depth, and the first child subtree with a
            // non-null result wins. A null or childless rejected member gives null.
            while (memberIter.hasNext())
            {
				dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement
					memberElement = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement
					)memberIter.next();
                object nextStructureElement = nextObjectRootsForStructureMember(memberElement);
                if (nextStructureElement != null)
                {
                    return nextStructureElement;
                }
            }
        }
        // Null makes the caller move on to the next member.
        return null;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [IKVM.Attributes.LineNumberTableAttribute(new byte[] {(byte) 160, (byte) 151, (byte) 107, (byte) 118, 
        (byte) 154, (byte) 176, (byte) 98, (byte) 113, (byte) 241, (byte) 69, (byte) 116, (byte) 110, 
        (byte) 140, (byte) 105, (byte) 99, (byte) 102, (byte) 108, (byte) 106, (byte) 101, (byte) 170, 
        (byte) 114, (byte) 139, (byte) 125, (byte) 113, (byte) 99, (byte) 229, (byte) 58, (byte) 236, 
        (byte) 74, (byte) 103, (byte) 100, (byte) 132, (byte) 101, (byte) 105, (byte) 108, (byte) 100, 
        (byte) 107, (byte) 236, (byte) 32, (byte) 236, (byte) 101, (byte) 102, (byte) 144, (byte) 104, 
        (byte) 131, (byte) 117, (byte) 105, (byte) 111, (byte) 108, (byte) 119, (byte) 101, (byte) 104, 
        (byte) 107, (byte) 105, (byte) 111, (byte) 232, (byte) 54, (byte) 236, (byte) 79
        })]
    private int[] getDetailIndices (
			dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement
			searchFocusElement)
    {
        // Leaf band: a focus element with no result tuple contributes its first tuple's axis
        // index; otherwise a fresh empty array is returned. For example, a focus element in axis
        // tuple 7 with no result tuple gives {7}.
        if (this.subObjects == null)
        {
            if(this.focusElement != null && this.resultTuple == null)
            {
                return new int[] {this.focusElement.getFirstTuple().getAxisIndex()};
            }
            return (int[]) java.lang.Object.instancehelper_clone(
                EMPTY_DETAIL_INDICES);
        }
        // Two passes. The first marks the active entries and counts the indices they contribute,
        // keeping each sub-band's array in the local indices array. The second copies them in list
        // order into an array of exactly that size.
        int count = 0;
        bool[] activeObjects = new bool[this.subObjects.size()];
        object[] indices = new object[this.subObjects.size()];
        for (int i = 0;
			i < this.subObjects.size(); i++)
        {
            object subObject = this.subObjects.get(i);
            if (subObject is dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple)
            {
				dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple
					axisTuple = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple
					)subObject;
                // Only elements after the search focus element's index are examined; with no
                // search focus element the whole tuple is checked. For example, a focus at index 1
                // in a four-element tuple checks positions 2 and 3.
                int offset = 0;
                if (searchFocusElement != null)
                {
                    if (searchFocusElement !=
                        this.focusElement)
                    {
                        offset = searchFocusElement.getIndex() + 1;
                    }
                    else
                    {
                        offset = searchFocusElement.getIndex() + 1;
                    }
                }
                int tupleSize = axisTuple.size();
                for (int pos = offset; pos < tupleSize; pos++)
                {
					dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement
						element = axisTuple.getElement(pos);
                    // A tuple drops out when any examined element is expanded, has children and
                    // has a characteristic that is not a structure; a tuple that survives adds one
                    // detail index.
                    if (element.getDrillState() ==
                        dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState
							.EXPANDED && element.hasChildren() && !element.getCharacteristic().isStructure())
                    {
                        axisTuple = null;
                        break;
                    }
                }
                if(axisTuple != null)
                {
                    count++;
                    activeObjects[i] = true;
                }
            }
            else
            {
				dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.CalculationBand
					subBand = (dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.CalculationBand
					)subObject;
                // A sub-band counts only when its class opts in through
                // isUseForDetailsCalculation. Its detail indices are computed recursively with the
                // same search focus element and kept for the copy pass.
                if (subBand.isUseForDetailsCalculation())
                {
                    activeObjects[i] = true;
                    indices[i] = subBand.getDetailIndices(searchFocusElement);
                    count += ((int[])indices[i]).Length;
                }
            }
        }
        // Nothing active: a clone of the shared empty array is returned, so each caller gets its
        // own zero-length array.
        if (count == 0)
        {
            return (int[]) java.lang.Object.instancehelper_clone(
                EMPTY_DETAIL_INDICES);
        }

        int[] ret = new int[count];
        int j = 0;
        for (int i = 0;
			i < this.subObjects.size(); i++)
        {
            if (activeObjects[i])
            {
                object subObject = this.subObjects.get(i);
                if (subObject is dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple)
                {
					dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple
						axisTuple = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple
						)subObject;
                    // An active tuple contributes its axis index and an active sub-band its stored
                    // array, in list order. For example, entries tuple 3, band {5,6} and tuple 9,
                    // all active, give {3,5,6,9}.
                    ret[j++] = axisTuple.getAxisIndex();
                }
                else
                {
					dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.CalculationBand
						subBand = (dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.CalculationBand
						)subObject;
					int[] indi = ((int[])indices
						[i]);
                    if (indi.Length > 0)
                    {
                        java.lang.System2.arraycopy(indi, 0, ret, j, indi.Length);
                        j += indi.Length;
                    }
                }
            }
        }
        return ret;
    }

    /// <summary>
    /// The base answer excludes every sub-band from detail indices; a subclass returns true to
    /// include its own.
    /// </summary>
    protected internal virtual bool isUseForDetailsCalculation()
    {
        return false;
    }

    /// <summary>
    /// Determines the sub bands of this band.
    /// </summary>
    /// <returns>Returns the subbands of this band, i.e. the sub bands.</returns>
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [IKVM.Attributes.LineNumberTableAttribute(new byte[] {(byte) 161, (byte) 134, (byte) 139, (byte) 139, 
        (byte) 98, (byte) 115, (byte) 109, (byte) 107, (byte) 104, (byte) 107, (byte) 127, (byte) 0, 
        (byte) 100, (byte) 101, (byte) 235, (byte) 56, (byte) 232, (byte) 77, (byte) 108, (byte) 103, 
        (byte) 98, (byte) 116, (byte) 110, (byte) 108, (byte) 105, (byte) 107, (byte) 127, (byte) 0, 
        (byte) 115, (byte) 101, (byte) 105, (byte) 114, (byte) 230, (byte) 54, (byte) 236, (byte) 79, 
        (byte) 101, (byte) 172
        })]
    public virtual CalculationBand[] getSubBands ()
    {
        // Computed once and cached, with tuple entries skipped. A sub-band is kept whole when it
        // has a result tuple, is a leaf or has alternative grouping; otherwise it is replaced by
        // its own flattened sub-bands.
        if (this.subBands == null)
        {
            if (this.subObjects != null)
            {
                // The first pass counts slots so the array is sized exactly. For example, a band
                // with a result tuple followed by a band without one that holds two leaf bands
                // gives size 1 + 2 = 3.
                int
                size = 0;
                for (int i = 0;
				i < this.subObjects.size(); i++)
                {
                    object subObject = this.subObjects.get(i);
                    if (subObject is dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.CalculationBand)
                    {
						dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.CalculationBand
							subBand = (dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.CalculationBand
							)subObject;
                        bool alternativeGrouping = this.hasAlternativeGrouping(this, subBand);
                        if (subBand.getResultTuple() != null || subBand.subObjects == null || alternativeGrouping)
                        {
                            size++;
                        }
                        else
                        {
                            size += subBand.getSubBands().Length;
                        }
                    }
                }
                // The fill pass applies the same test in the same order; the two tests must stay
                // identical, or the copy overruns the array or leaves null slots.
                this.subBands = new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.CalculationBand
                    [size];
                if (size > 0)
                {
                    int j = 0;
                    for (int i = 0;
					i < this.subObjects.size(); i++)
                    {
                        object subObject = this.subObjects.get(i);
                        if (subObject
                            is dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.CalculationBand)
                        {
							dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.CalculationBand
								subBand = (dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.CalculationBand
								)subObject;
                            bool alternativeGrouping = this.hasAlternativeGrouping(this, subBand);
                            if (subBand.getResultTuple() != null || subBand.subObjects == null || alternativeGrouping)
                            {
                                this.subBands[j++] = (dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.CalculationBand)
                                    subObject;
                            }
                            else
                            {
								dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.CalculationBand[]
									subSubBands = subBand.getSubBands();
                                java.lang.System2.arraycopy(subSubBands, 0, this.subBands, j, subSubBands.Length);
                                j += subSubBands.Length;
                            }
                        }
                    }
                }
            }
            else
            {
                // With no sub-objects an empty array is cached, so later calls skip the work.
                this.subBands = new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.CalculationBand
                    [0];
            }
        }
        return this.subBands;
    }

    /// <summary>
    /// Determines if the sub bands has a next object from band.
    /// </summary>
    /// <returns>
    /// <code>TRUE</code> if subbands have a next object,
    /// <code>FALSE</code> otherwise.
    /// </returns>
        
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [IKVM.Attributes.LineNumberTableAttribute(new byte[] {(byte) 160, (byte) 250, (byte) 103, (byte) 113, 
        (byte) 114, (byte) 130, (byte) 108, (byte) 226, (byte) 59, (byte) 232, (byte) 72
        })]
    public virtual bool hasNextObjectSubBands ()
    {
		// True as soon as any flattened sub-band, at any depth, has a characteristic reference
		// different from the band directly above it. Bands sharing the characteristic all the way
		// down give false, as does a band without sub-bands.
		dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.CalculationBand[]
			subBands = this.getSubBands();
        for
		(int i = 0;
			i < subBands.Length; i++)
        {
			dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.CalculationBand
				subBand = subBands[i];
            if (this.characteristic != subBand.characteristic)
            {
                return true;
            }
            if (subBand.hasNextObjectSubBands())
            {
                return true;
            }
        }
        return false;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [IKVM.Attributes.LineNumberTableAttribute(new byte[] {(byte) 161, (byte) 84, (byte) 108, (byte) 105, 
        (byte) 103, (byte) 130, (byte) 104, (byte) 103, (byte) 127, (byte) 12
        })]
    private bool isDataCellInvalidForCurrentTuple (
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDataCell dataCell)
    {
        // The caller must ensure focusElement is set. The check looks at the last element of the
        // focus element's first tuple, and an empty tuple counts as invalid.
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple
            axisTuple = this.focusElement.getFirstTuple();
        int pos = axisTuple.size() - 1;
        if (pos < 0)
        {
            return true;
        }
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement
			lastElement = axisTuple.getElement(pos);
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic structure =
			lastElement.getCharacteristic();
        // The cell is invalid only when that last element belongs to a structure and the data
        // cell's member for that structure differs from the element's member; a last element that
        // is not a structure always passes.
        bool wrongDataCell = structure.isStructure() && dataCell.getStructureMember(
            (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructure)
			structure) != lastElement.getCharacteristicMember();
        return wrongDataCell;
    }

    /// <summary>
    /// Determines if the subBand has a alternative grouping level defined.
    /// </summary>
    /// <param name="band">The band that contains the subBand.</param>
    /// <param name="subBand">The subBand which should be checked.</param>
    /// <returns>
    /// <code>TRUE</code> if alternative grouping level is defined,
    /// <code>FALSE</code> otherwise.
    /// </returns>
        
    protected internal virtual bool hasAlternativeGrouping (
        CalculationBand band, CalculationBand subBand)
    {
        // The base answer is false. When an override answers true, getSubBands keeps the sub-band
        // whole and getIndices leaves its indices out.
        return false;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [IKVM.Attributes.LineNumberTableAttribute(new byte[] {(byte) 161, (byte) 14, (byte) 118, (byte) 107, 
        (byte) 107, (byte) 127, (byte) 7, (byte) 104, (byte) 102, (byte) 107, (byte) 101, (byte) 159, 
        (byte) 0, (byte) 101, (byte) 139, (byte) 133, (byte) 130, (byte) 115, (byte) 110, (byte) 108, 
        (byte) 100, (byte) 101, (byte) 105, (byte) 107, (byte) 127, (byte) 53, (byte) 108, (byte) 100, 
        (byte) 157, (byte) 101, (byte) 103, (byte) 236, (byte) 50, (byte) 235, (byte) 83, (byte) 108, 
        (byte) 130, (byte) 117, (byte) 111, (byte) 108, (byte) 120, (byte) 101, (byte) 105, (byte) 107, 
        (byte) 127, (byte) 53, (byte) 108, (byte) 120, (byte) 157, (byte) 101, (byte) 103, (byte) 106, 
        (byte) 114, (byte) 230, (byte) 48, (byte) 239, (byte) 86
        })]
    public virtual int[] getIndices (
			dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDataCell
			dataCell)
    {
        // Read from the data cell's selector properties on every call, but used only while the
        // cache is being filled.
        bool listCalcGroupLevelOld = dataCell.getSelector().getProperties().getBooleanValue(
            dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.PROPERTY_BICS_LIST_CALC_GROUP_LEVEL_OLD);
        if (this.indices == null)
        {
            // Leaf band: one index when the focus element lies within one tuple and the data cell
            // matches that tuple's structure member, otherwise the shared empty array.
            if (this.subObjects == null)
            {
                if (this.focusElement != null && this.focusElement.getFirstTuple() ==
                    this.focusElement.getLastTuple())
                {
                    if (isDataCellInvalidForCurrentTuple(dataCell))
                    {
                        this.indices = EMPTY_DETAIL_INDICES;
                    }
                    else
                    {
                        this.indices = new int[] {this.focusElement.getFirstTuple().getAxisIndex()};
                    }
                }
                else
                {
                    this.indices = EMPTY_DETAIL_INDICES;
                }
            }
            else
            {
                //sum up size of all sub bands and tuples:
                int size = 0;
                // Counting pass. A tuple, or a sub-band with a result tuple, counts one; any other
                // sub-band counts the length of its recursive indices unless it is skipped.
                for (int i = 0;
					i < this.subObjects.size(); i++)
                {
					object subObject = this.subObjects.get(
						i);
                    if (subObject is dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple)
                    {
                        size++;
                    }
                    else
                    {
						dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.CalculationBand
							subBand = (dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.CalculationBand
							)subObject;
                        bool alternativeGrouping = this.hasAlternativeGrouping(
                            this, subBand);
                        // Set when the sub-band has a characteristic, has a focus element within
                        // one tuple, and shows its results conditionally.
                        bool alternativeGroupingActiveInSubBand = subBand.characteristic != null && subBand.focusElement != null && subBand.focusElement.getFirstTuple() == subBand.focusElement.getLastTuple() && subBand.characteristic.getResultVisibility() == dramevel.ip.bi.bics.dataaccess.@base.constants.Visibility.CONDITIONAL;
                        if (subBand.resultTuple != null)
                        {
                            size++;
                        }
                        else
                        {
                            // Such a sub-band is skipped entirely when the old group-level
                            // property is off and the data cell applies detail calculation to
                            // results; with the property on, it follows the usual rules.
                            if (!listCalcGroupLevelOld
								&& alternativeGroupingActiveInSubBand && dataCell.applyDetailCalculationToResults())
                            {
                                continue;
                            }
                            // A sub-band with alternative grouping contributes nothing.
                            if (!alternativeGrouping)
                            {
                                size += subBand.getIndices(dataCell).Length;
                            }
                        }
                    }
                }
                // The fill pass repeats the counting tests in the same order, so j ends exactly at
                // size. For example, a tuple at axis 2, a sub-band with a result tuple at axis 8
                // and a plain sub-band returning {4,5} give {2,8,4,5}.
                this.indices = new int[size];
                int j = 0;
                for (int i = 0;
					i < this.subObjects.size(); i++)
                {
					object obj = this.subObjects.get(
						i);
                    if (obj is dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple)
                    {
                        this.indices[j++] = ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple)obj)
                            .getAxisIndex();
                    }
                    else
                    {
						dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.CalculationBand
							subBand = (dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.CalculationBand
							)obj;
                        bool alternativeGrouping = this.hasAlternativeGrouping(
                            this, subBand);
                        bool alternativeGroupingActiveInSubBand = subBand.characteristic != null && subBand.focusElement != null && subBand.focusElement.getFirstTuple() == subBand.focusElement.getLastTuple() && subBand.characteristic.getResultVisibility() == dramevel.ip.bi.bics.dataaccess.@base.constants.Visibility.CONDITIONAL;
                        if (subBand.resultTuple != null)
                        {
                            this.indices[j++] = subBand.resultTuple.getAxisIndex();
                        }
                        else
                        {
                            if (listCalcGroupLevelOld == false && alternativeGroupingActiveInSubBand && dataCell.applyDetailCalculationToResults())
                            {
                                continue;
                            }
                            if (!alternativeGrouping)
                            {
								// This recursive call returns the sub-band's own cache, filled
								// with the same data cell during the counting pass.
								int[] subIndices = subBand.getIndices(dataCell);
                                java.lang.System2.arraycopy(subIndices, 0, this.indices, j, subIndices.Length);
                                j += subIndices.Length;
                            }
                        }
                    }
                }
            }
        }
        return this.indices;
    }

    /// <summary>
    /// Determines if the band contains sub bands.
    /// </summary>
    /// <returns>
    /// <code>TRUE</code> if band contains sub bands,
    /// <code>FALSE</code> otherwise.
    /// </returns>
        
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [IKVM.Attributes.LineNumberTableAttribute((ushort) 355)]
    public virtual bool hasSubBands ()
    {
        // Forces getSubBands to compute and cache the flattened array.
        if (this.getSubBands().Length > 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Returns the sub bands per level in the given level list.
    /// </summary>
    /// <param name="bandLevel">The current level of the band.</param>
    /// <param name="levelList">
    /// The list which stores subbands per level as a list of bands of
    /// that level.
    /// </param>
     
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [IKVM.Attributes.SignatureAttribute("(ILjava/util/List<Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/con" +
        "sumer/impl/queryview/resultset/calculation/CalculationBand;>;>;)V")]
    [IKVM.Attributes.LineNumberTableAttribute(new byte[] {(byte) 161, (byte) 103, (byte) 140, (byte) 213, 
        (byte) 109, (byte) 168, (byte) 139, (byte) 110, (byte) 109, (byte) 173, (byte) 103, (byte) 100, 
        (byte) 118, (byte) 41, (byte) 204
        })]
    public virtual void getSubBandsPerLevel (int bandLevel, java.util.List
        levelList)
    {
        // levelList must already hold a list for bandLevel. The band adds itself there, creates
        // the next level's list if this is the deepest level so far, and recurses depth first, so
        // each level list receives its bands in tree order.
        if (levelList.size() < bandLevel)
        {
            dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException.fly();
            throw java.lang.Throwable.__unmap(new dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException("No container for current level avai" +
                "lable!"));
        }

        java.util.List levelBands = (java.util.List)levelList.get(bandLevel);
        levelBands.add(this);

        if (this.hasSubBands())
        {
            if (levelList.size() == bandLevel + 1)
            {
                // Initial capacity only. A band at level 2 with 3 sub-bands reserves 3 * 10 * 2 =
                // 60 slots, and at level 0 the capacity is 0.
                int capacity = this.getSubBands().Length * 10 * bandLevel;
                //create level band container for next level, if not yet available:
                levelList.add(new java.util.ArrayList(capacity));
            }
            foreach (dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.CalculationBand band in this.getSubBands())
            {
                band.getSubBandsPerLevel(bandLevel + 1, levelList);
            }
        }
    }

    /// <summary>
    /// Returns the resultTuple, this is the <code>IRsAxisTuple</code> for the result
    /// measure for the corresponding <code>CalculationBand</code> (the result band)
    /// </summary>
    /// <returns>
    /// The <code>IRsAxisTuple</code> as <code>IResultSetAxisTuple</code>
    /// </returns>
    public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple getResultTuple()
    {
        return this.resultTuple;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [IKVM.Attributes.LineNumberTableAttribute((ushort) 24)]
    public CalculationBand()
        : base()
    {
    }

    [IKVM.Attributes.LineNumberTableAttribute((ushort) 27)]
    static CalculationBand()
    {
        {
            // Created once for the type and shared by all bands.
            emptyDetailIndices = new int[0];
        }
    }

    /// <summary>
    /// Adds elements to band.
    /// </summary>
    /// <param name="elements">Iterator of elements to add.</param>
    /// 
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [IKVM.Attributes.SignatureAttribute("(Ljava/util/Iterator<+Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/resul" +
        "tset/IRsAxisTupleElement;>;)V")]
    [IKVM.Attributes.LineNumberTableAttribute(new byte[] {(byte) 6, (byte) 101, (byte) 108, (byte) 7, 
        (byte) 200
        })]
    protected internal virtual void addElements (java.util.Iterator
        elements)
    {
        // Each element from the iterator passes through the subclass's addElement in iteration
        // order.
        while (elements.hasNext())
        {
			dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement
				element = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement
				)elements.next();
            this.addElement(element);
        }
    }

    /// <summary>
    /// Determines if the given element represents a result element, e.g. Calculated Key Figure or
    /// Restricted Keyfigure.
    /// </summary>
    /// <param name="element">
    /// The element which should be checked.
    /// </param>
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [IKVM.Attributes.LineNumberTableAttribute((ushort) 76)]
    protected internal virtual bool isResult (dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement
        element)
    {
        // Decided by the type of the element's characteristic member, not by the element itself.
        return element.getCharacteristicMember().getType().isResult();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [IKVM.Attributes.LineNumberTableAttribute(new byte[] {(byte) 35, (byte) 104, (byte) 102, (byte) 107, 
        (byte) 108, (byte) 101, (byte) 103, (byte) 101, (byte) 49, (byte) 232, (byte) 69
        })]
    protected internal virtual void processStructureElement (
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement element)
    {
        // Adds whatever nextObjectRoots finds: a single element directly, or every element of the
        // returned iterator. Null adds nothing.
        object next = this.nextObjectRoots(element);
        if (next != null)
        {
            if (next
                is dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement)
            {
                this.addElement((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement)next);
            }
            else
            {
                java.util.Iterator iter = (java.util.Iterator)next;
                while (iter.hasNext())
                {
                    this.addElement((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement)iter.next());
                }
            }
        }
    }

    /// <summary>
    /// Get the result measure as <code>IRsAxisTuple</code>.
    /// </summary>
    /// <param name="element">
    /// The <code>IRsAxisTupleElement</code> which should be searched.
    /// </param>
    /// <returns>The result measure.</returns>

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [IKVM.Attributes.LineNumberTableAttribute(new byte[] {(byte) 57, (byte) 98, (byte) 103, (byte) 135, 
        (byte) 113, (byte) 98, (byte) 101, (byte) 103, (byte) 133, (byte) 135, (byte) 99
        })]
    protected internal virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple
        getResultTuple (dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement
        element)
    {
        // Walks the tuples the element spans, from its first to its last through nextTuple, and
        // returns the first one the calculator accepts. The walk also stops if nextTuple gives
        // null, and null is returned when no tuple matches.
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple
            result = null;
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple
			tuple = element.getFirstTuple();
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple
			lastTuple = element.getLastTuple();
        do
        {
            if (this.getCalculator().isCompatible(tuple))
            {
                result = tuple;
                break;
            }
            if (tuple == lastTuple)
            {
                break;
            }
            tuple = tuple.nextTuple();
        }
        while (tuple != null);
        return result;
    }

    /// <summary>
    /// Determines if this band has result tuple.
    /// </summary>
    /// <returns>
    /// Returns <code>TRUE</code> if this band has result tuple,
    /// <code>FALSE</code> otherwise.
    /// </returns>
    public virtual bool hasResultTuple()
    {
        if (resultTuple != null)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Returns the focus characteristic.
    /// </summary>
    /// <returns>The focus characteristic.</returns>
    public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic
        getCharacteristic()
    {
        return this.characteristic;
    }

    /// <summary>
    /// Determines all detail indices for the results inside this band.
    /// </summary>
    /// <returns>Returns the detail indices.</returns>
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [IKVM.Attributes.LineNumberTableAttribute(new byte[] {(byte) 160, (byte) 137, (byte) 107, (byte) 146
        })]
    public virtual int[] getDetailIndices ()
    {
        // Computed from the band's own focus element on first call and cached; later calls return
        // the same array.
        if (this.detailIndices == null)
        {
            this.detailIndices = this.getDetailIndices(this.focusElement);
        }
        return this.detailIndices;
    }

    /// <summary>
    /// Determines if the element is a regular leaf, i.e. contains indices.
    /// </summary>
    /// <param name="element">The element which needs to checked.</param>
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [IKVM.Attributes.LineNumberTableAttribute(new byte[] {(byte) 161, (byte) 194, (byte) 113, (byte) 149
        })]
    protected internal virtual void checkLeafElement (
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement
        element)
    {
        // A leaf element must lie within one tuple; an element spanning several tuples raises a
        // programming-error exception.
        if (element.getFirstTuple() != element.getLastTuple())
        {
            dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException.fly();
            throw java.lang.Throwable.__unmap(new dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException("Invalid list calc leaf: First and" +
                " last tuple are different!"));
        }
    }
}
}
