using System;
using IKVM.Attributes;
using System.Collections.Generic;
using java;

using dramevel.ip.bi.bics.dataaccess.consumer.km.selection;

namespace dramevel.ip.bi.bics.dataaccess.consumer.km.source
{
	/// <summary>
	/// The current configuration of the BI Consumer Services. Exposes the available document sources.
	/// <br /><br />
	/// <b>Remark for developer:</b><br />
	///  Never use {@link IDocumentSource} references as keys in hashmaps or to compare them.
	///  They are convenience objects which are stateless and are created on demand. That means
	///  that it's not guranteed that the system will always return the same instance for the
	///  same document source.
	/// </summary>
	public interface ISourceConfiguration
	{
		/// <summary>
		/// Gets the system alias of the ABAP system this server is connected to.
		///  Use dramevel.ip.bi.bics.dataaccess.consumer.session.IConsumerSession#getSystemAlias()
		///  When a default data source needs to be retrieved.
		/// </summary>
		/// <returns>
		/// The system alias
		/// </returns>
		string getSystemAlias();
		/// <summary>
		/// Returns all available document sources for the specified document class.
		/// </summary>
		/// <param name="dc">
		/// the document class
		/// </param>
		/// <returns>
		/// an {@link IUnmodifiableList} of {@link IDocumentSource} objects or
		///         <code>null</code> if the document source for the document class
		///         is not supported.
		/// </returns>
		[Throws(new string[] { "dramevel.ip.bi.km.base.BIKmBaseException" })]
		java.util.List getDocumentSources(dramevel.ip.bi.km.@base.DocumentClass dc);
		/// <summary>
		/// Returns a document source that can be used for creating new documents for
		///  the specifed document class. This source will be chosen by the backend system if
		///  no document source is provided for a create operation. Be aware that the returned document
		///  source will not be the one taken as fallback if no document source is provided for
		///  a save operation. Also don't expect this document source to be one that is returned by
		///  getDocumentSources for the given document class.
		/// </summary>
		/// <param name="dc">
		/// the document class that shall be created
		/// </param>
		/// <returns>
		/// A document source that can be used for creating documents of type
		///         document class.
		/// </returns>
		/// <exception cref="dramevel.ip.bi.km.base.NotSupportedException">In case that the document class does not support
		///  create. e.g. Queries in
		///  Version 740</exception>
		[Throws(new string[] { "dramevel.ip.bi.km.base.NotSupportedException" })]
		IDocumentSource getDocumentSourceForCreation(dramevel.ip.bi.km.@base.DocumentClass dc);
		/// <summary>
		/// Gives the service used to select documents in this configuration. Like the document
		/// sources, the result is not guaranteed to be the same instance on each call, so it should
		/// not be used as a key or compared by reference.
		/// </summary>
		IDocumentsSelectionService getDocumentsSelectionService();
		/// <summary>
		/// Looks up a resource by the string key, with the second argument passed along to the
		/// lookup. The result is untyped, so callers must cast it to the type they expect.
		/// </summary>
		object getResource(string s, object o);
	}
}
