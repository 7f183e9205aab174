using System;
using IKVM.Attributes;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using java.lang;
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.documents.modell
{
	/// <summary>
	/// Common base for provider documents, which keeps a comments structure and a document
	/// application.
	/// </summary>
	public abstract class ProviderDocumentBase : java.lang.Object
	{
		[LineNumberTable(11), MethodImpl(MethodImplOptions.NoInlining)]
		public ProviderDocumentBase()
		{
		}

		private IRfcStructure comments;

		private ProviderDocumentApplication documentApplication;
	}
}
