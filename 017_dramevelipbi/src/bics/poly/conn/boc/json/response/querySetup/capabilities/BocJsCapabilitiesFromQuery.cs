/*
 * Reports a query's capabilities: whether planning is supported and which variables can be
 * ignored. newInstance derives both values from a model detail.
 */
using System;
using System.Runtime.CompilerServices;

using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.conn.boc.json.response.querySetup.capabilities
{
	using dramevel.ip.bi.bics.poly.api.capabilities.query;
	using dramevel.ip.bi.bics.poly.boc.sac.api;

	using java.lang;
	using java.util;


	[Implements(new string[] { "dramevel.ip.bi.bics.poly.api.capabilities.query.IPolyCapabilitiesFromQuery" })]
	public class BocJsCapabilitiesFromQuery : Object, IPolyCapabilitiesFromQuery
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private bool planningSupported;
		// Held by reference as passed in, so later changes to the caller's list show through
		// getIgnorableVariables.
		[Modifiers(Modifiers.Private | Modifiers.Final), Signature("Ljava/util/List<Ljava/lang/String;>;")]
		private List ignorableVariables;

		[LineNumberTable(new byte[] { 159, 162, 113 }), MethodImpl(MethodImplOptions.NoInlining)]
		public static IPolyCapabilitiesFromQuery newInstance(ISacModelDetail modelDetail)
		{
			// Planning is supported exactly when the model's feature set contains
			// SacFeature.PLANNING.
			int supportsPlanning = modelDetail.getSupportedFeatures().contains(SacFeature.PLANNING) ? 1 : 0;

			// The model's technical query variables become the ignorable variables.
			return new BocJsCapabilitiesFromQuery(supportsPlanning != 0, modelDetail.getTechnicalQueryVariables());
		}

        [LineNumberTable(new byte[] { 159, 139, 131, 104, 103, 103 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(ZLjava/util/List<Ljava/lang/String;>;)V")]
        public BocJsCapabilitiesFromQuery(bool supportsPlanning, List technicalQueryVariables) : base()
        {
            int supportsPlanning1 = supportsPlanning ? 1 : 0;
            this.planningSupported = supportsPlanning1 != 0;
            this.ignorableVariables = technicalQueryVariables;
        }
    
		public virtual bool supportsPlanning()
		{
			return planningSupported;
		}

		[Signature("()Ljava/util/List<Ljava/lang/String;>;")]
		public virtual List getIgnorableVariables()
		{
			return ignorableVariables;
		}
	}

}
