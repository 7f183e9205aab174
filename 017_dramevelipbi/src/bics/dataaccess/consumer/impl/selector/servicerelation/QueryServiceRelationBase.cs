/*
 * Records, for each system alias, a QueryServiceMap of the query and CDS service combinations
 * reported for it, and remembers the alias that was set last. initialization must run first. It
 * adds this service to the application's service bag when no service of its type is there yet, and
 * it creates the empty per-alias map that setQuerynameServices and getQueryCdsServiceRelation use
 * without a null check. Lookups either name the alias or, in hasQueryCdsServiceRelation, use the
 * current one.
 */
using System;
using IKVM.Attributes;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.@base.application.service.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.servicerelation;
using java;
using java.util;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.servicerelation {
    public abstract class QueryServiceRelationBase : BaseService, IQueryServiceRelationInternal {
	    [Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/selector/servicerelation/QueryServiceMap;>;")]
	    protected internal Map queryServiceMapPerSystem ;
	    protected internal string currentSystemAlias ;

        [MethodImpl(MethodImplOptions.NoInlining)]
	    [LineNumberTable(18)]
	    public QueryServiceRelationBase() {}

	    public override bool isApplicable() {
		    return true;
	    }

        [MethodImpl(MethodImplOptions.NoInlining)]
	    [LineNumberTable(new byte[] { 159, 175, 123, 145, 107 })]
	    public override void initialization() {
		    if (!this.getApplication().getServiceBag().hasService(this.getServiceType())) {
			    this.getApplication().getServiceBag().putService(this);
		    }
		    // A new map is made on each call, so calling initialization again drops every alias
		    // recorded before.
		    this.queryServiceMapPerSystem = (Map)new HashMap();
	    }
	
	    public override bool isShareable() {
		    return true;
	    }
	
	    [MethodImpl(MethodImplOptions.NoInlining)]
	    [LineNumberTable(new byte[] { 159, 188, 113, 114, 104, 101, 104, 147, 103 })]
        [Signature("(Ljava/lang/String;Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/servicerelation/IQueryCdsServiceCombinations;>;)V")]
	    public virtual void setQuerynameServices(string systemAlias, List querynameServicesAvailable)
	    {
		    QueryServiceMap queryServiceMap = null;
		    // A known alias gets the new list merged into its existing map; a new alias gets a
		    // fresh map stored under the name that map reports.
		    if (this.queryServiceMapPerSystem.containsKey((Object) systemAlias))
		    {
			    queryServiceMap = (QueryServiceMap) this.queryServiceMapPerSystem.get((Object) systemAlias);
			    queryServiceMap.addAll((Collection) querynameServicesAvailable);
		    }
		    else
		    {
			    queryServiceMap = new QueryServiceMap(systemAlias, querynameServicesAvailable);
			    this.queryServiceMapPerSystem.put((Object) queryServiceMap.getSystemAliasName(), (Object) queryServiceMap);
		    }
		    // Set in both branches, so hasQueryCdsServiceRelation always checks the alias passed
		    // last.
		    this.currentSystemAlias = systemAlias;
	    }
	
	    [MethodImpl(MethodImplOptions.NoInlining)]
	    [LineNumberTable(new byte[] { 8, 113, 130 })]
	    public virtual IQueryCdsServiceCombination getQueryCdsServiceRelation(string systemAlias, string queryName) {
		    // An alias that was never passed to setQuerynameServices gives null instead of an
		    // exception.
		    if (!this.queryServiceMapPerSystem.containsKey((Object) systemAlias))
		    {
			    return null;
		    }
		    return ((QueryServiceMap) this.queryServiceMapPerSystem.get((Object) systemAlias)).getAddedRelation(queryName);
	    }
	
	    [MethodImpl(MethodImplOptions.NoInlining)]
	    [LineNumberTable(new byte[] { 16, 127, 13, 159, 0 })]
	    public virtual bool hasQueryCdsServiceRelation(string queryName) {
		    // Returns false rather than throwing when initialization has not run, no alias has
		    // been set, or the current alias has no map.
		    return this.queryServiceMapPerSystem != null && this.currentSystemAlias != null && this.queryServiceMapPerSystem.get((Object) this.currentSystemAlias) != null && ((QueryServiceMap) this.queryServiceMapPerSystem.get((Object) this.currentSystemAlias)).hasEntry(queryName);
	    }
    }
}
