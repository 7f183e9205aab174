using System;
using System;
using IKVM.Attributes;
using dramevel.ip.bi.@base.exception;

using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using java.util;

namespace dramevel.ip.bi.bics.dataaccess.consumer.documents
{
	/// <summary>
	/// Context of a <see cref="IDocumentApplication"/> that applies to all <see cref="IQueryView"/>s this document application belongs to.
	/// 
	/// @version 7.0
	/// </summary>
	public interface IDocumentApplicationContext
	{

		/// <summary>
		/// Context value key for document application tags
		/// </summary>
public const string documentApplicationTag = "applicationTag";

		/// <summary>
		/// Set a context value
		/// </summary>
		/// <param name="key"> key the value should be added for </param>
		/// <param name="value"> value to add </param>
		/// <exception cref="IncorrectParameterException"> </exception>
		void setContextValue(string key, string value);

		/// <summary>
		/// Retrieve the id of the <see cref="IDocumentApplication"/> the context belongs to.
		/// </summary>
		/// <returns> Id </returns>
		string getId();

		/// <summary>
		/// Retrieve all context values. 
		/// </summary>
		/// <returns> immutable Map key=context key; value = context value </returns>
		[SignatureAttribute("()Ljava/util/Map<Ljava/lang/String;Ljava/lang/String;>;")]
		Map getContextValues();

		/// <summary>
		/// Retrieve specified value from the context
		/// </summary>
		/// <param name="key"> context key to retrieve </param>
		/// <returns> context value </returns>
		/// <exception cref="IncorrectParameterException"> </exception>
		string getContextValue(string key);

		/// <summary>
		/// Set mutiple values at once for one document application
		/// </summary>
		/// <param name="newValues"> map of new context values (no direct sharing! copy only done) </param>
		/// <returns> old context values </returns>
		[SignatureAttribute("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/String;>;)Ljava/util/Map<Ljava/lang/String;Ljava/lang/String;>;")]
		Map addContextValues(Map newValues);

	}

}
