/*
 * Describes the document application manager system service and gives its descriptions value
 * equality keyed on their session anchor. hashCode and equals both read only that anchor, so two
 * descriptions for the same anchor compare equal and hash alike.
 */
using System;
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using ikvm.runtime;

using java;
using java.lang;
using java.util;


//namespace: dramevel.ip.bi.bics.dataaccess.provider.queryview.documents
namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.documents
{
	[Signature("Lcom/sap/ip/bi/base/application/service/base/BaseSystemServiceDescription<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/documents/IProviderDocumentApplicationManagerService;>;Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/documents/IProviderDocumentApplicationManagerServiceDescription;")]
	[Implements(new string[]{ "dramevel.ip.bi.bics.dataaccess.provider.queryview.documents.IProviderDocumentApplicationManagerServiceDescription" })]
	public class ProviderDocumentApplicationManagerServiceDescription : dramevel.ip.bi.@base.application.service.@base.BaseSystemServiceDescription, IProviderDocumentApplicationManagerServiceDescription
	{

		// Passes the service type constant to the base description.
		[LineNumberTable(new byte[] { 159, 158, 107 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ProviderDocumentApplicationManagerServiceDescription() : base(IProviderDocumentApplicationManagerService.SERVICE_TYPE) 
		{
		}

		[LineNumberTable(29)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public new virtual int hashCode()
		{
			// Hashes only the session anchor, the same value equals compares.
			return ((java.lang.Object)getSessionAnchor()).GetHashCode();
		}

		[LineNumberTable(new byte[] { 159, 163, 107, 149 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public new virtual bool equals(object obj)
		{
			// Only this concrete class can compare equal. Another implementation of the interface,
			// any other type, or null yields false. System.Object.Equals also treats two null
			// anchors as equal.
			if (obj is IProviderDocumentApplicationManagerServiceDescription)
			{
				// Two descriptions are equal when their session anchors are equal.
				if (obj is ProviderDocumentApplicationManagerServiceDescription
					&& System.Object.Equals(getSessionAnchor(), ((ProviderDocumentApplicationManagerServiceDescription)obj).getSessionAnchor()))
				{
					return true;
				}

				return false;
			}

			return false;
		}
	}

} //namespace: dramevel.ip.bi.bics.dataaccess.provider.queryview.documents
