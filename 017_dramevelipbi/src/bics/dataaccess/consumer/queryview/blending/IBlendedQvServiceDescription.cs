/*
 * Describes a selector service whose generic argument, as the Signature attribute records, is
 * IBlendedQueryView. It carries the blend specification both as XML text and as an
 * IQvBlendSpecification object. It also takes part in variable handling and session binding.
 */
using System;
using java;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.service.session;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending
{
	/// <summary>
	/// Records the superclass as java.lang.Object and the generic argument of
	/// ISelectorServiceDescriptionGeneric.
	/// </summary>
	[Signature("Ljava/lang/Object;Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/ISelectorServiceDescriptionGeneric<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/blending/IBlendedQueryView;>;")]
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelectorServiceDescriptionGeneric" })]
	public interface IBlendedQvServiceDescription : ISelectorServiceDescriptionGeneric, ISystemServiceWithVariablesDescription, ISystemServiceDescription, IServiceDescription, ISessionBoundObject, IServiceWithVariablesDescription, java.lang.Cloneable.__Interface
	{
		string getBlendSpecificationXml();

		IQvBlendSpecification getBlendSpecification();
	}
}
