/*
 * Builds and holds the tuples of one result-set axis from RFC tables of a query view, and offers
 * data-entry support for new tuples. setup reads the tuple table row by row. Each row carries a
 * 1-based element index that points to a characteristic of the query-view axis. Consecutive rows
 * are grouped into tuples through a buffer holding the latest element per position. Each setup
 * call, like destroy, first clears every earlier tuple list. Every data-entry method throws
 * UnsupportedOperationException unless isDataEntryEnabled holds. That requires data entry on the
 * query view, at least one non-structure characteristic, and support for new data cells in the
 * result set.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset
{
  using Collection = java.util.Collection;
  using Collections = java.util.Collections;
  using IProviderRsAxis = dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsAxis;
  using IProviderRsAxisDataEntrySupport = dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsAxisDataEntrySupport;
  using IProviderRsAxisTuple = dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsAxisTuple;
  using IProviderStructure = dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderStructure;
  using BicsResourceBwRuntimeException = dramevel.ip.bi.bics.dataaccess.resource.impl.bi.exceptions.BicsResourceBwRuntimeException;
  using TupleElementAccessor = dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.fieldaccessors.TupleElementAccessor;
  using MemberAccessor = dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.fieldaccessor.MemberAccessor;
  using MemberPresentationAccessor = dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.fieldaccessor.MemberPresentationAccessor;
  using IDestructible = dramevel.ip.bi.@base.application.@base.impl.IDestructible;
  using IRfcStructure = dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure;
  using IRfcTable = dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable;
  using ArrayList = java.util.ArrayList;
  using Iterator = java.util.Iterator;
  using List = java.util.List;
  using Modifiers = IKVM.Attributes.Modifiers;
  using SignatureAttribute = IKVM.Attributes.SignatureAttribute;

  /// <summary>
  /// Represents the query view axis within the result set.
  /// </summary>
  [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsAxis", "dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsAxisDataEntrySupport", "dramevel.ip.bi.base.application.base.impl.IDestructible"})]
  public class ProviderRsAxis : java.lang.Object, IProviderRsAxis, IProviderRsAxisDataEntrySupport, IDestructible
  {
    // --- DATA MEMBERS ---

    // References
    private ProviderQvAxis qvAxis;

    // The owning result set supplies the field accessors, the query view and the check for new
    // data cells.
    private ProviderResultSet resultSet;

    // Tuples built by setup, in table order. getTuples returns this list itself, not a copy.
    [Signature("Ljava/util/ArrayList<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/resultset/IProviderRsAxisTuple;>;")]
    private ArrayList tuples;

    // Data-entry tuples scanned by hasNewValue, hasInvalidValue and getInvalidValueMessages, and
    // emptied by destroyData.
    [Signature("Ljava/util/ArrayList<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/queryview/resultset/ProviderRsAxisTupleDataEntry;>;")]
    private ArrayList dataEntryTuples;

    [Signature("Ljava/util/ArrayList<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/queryview/resultset/ProviderRsAxisTupleDataEntry;>;")]
    private ArrayList allDataEntryTuplesCreated;

    /// <summary>
    /// {@inheritDoc}
    /// </summary>
    [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/resultset/IProviderRsAxisTuple;>;")]
    public virtual List getTuples()
    {
      return this.tuples;
    }

    /// <seealso cref= dramevel.ip.bi.base.application.base.impl.IDestructible#destroy() </seealso>
    [LineNumberTable(new byte[] { 7, 102 })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual void destroy()
    {
      // Only empties the lists; the references to the result set and the query-view axis are kept.
      this.destroyData();
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="resultSet">
    ///            the owner of this axis. </param>
    /// <param name="qvAxis">
    ///            the corresponding query view axis. </param>
    [LineNumberTable(new byte[] { 159, 189, 104, 103, 103, 107, 107, 107 })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal ProviderRsAxis(ProviderResultSet resultSet, ProviderQvAxis qvAxis)
    {
      // All lists start empty, so getTuples returns an empty list until setup runs.
      this.qvAxis = qvAxis;
      this.resultSet = resultSet;
      this.tuples = new ArrayList();
      this.dataEntryTuples = new ArrayList();
      this.allDataEntryTuplesCreated = new ArrayList();
    }

    /// <summary>
    /// Does the actual job of setting up this axis.
    /// </summary>
    /// <param name="tuples">
    ///            RFC table.</br>
    ///            Table of charateristic values. </param>
    /// <param name="bindings">
    ///            RFC table.</br>
    ///            Table character bindings. </param>
    /// <param name="validations">
    ///            RFC table.</br>
    ///            Table of error messages. </param>
    /// <param name="completeRows">
    ///            total number of rows in result set. </param>
    [LineNumberTable(new byte[] { 26, 134, 173, 108, 231, 71, 109, 109, 110, 136, 99, 99, 102, 131, 103, 173, 173, 112, 139, 137, 106, 181, 103, 111, 174, 104, 105, 38, 235, 71, 104, 105, 101, 163, 103, 127, 2, 167, 132, 231, 29, 239, 102, 104, 106, 181, 103, 111, 142 })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal virtual void setup(IRfcTable tuples, IRfcTable bindings, IRfcTable validations, int completeRows)
    {
      // Clears earlier results first, so a repeated setup replaces the tuples instead of appending
      // to them.
      this.destroyData();
      // completeRows only presizes the list; the actual tuple count comes from the table rows.
      this.tuples.ensureCapacity(completeRows);
      List characteristics = this.qvAxis.getCharacteristics();
      // Each tuple has one position per characteristic of the query-view axis.
      int tupleElementCount = characteristics.size();
      TupleElementAccessor tupleElementAccessor = this.resultSet.getTupleElementAccessor(tuples);
      MemberAccessor memberAccessor = this.resultSet.getMemberAccessor(bindings);
      MemberPresentationAccessor presentationAccessor = this.resultSet.getMemberPresentationAccessor(validations);

      // Holds the current element for each position. A completed tuple is set up from this buffer,
      // and afterwards the positions from the restarting one onward are cleared.
      var tupleElementBuffer = new ProviderRsAxisTupleElement[tupleElementCount];
      // Position of the last element read; -1 means no element has been read yet.
      int tupleElementIndex = -1;
      int index = -1;
      tuples.firstRow(); // start at the beginning
      bool[] beginWrite = null;
      // These flags are created only for two or more characteristics, sized to the binding table.
      // With a single characteristic, null is passed to every element.
      if (tupleElementCount > 1)
      {
        //
        // we need the information where we have hierarchies with
        // hierarchy levels in the middle of the sequence (drill-down-able)
        //
        beginWrite = new bool[bindings.size()];
      }

      ProviderQueryView queryView= resultSet.getQueryView();

      for (int i = 0, length = tuples.size(); i < length; i++)
      {
        // The element index in the table is 1-based and is turned here into a 0-based position in
        // the characteristic list.
        index = tupleElementAccessor.getElementIndex(tuples) - 1;
        // A position not above the previous one starts a new tuple, so the buffered tuple is
        // complete. With three characteristics, indexes 1,2,3,3 give positions 0,1,2,2. At the
        // fourth row the first tuple is added and position 2 is cleared, while positions 0 and 1
        // stay as leading values of the next tuple.
        if (index <= tupleElementIndex)
        {
          // A tuple may only be closed after its last position was filled; otherwise the data is
          // rejected with InvalidAxisTupleElementData.
          if (tupleElementIndex != tupleElementCount - 1)
          {
            BicsResourceBwRuntimeException.hst();
            throw java.lang.Throwable.__unmap(new BicsResourceBwRuntimeException("InvalidAxisTupleElementData"));
          }
          var td = new ProviderRsAxisTuple();
          td.setup(this.resultSet, tupleElementBuffer);
          this.tuples.add(td);
          // Clears the restarting position and every later one, while earlier positions keep their
          // elements for the new tuple.
          if (index < tupleElementCount)
          {
            for (int j = index; j < tupleElementCount; j++)
            {
              tupleElementBuffer[j] = null;
            }
          }
        }
        ProviderRsAxisTupleElement parent;
        // The element at the preceding position becomes the parent, linking each element to the
        // one before it in the tuple. Position 0 has no parent.
        if (index > 0)
        {
          parent = tupleElementBuffer[index - 1];
        }
        else
        {
          parent = null;
        }
        var td1 = new ProviderRsAxisTupleElement();
        // Each element is set up from the current table row, together with the binding and
        // validation tables and the characteristic at its position.
        td1.setup(queryView, 
            parent, tupleElementAccessor, memberAccessor, 
            presentationAccessor, tuples,
            (IProviderQvCharacteristicBase)characteristics.get(index), bindings, validations, beginWrite);

        tupleElementBuffer[index] = td1;
        tupleElementIndex = index;

        // Advances the table cursor. getElementIndex reads the current row, so this step must
        // follow the element setup.
        tuples.nextRow();
      }
      // The loop adds a tuple only when the next one starts, so the final tuple is added here. An
      // empty table leaves index at -1 and adds nothing.
      if (index >= 0)
      {
        if (tupleElementIndex != tupleElementCount - 1)
        {
          BicsResourceBwRuntimeException.hst();
          throw java.lang.Throwable.__unmap(new BicsResourceBwRuntimeException("InvalidAxisTupleElementData"));
        }
        // last tuple
        var td = new ProviderRsAxisTuple();
        td.setup(this.resultSet, tupleElementBuffer);
        this.tuples.add(td);
      }
    }

    /// <summary>
    /// destroys all created data. </summary>
    [LineNumberTable(new byte[] { 12, 107, 107, 107 })]
    private void destroyData()
    {
      this.tuples.clear();
      this.allDataEntryTuplesCreated.clear();
      this.dataEntryTuples.clear();
    }

    /// <seealso cref= dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.
    /// optional.IProviderRsAxisDataEntrySupport#isDataEntryEnabled() </seealso>
    [LineNumberTable(new byte[] { 160, 143, 117, 130, 98, 113, 101, 112, 2, 238, 69 })]
    public virtual bool isDataEntryEnabled()
    {
      // The query view of the axis must allow data entry before the characteristics are checked.
      if (!qvAxis.queryView.isDataEntryEnabled())
      {
        return false;
      }
      int filter = 0;

      List charcList = qvAxis.getCharacteristics();

      //
      // check if there is anything else but structures
      //
      for (Iterator it = charcList.iterator(); it.hasNext() && filter == 0;)
      {
        object elem = it.next();
        if (!(elem is IProviderStructure))
        {
          filter = 1;
        }
      }

      if (filter != 0 && resultSet.supportsNewDataCells())
      {
        return true;
      }
      return false;
    }

    /// <seealso cref= dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.
    /// optional.IProviderRsAxisDataEntrySupport#hasNewValue() </seealso>
    [LineNumberTable(new byte[] { 160, 81, 107, 139, 139, 115, 114, 107, 226, 61, 232, 71 })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual bool hasNewValue()
    {
      if (!this.isDataEntryEnabled())
      {
        throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
      }
      // Returns true as soon as one data-entry tuple reports a new value; an empty list gives
      // false.
      if (this.dataEntryTuples != null)
      {
        for (int i = 0, cnt = this.dataEntryTuples.size(); i < cnt; i++)
        {

          var tuple = (ProviderRsAxisTupleDataEntry)this.dataEntryTuples.get(i);

          if (tuple.hasNewValue())
          {
            return true;
          }
        }
      }
      return false;
    }

    /// <seealso cref= dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.
    /// IProviderRsAxisDataEntrySupport#hasInvalidValue() </seealso>
    [LineNumberTable(new byte[] { 160, 101, 107, 139, 139, 115, 114, 107, 226, 61, 232, 71 })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual bool hasInvalidValue()
    {
      if (!this.isDataEntryEnabled())
      {
        throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
      }

      // If no tuple has a new value, this returns false without checking any tuple's validity.
      if (this.hasNewValue())
      {
        for (int i = 0, cnt = this.dataEntryTuples.size(); i < cnt; i++)
        {

          var tuple = (ProviderRsAxisTupleDataEntry) this.dataEntryTuples.get(i);
          if (tuple.hasInvalidValue())
          {
            return true;
          }
        }
      }
      return false;
    }

    /// <seealso cref= dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.
    /// optional.IProviderRsAxisDataEntrySupport#getDataEntryTuples() </seealso>
    [LineNumberTable(new byte[] { 118, 107, 171 })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual List getDataEntryTuples()
    {
      if (!this.isDataEntryEnabled())
      {
        throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
      }
      // Returns the live list, not a copy.
      return this.dataEntryTuples;
    }

    /// <seealso cref= dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.
    /// optional.IProviderRsAxisDataEntrySupport#createDataEntryTuple()
    /// </seealso>
    [LineNumberTable(new byte[] { 160, 66, 107, 171, 102, 146 })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual IProviderRsAxisTuple createDataEntryTuple()
    {
      if (!this.isDataEntryEnabled())
      {
        throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
      }
      // The new tuple is set up for this axis but is not added to dataEntryTuples here.
      var newTupleDE = new ProviderRsAxisTupleDataEntry();
      newTupleDE.setup(this.resultSet, this.qvAxis);
      return newTupleDE;
    }

    /// <seealso cref= dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.
    /// IProviderRsAxisDataEntrySupport#getInvalidValueMessages() </seealso>
    [LineNumberTable(new byte[] { 160, 121, 107, 139, 107, 134, 115, 114, 107, 237, 61, 232, 70, 130 })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual List getInvalidValueMessages()
    {
      if (!this.isDataEntryEnabled())
      {
        throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
      }
      // Gathers messages only from invalid tuples, in list order. The checks inside
      // hasInvalidValue and hasNewValue run isDataEntryEnabled again.
      if (this.hasInvalidValue())
      {
        ArrayList messages = new ArrayList();
        for (int i = 0, cnt = this.dataEntryTuples.size(); i < cnt; i++)
        {

          var tuple = (ProviderRsAxisTupleDataEntry) this.dataEntryTuples.get(i);
          if (tuple.hasInvalidValue())
          {
            messages.addAll(tuple.getInvalidValueMessages());
          }
        }
        return messages;
      }
      // Collections.EMPTY_LIST is shared and immutable, so callers cannot add to the returned
      // list.
      return Collections.EMPTY_LIST;
    }

    // Has no effect on this axis.
    public virtual void resetValueCheck()
    {
    }
  }
}
