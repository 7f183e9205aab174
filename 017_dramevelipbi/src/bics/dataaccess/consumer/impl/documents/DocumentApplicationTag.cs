/*
 * Wraps a provider-side application tag so it can be used as a consumer-side document application
 * tag. Both the name and the text come from the wrapped provider tag's name, and the tag never
 * reports an alternative name.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.documents;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.documents;
using IKVM.Attributes;
using System;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.documents
{
	[Implements(new System.String[] { "dramevel.ip.bi.bics.dataaccess.consumer.documents.IDocumentApplicationTag" })]
	public class DocumentApplicationTag : java.lang.Object, IDocumentApplicationTag, dramevel.ip.bi.@base.application.@base.IObject
	{

		[Modifiers(Modifiers.Private)]
		private IProviderDocumentApplicationTag providerDocumentApplicationTag;

		[LineNumberTable(new byte[] { 159, 162, 104, 103 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DocumentApplicationTag(IProviderDocumentApplicationTag providerDocumentApplicationTag)
		{
			// Keeps the provider tag that every later call reads from; nothing here checks it for
			// null, so a null tag fails only when the name or text is first requested.
			this.providerDocumentApplicationTag = providerDocumentApplicationTag;
		}

		protected internal virtual IProviderDocumentApplicationTag getProviderDocumentApplicationTag()
		{
			return providerDocumentApplicationTag;
		}

		[LineNumberTable(26)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual System.String getName()
		{
			// Reads the provider's name again on each call rather than caching it.
			return providerDocumentApplicationTag.getName();
		}

		public virtual bool hasAlternativeName()
		{
			// Always false, which matches getAlternativeName returning null.
			return false;
		}

		public virtual System.String getAlternativeName()
		{
			return null;
		}

		[LineNumberTable(41)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual System.String getText()
		{
			// Text is the same value as getName, because both read the provider tag's name.
			return providerDocumentApplicationTag.getName();
		}
	}
}
