using java;

using dramevel.ip.bi.bics.dataaccess.consumer.km;

namespace dramevel.ip.bi.bics.dataaccess.consumer.km.source
{
	/// <summary>
	/// Provides a standardized mechanism for qualifying a document
	/// source based on its capabilities to support versioning and filtering.
	/// </summary>
	public interface ISourceCapabilityEnabled
	{
		/// <summary>
		/// Determines if a certain document source supports the specified source capbility.
		/// </summary>
		/// <param name="sc">
		/// The source capability.
		/// </param>
		/// <returns>
		/// <code>true</code> if it supports the specified document source capability,
		/// otherwise <code>false</code>.
		/// </returns>
		bool supports( SourceCapability sc );
		/// <summary>
		/// Returns the full set of capabilities this source supports, as an unmodifiable list;
		/// supports(sc) answers the same question for a single capability.
		/// </summary>
		dramevel.ip.bi.@base.application.@base.IUnmodifiableList getSupportedCapabilities();
	}
}
