/*
 * Describes a service of the blended query view type and owns the blend specification for it. The
 * constructor hands that service type to the generic selector base and creates the specification
 * with a reference back to this description. getBlendSpecification returns the specification.
 * afterSetup runs the base setup and then drops the specification, so getBlendSpecification
 * returns null from then on.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.impl;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.service.session;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.impl
{
	[Signature("Lcom/sap/ip/bi/bics/dataaccess/provider/selector/impl/ProviderSelectorServiceDescriptionGeneric<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/optional/blending/IProviderBlendedQueryView;>;Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/optional/blending/IProviderBlendedQueryViewServiceDescription;")]
    [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderBlendedQueryViewServiceDescription" })]
	public class ProviderBlendedQueryViewServiceDescription : ProviderSelectorServiceDescriptionGeneric, IProviderBlendedQueryViewServiceDescription, IProviderSelectorServiceDescriptionGeneric, ISystemServiceWithVariablesDescription, ISystemServiceDescription, IServiceDescription, ISessionBoundObject, IServiceWithVariablesDescription
	{
		private ProviderQvBlendSpecification blendSpecification;

		[LineNumberTable(new byte[]
		{
			159, 164, 109, 108
		})]
		public ProviderBlendedQueryViewServiceDescription() : base(IProviderBlendedQueryView.SERVICE_TYPE_BLENDED_QUERY_VIEW)
		{
			// Passing this lets the specification refer back to the description that owns it.
			this.blendSpecification = new ProviderQvBlendSpecification(this);
		}

		public virtual IProviderQvBlendSpecification getBlendSpecification()
		{
			return this.blendSpecification;
		}

		[LineNumberTable(new byte[]
		{
			159, 175, 102, 103
		})]
		protected internal override void afterSetup()
		{
			base.afterSetup();
			// This runs after base.afterSetup, so the specification stays set for the whole base
			// setup step.
			this.blendSpecification = null;
		}
	}
}
