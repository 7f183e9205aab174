/*
 * Collects the layout pieces that make up one pivot cell's inner content, together with the cell
 * itself and an optional combined display element. Callers fill the slots through setters and
 * clear all of them with reset before the container is used again. Two methods flatten the slots
 * in the same fixed order: hierarchy items, locked symbol, document symbol, MIME-before, data
 * input items, tuple element input items, text, micro content, MIME-after and sort icon.
 * addToElementArray writes into a caller's array, while getElementList refills and returns one
 * internal list. Null slots and null array entries are skipped in both.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

using java;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.matrix
{

public class InnerContentContainer : java.lang.Object
{
    /// <summary>
    /// The single list that getElementList clears, refills and returns. Every call hands out this
    /// same instance.
    /// </summary>
    [Modifiers(Modifiers.Private | Modifiers.Final), Signature("Ljava/util/List<Lcom/sap/ip/bi/base/application/display/layout/ILayoutInnerContent;>;")]
    private java.util.List m_elementList;

    /// <summary>
    /// The pivot cell this content belongs to. It is only stored and returned here, and it plays no
    /// part in flattening.
    /// </summary>
    private dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell.IPivotCell m_cell;

    private dramevel.ip.bi.@base.application.display.element.IDisplayElement combinedContent;

    private dramevel.ip.bi.@base.application.display.layout.ILayoutInnerContent textContent;

    /// <summary>
    /// The array-valued slots can hold null entries. Both flattening methods skip them, so nulls
    /// never reach the output.
    /// </summary>
    private dramevel.ip.bi.@base.application.display.layout.ILayoutInnerContent[] dataInputContent;

    private dramevel.ip.bi.@base.application.display.layout.ILayoutInnerContent[] tupleElementInputContent;

    private dramevel.ip.bi.@base.application.display.layout.ILayoutInnerContent[] hierarchyContent;

    private dramevel.ip.bi.@base.application.display.layout.ILayoutInnerContent exceptionSymbolContent;

    private dramevel.ip.bi.@base.application.display.layout.ILayoutInnerContent docSymbolContent;

    private dramevel.ip.bi.@base.application.display.layout.ILayoutInnerContent lockedSymbolContent;

    private dramevel.ip.bi.@base.application.display.layout.ILayoutInnerContent microContent;

    private dramevel.ip.bi.@base.application.display.layout.ILayoutInnerContent sortIconContent;

    private dramevel.ip.bi.@base.application.display.layout.ILayoutInnerContent mimeBeforeTextContent;

    private dramevel.ip.bi.@base.application.display.layout.ILayoutInnerContent mimeAfterTextContent;

    private dramevel.ip.bi.@base.application.display.layout.ILayoutInnerContent blankSpanContent;

    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(new byte[] { 159, 157, 232, 99, 235, 29 })]
    public InnerContentContainer()
    {
        m_elementList = new java.util.ArrayList();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(new byte[] { 161, 8, 133, 101, 36, 204, 196, 107, 135, 115, 103, 9, 235, 71, 107, 173, 107, 173, 107, 173, 107, 135, 115, 103, 9, 235, 71, 107, 135, 115, 103, 9, 235, 71, 107, 173, 107, 173, 107, 237, 69, 139, 141 })]
    public virtual void addToElementArray(dramevel.ip.bi.@base.application.display.layout.ILayoutInnerContent[] innerContentArray)
    {
        // Finds the first slot after the last non-null entry and starts writing there. For [a, b,
        // null, null] the scan stops at index 1 and writing starts at 2. For an all-null array it
        // starts at 0. A null that sits before a non-null entry, as in [a, null, c, null], is left
        // in place and writing starts at 3.
        int index = innerContentArray.Length - 1;
        while (index >= 0 && innerContentArray[index] == null)
        {
            index--;
        }
        index++;

        // The order below must stay the same as in getElementList, because both produce the same
        // sequence.
        if( ( this ).getHierarchyContent() != null ) {
            foreach (dramevel.ip.bi.@base.application.display.layout.ILayoutInnerContent layoutItem in ( this ).getHierarchyContent()) {
                if( layoutItem != null ) {
                    // There is no bounds check. If the array has too few free slots after the last
                    // filled one, an IndexOutOfRangeException is thrown and the entries already
                    // written stay in the array.
                    innerContentArray[ index ] = layoutItem;
                    index++;
                }
            }
        }
        if( ( this ).getLockedSymbolContent() != null ) {
            innerContentArray[ index ] = ( this ).getLockedSymbolContent();
            index++;
        }
        if( ( this ).getDocSymbolContent() != null ) {
            innerContentArray[ index ] = ( this ).getDocSymbolContent();
            index++;
        }
        if( ( this ).getMimeBeforeTextContent() != null ) {
            innerContentArray[ index ] = ( this ).getMimeBeforeTextContent();
            index++;
        }
        if( ( this ).getDataInputContent() != null ) {
            foreach (dramevel.ip.bi.@base.application.display.layout.ILayoutInnerContent layoutItem in ( this ).getDataInputContent()) {
                if( layoutItem != null ) {
                    innerContentArray[ index ] = layoutItem;
                    index++;
                }
            }
        }
        if( ( this ).getTupleElementInputContent() != null ) {
            foreach (dramevel.ip.bi.@base.application.display.layout.ILayoutInnerContent layoutItem in ( this ).getTupleElementInputContent()) {
                if( layoutItem != null ) {
                    innerContentArray[ index ] = layoutItem;
                    index++;
                }
            }
        }
        // Text comes after all input pieces and before the trailing micro content, MIME-after and
        // sort icon.
        if( ( this ).getTextContent() != null ) {
            innerContentArray[ index ] = ( this ).getTextContent();
            index++;
        }
        if( ( this ).getMicroContent() != null ) {
            innerContentArray[ index ] = ( this ).getMicroContent();
            index++;
        }
        if( ( this ).getMimeAfterTextContent() != null ) {
            innerContentArray[ index ] = ( this ).getMimeAfterTextContent();
            index++;
        }
        if( ( this ).getSortIconContent() != null ) {
            innerContentArray[ index ] = ( this ).getSortIconContent();
            index++;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(new byte[] { 6, 103, 103, 103, 103, 103, 103, 103, 103, 103, 103, 103, 103, 103, 107 })]
    public virtual void reset()
    {
        // Clears the cell, the combined content, the single-piece slots and the three arrays. It
        // also clears the shared list, so a list previously returned by getElementList becomes
        // empty.
        m_cell = null;
        combinedContent = null;
        textContent = null;
        dataInputContent = null;
        tupleElementInputContent = null;
        hierarchyContent = null;
        exceptionSymbolContent = null;
        docSymbolContent = null;
        lockedSymbolContent = null;
        microContent = null;
        sortIconContent = null;
        mimeBeforeTextContent = null;
        mimeAfterTextContent = null;
        m_elementList.clear();
    }

    public virtual void setCell(dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell.IPivotCell cell)
    {
        m_cell = cell;
    }

    public virtual void setDocSymbolContent(dramevel.ip.bi.@base.application.display.layout.ILayoutInnerContent docSymbolContent)
    {
        this.docSymbolContent = docSymbolContent;
    }

    public virtual void setLockedSymbolContent(dramevel.ip.bi.@base.application.display.layout.ILayoutInnerContent lockedSymbolContent)
    {
        this.lockedSymbolContent = lockedSymbolContent;
    }

    public virtual void setDataInputContent(dramevel.ip.bi.@base.application.display.layout.ILayoutInnerContent[] dataInputContent)
    {
        this.dataInputContent = dataInputContent;
    }

    public virtual void setTupleElementInputContent(dramevel.ip.bi.@base.application.display.layout.ILayoutInnerContent[] inputContent)
    {
        tupleElementInputContent = inputContent;
    }

    public virtual void setTextContent(dramevel.ip.bi.@base.application.display.layout.ILayoutInnerContent textContent)
    {
        this.textContent = textContent;
    }

    /// <summary>
    /// Blank span content is stored and returned but is not placed by addToElementArray or
    /// getElementList.
    /// </summary>
    public virtual void setBlankSpanContent(dramevel.ip.bi.@base.application.display.layout.ILayoutInnerContent blankSpanContent)
    {
        this.blankSpanContent = blankSpanContent;
    }

    public virtual void setHierarchyContent(dramevel.ip.bi.@base.application.display.layout.ILayoutInnerContent[] hierarchyContent)
    {
        this.hierarchyContent = hierarchyContent;
    }

    public virtual void setSortIconContent(dramevel.ip.bi.@base.application.display.layout.ILayoutInnerContent sortIconContent)
    {
        this.sortIconContent = sortIconContent;
    }

    public virtual void setMimeBeforeTextContent(dramevel.ip.bi.@base.application.display.layout.ILayoutInnerContent mimeBeforeTextContent)
    {
        this.mimeBeforeTextContent = mimeBeforeTextContent;
    }

    public virtual void setMimeAfterTextContent(dramevel.ip.bi.@base.application.display.layout.ILayoutInnerContent mimeAfterTextContent)
    {
        this.mimeAfterTextContent = mimeAfterTextContent;
    }

    public virtual dramevel.ip.bi.@base.application.display.layout.ILayoutInnerContent[] getHierarchyContent()
    {
        return hierarchyContent;
    }

    public virtual dramevel.ip.bi.@base.application.display.layout.ILayoutInnerContent getLockedSymbolContent()
    {
        return lockedSymbolContent;
    }

    public virtual dramevel.ip.bi.@base.application.display.layout.ILayoutInnerContent getDocSymbolContent()
    {
        return docSymbolContent;
    }

    public virtual dramevel.ip.bi.@base.application.display.layout.ILayoutInnerContent getMimeBeforeTextContent()
    {
        return mimeBeforeTextContent;
    }

    public virtual dramevel.ip.bi.@base.application.display.layout.ILayoutInnerContent[] getDataInputContent()
    {
        return dataInputContent;
    }

    public virtual dramevel.ip.bi.@base.application.display.layout.ILayoutInnerContent[] getTupleElementInputContent()
    {
        return tupleElementInputContent;
    }

    public virtual dramevel.ip.bi.@base.application.display.layout.ILayoutInnerContent getTextContent()
    {
        return textContent;
    }

    public virtual dramevel.ip.bi.@base.application.display.layout.ILayoutInnerContent getMicroContent()
    {
        return microContent;
    }

    public virtual dramevel.ip.bi.@base.application.display.layout.ILayoutInnerContent getMimeAfterTextContent()
    {
        return mimeAfterTextContent;
    }

    public virtual dramevel.ip.bi.@base.application.display.layout.ILayoutInnerContent getSortIconContent()
    {
        return sortIconContent;
    }

    /// <summary>
    /// Exception symbol content is kept only for its getter. Neither flattening method includes it.
    /// </summary>
    public virtual void setExceptionSymbolContent(dramevel.ip.bi.@base.application.display.layout.ILayoutInnerContent exceptionSymbolContent)
    {
        this.exceptionSymbolContent = exceptionSymbolContent;
    }

    public virtual dramevel.ip.bi.@base.application.display.layout.ILayoutInnerContent getExceptionSymbolContent()
    {
        return exceptionSymbolContent;
    }

    public virtual void setMicroContent(dramevel.ip.bi.@base.application.display.layout.ILayoutInnerContent microContent)
    {
        this.microContent = microContent;
    }

    public virtual dramevel.ip.bi.@base.application.display.layout.ILayoutInnerContent getBlankSpanContent()
    {
        return blankSpanContent;
    }

    public virtual dramevel.ip.bi.@base.application.display.element.IDisplayElement getCombinedContent()
    {
        return combinedContent;
    }

    /// <summary>
    /// Combined content is a display element rather than a layout piece, and it is separate from
    /// the flattened sequence.
    /// </summary>
    public virtual void setCombinedContent(dramevel.ip.bi.@base.application.display.element.IDisplayElement combinedContent)
    {
        this.combinedContent = combinedContent;
    }

    public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell.IPivotCell getCell()
    {
        return m_cell;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Signature("()Ljava/util/List<Lcom/sap/ip/bi/base/application/display/layout/ILayoutInnerContent;>;")]
    [LineNumberTable(new byte[] { 160, 192, 139, 107, 135, 113, 103, 14, 232, 71, 107, 178, 107, 178, 107, 178, 107, 135, 113, 103, 14, 232, 71, 107, 135, 113, 103, 14, 232, 71, 107, 178, 107, 178, 107, 242, 69, 139, 178 })]
    public virtual java.util.List getElementList()
    {
        // Clearing first keeps repeated calls from adding the same pieces twice. As a result, a
        // caller that holds the list from an earlier call sees its contents replaced.
        m_elementList.clear();
        if( ( this ).getHierarchyContent() != null ) {
            foreach (dramevel.ip.bi.@base.application.display.layout.ILayoutInnerContent layoutItem in ( this ).getHierarchyContent()) {
                if( layoutItem != null ) {
                    m_elementList.add( layoutItem );
                }
            }
        }
        if( ( this ).getLockedSymbolContent() != null ) {
            m_elementList.add( ( this ).getLockedSymbolContent() );
        }
        if( ( this ).getDocSymbolContent() != null ) {
            m_elementList.add( ( this ).getDocSymbolContent() );
        }
        if( ( this ).getMimeBeforeTextContent() != null ) {
            m_elementList.add( ( this ).getMimeBeforeTextContent() );
        }
        if( ( this ).getDataInputContent() != null ) {
            foreach (dramevel.ip.bi.@base.application.display.layout.ILayoutInnerContent layoutItem in ( this ).getDataInputContent()) {
                if( layoutItem != null ) {
                    m_elementList.add( layoutItem );
                }
            }
        }
        if( ( this ).getTupleElementInputContent() != null ) {
            foreach (dramevel.ip.bi.@base.application.display.layout.ILayoutInnerContent layoutItem in ( this ).getTupleElementInputContent()) {
                if( layoutItem != null ) {
                    m_elementList.add( layoutItem );
                }
            }
        }
        if( ( this ).getTextContent() != null ) {
            m_elementList.add( ( this ).getTextContent() );
        }
        if( ( this ).getMicroContent() != null ) {
            m_elementList.add( ( this ).getMicroContent() );
        }
        if( ( this ).getMimeAfterTextContent() != null ) {
            m_elementList.add( ( this ).getMimeAfterTextContent() );
        }
        if( ( this ).getSortIconContent() != null ) {
            m_elementList.add( ( this ).getSortIconContent() );
        }
        // The internal list is returned rather than a copy. It stays valid only until the next
        // getElementList or reset.
        return m_elementList;
    }
}
}
