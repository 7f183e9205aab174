using System.Collections.Generic;

using java.lang;
using java.util;

using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.blending;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending;
using dramevel.ip.bi.bics.dataaccess.provider.selector;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.blending
{
  internal sealed class BlendedQvStructure : QvStructure, IBlendedQvCharacteristicInternal
  {
   // Calling it runs the static initialization of the class first.
   public static void cko()
   {
   }

   
    /// <summary>
    /// creates a new BliendedQvStructure. 
    /// </summary>
    /// <param name = "aQueryView"></param>
    /// <param name = "aProviderCharasteristic"></param>
    internal BlendedQvStructure(IQueryViewInternal aQueryView, IProviderBlendedQvStructure aProviderCharasteristic) : base(aQueryView, aProviderCharasteristic)
    {
    }

    private IModifiableListBase sources = null;

    /// <returns> the sources </returns>
    public IUnmodifiableList getSources()
    {
      // The list is built once on first call and then reused, so later changes to the provider's
      // sources are not reflected here.
      if (sources == null)
      {
        List providerSources = getProviderCharacteristic().getSources();
        BlendedQueryView qv = getQueryView();
        sources = ModifiableList.createModifiableList(qv.getSessionAnchor(), providerSources.size());
        // Order follows the provider's source list; each entry is looked up by name in the query
        // view's sources.
        for (Iterator it = providerSources.iterator(); it.hasNext();)
        {
            IProviderQvBlendingSource providerQvBlendingSource = (IProviderQvBlendingSource) it.next();
            ((IModifiableList) sources).add(qv.getSources().get(providerQvBlendingSource.getName()));
        }
        // Locking keeps callers from changing the cached list through the returned reference.
        sources.setLocked(true);
      }
      return sources;
    }

    /// <returns><tt>true</tt> if BlendedQvStructure is a blended structure </returns>
    public bool isBlended()
    {
      // A structure backed by a single source counts as not blended; an empty source list also
      // yields false.
      return getSources().size() > 1;
    }

    /// <summary>
    /// returns the name of the source characteristic with respect to a qv blending source.
    /// </summary>
    /// <param name = "source"> </param>
    /// <returns> the name of the source characteristic </returns>
    public string getSourceCharacteristicName(IQvBlendingSource source)
    {
      // The source must expose its provider object, or the cast throws.
      IProviderQvBlendingSource providerSource = (IProviderQvBlendingSource) ((IObjectProviderAccess) source).getProviderObject();

      return getProviderCharacteristic().getSourceName(providerSource);
    }


    /// <returns> the provider object this consumer object depends on </returns>
    public new IProviderBlendedQvStructure getProviderCharacteristic()
    {
      return (IProviderBlendedQvStructure) base.getProviderCharacteristic();
    }

    /// <returns> the query view of this object </returns>
    public new BlendedQueryView getQueryView()
    {
      return (BlendedQueryView) base.getQueryView();
    }
  }
}
