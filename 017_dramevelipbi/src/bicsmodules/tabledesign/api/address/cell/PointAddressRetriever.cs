/*
 * Resolves, on first request, the table design point address of the cell at (x, y) and caches it.
 * getAddress asks the engine's matrix for all point addresses of that point and takes the first,
 * or the second when the twin meaning was requested. The two remaining methods expose the same
 * cached object through the wider ITdAddress type that
 * TableDesignSemanticAddress.ITdAddressRetriever requires.
 */
namespace dramevel.ip.bi.bicsmodules.tabledesign.api.address.cell{
    [IKVM.Attributes.Implements(new string[]{"dramevel.ip.bi.bicsmodules.tabledesign.api.address.TableDesignSemanticAddress$ITdAddressRetriever"})]
    [IKVM.Attributes.Signature("<T::Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/point/ITdPointAddress;>Ljava/lang/Object;Lcom/sap/ip/bi/bicsmodules/tabledesign/api/address/TableDesignSemanticAddress$ITdAddressRetriever<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/point/ITdPointAddress;>;")]
    public  class PointAddressRetriever : java.lang.Object, TableDesignSemanticAddress.ITdAddressRetriever
    {
  // Filled by the first successful getAddress call; once set it is returned as is, even if the
  // matrix changes afterwards.
  internal dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.ITdPointAddress pointAddress;

  [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
  private dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tableDesignManager;

  [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
  private int x;

  [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
  private int y;

  [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
  private bool useTwin;

  // Passed to getPointAddresses together with the point; its effect is defined there.
  [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
  private bool withPresentation;

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [IKVM.Attributes.LineNumberTable(new byte[]{159, 136, 70, 8, 167, 103, 103, 103, 103, 103})]
  public  PointAddressRetriever(dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tableDesignManager, int x, int y, bool useTwin, bool withPresentation)
  {
    // Starting as null marks the address as not yet resolved.
    this.pointAddress = null;
    this.tableDesignManager = tableDesignManager;
    this.x = x;
    this.y = y;
    this.useTwin = useTwin;
    this.withPresentation = withPresentation;
  }

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [IKVM.Attributes.LineNumberTable(new byte[]{159, 176, 107, 127, 14, 107, 108, 144, 114, 101, 178})]
  public virtual  dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.ITdPointAddress getAddress()
  {
    if (this.pointAddress == null)
    {
      // The matrix must implement IMxGridMatrixLineAddableSemantic or this cast throws; after a
      // success the lookup is never repeated for this instance.
      java.util.List addresses = ((dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.@base.IMxGridMatrixLineAddableSemantic)this.tableDesignManager.getEngine().getMatrix()).getPointAddresses(new dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint(this.x, this.y), this.withPresentation);
      if (this.useTwin)
      {
        // The twin is the second entry, so fewer than two addresses means the cell has none;
        // throwing here leaves the cache empty, so a later call tries again.
        if (addresses.size() < 2)
        {
          throw java.lang.Throwable.__unmap(new java.lang.IllegalArgumentException("You should have checked if this cell hasTwin() before using the twin meaning"));
        }

        this.pointAddress = (dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.ITdPointAddress) addresses.get(1);
      }
      else
      {
        // An empty list makes this get throw IndexOutOfBoundsException, and the cache stays null.
        this.pointAddress = (dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.ITdPointAddress) addresses.get(0);
      }

    }

    return this.pointAddress;
  }

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [IKVM.Attributes.NameSig("getAddress", "()Ldramevel.ip.bi.bicsmodules.tabledesign.internal.address.ITdAddress;")]
  [IKVM.Attributes.LineNumberTable(1)]
  [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Synthetic | IKVM.Attributes.Modifiers.Bridge)]
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public virtual  dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.ITdAddress getAddressAsTdAddress()
  {
    
    // Returns the same object as getAddress, typed as ITdAddress.
    return this.getAddress();
  }

  [IKVM.Attributes.HideFromJava]
  dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.ITdAddress TableDesignSemanticAddress.ITdAddressRetriever.getAddress()
  {
    // Interface entry point; routing through getAddressAsTdAddress makes the interface and the
    // typed method share one cache.
    return this.getAddressAsTdAddress();
  }

    }
}
