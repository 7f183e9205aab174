/*
 * Describes the query-view service as a selector service description: the class adds no behaviour
 * of its own and only fixes the service type passed to the generic selector base.
 */
using System;
using IKVM.Attributes;
using java;
using java.lang;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using ikvm.runtime;

#pragma warning disable 109

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview
{
	[Implements(new string[] {
		"dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvServiceDescription"
	})]
	[Signature("Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/SelectorServiceDescriptionGeneric<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQueryView;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvServiceDescription;")]
	public class QvServiceDescription : SelectorServiceDescriptionGeneric, IQvServiceDescription, ISelectorServiceDescriptionGeneric, ISystemServiceWithVariablesDescription, ISystemServiceDescription, IServiceDescription, ISessionBoundObject, IServiceWithVariablesDescription
	{
		[LineNumberTable(new byte[] { 159, 155, 102 })]
		static QvServiceDescription()
		{
			// Reads Variable.Type.INFO_OBJECT_MEMBER and discards the value, so that Variable.Type
			// is initialized as part of this class's static initialization.
			_ = Variable.Type.INFO_OBJECT_MEMBER;
		}

		// Every instance is bound to IQueryView.SERVICE_TYPE_QUERY_VIEW; there is no constructor
		// that takes another service type.
		[LineNumberTable(new byte[] { 159, 162, 107 })]
		public QvServiceDescription()
			: base(IQueryView.SERVICE_TYPE_QUERY_VIEW)
		{
		}
	}
}
