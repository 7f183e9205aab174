using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.km
{
  using ArrayIndexOutOfBoundsException = java.lang.ArrayIndexOutOfBoundsException;

  using Iterator = java.util.Iterator;
  using List = java.util.List;

  /// <summary>
  /// ResourceList
  /// </summary>
  public interface IBIResourceList
  {
    /// <summary>
    /// Returns the number of associated resources in the resource list. </summary>
    /// <returns> number of associated resources
    ///  </returns>
    int size();


    /// <summary>
    /// Returns the IBIResourceListItem stored at the given index in the resource
    /// list.
    /// </summary>
    /// <param name="i">
    /// Indice whose associated IBIResourceListItem is to be
    ///          returned. </param>
    /// <returns> The IBIResourceListItem stored at the given index in the resource
    ///         list. </returns>
    /// <exception cref="ArrayIndexOutOfBoundsException">
    /// Is thrown if the index is invalid. Possible
    ///         index values are numbers from <code>0</code> to <code> size()-1</code>. </exception>
    [Throws("java.lang.ArrayIndexOutOfBoundsException")]
    IBIResourceListItem resourceAt(int i);

    /// <summary>
    /// Returns an iterator over the elements in this resource list in proper
    ///  sequence.
    /// </summary>
    /// <returns> An iterator over the elements in this resource list in proper 
    ///                     sequence.  </returns>
    [Signature("()Ljava/util/Iterator<Lcom/sap/ip/bi/bics/dataaccess/consumer/km/IBIResourceListItem;>;")]
    Iterator iterator();


    /// <summary>
    /// Adds an item to the IBIResourceList
    /// </summary>
    /// <param name="ibir"> The item which is to be added to the IBIResourceList   </param>
    void addResource(IBIResource ibir);


    /// <summary>
    /// </summary>
    /// <param name="ibir"> The item which is to be removed from the IBIResourceList   </param>
    void removeResource(IBIResource ibir);


    /// <summary>
    /// Adds an item to the IBIResourceList
    /// </summary>
    /// <param name="ibirli"> The item which is to be added to the IBIResourceList   </param>
    void addListItem(IBIResourceListItem ibirli);


    /// <summary>
    /// Merge two ResourceLists
    /// </summary>
    /// <param name="ibirl">   resource list to merge with </param>
    /// <param name="b">   if type false then only different resources will be added to the list, otherwise also dublicates will appear </param>    
    void merge(IBIResourceList ibirl, bool b);


    /// <summary>
    /// Create a copy of the resource list </summary>
    /// <returns> copy of resource list </returns>
    IBIResourceList copy();
  }
}
