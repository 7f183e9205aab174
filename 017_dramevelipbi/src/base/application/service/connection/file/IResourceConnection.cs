namespace dramevel.ip.bi.@base.application.service.connection.@file
{
	/// <summary>
	/// A connection gives out named resources; callers must handle null from getResource for names
	/// or postfixes it does not support.
	/// </summary>
	public interface IResourceConnection
	{
		/// <summary> <p/>
		/// Retrieve the single resource. Return null if resourceName not supported, e.g. postfix not supported.
		/// </summary>
		IResource getResource(System.String resourceName);
		
		/// <summary> <p/>
		/// Returns resource for a resource name plus a postfix. Typical usage is to retrieve several resources which are created for several threads, e.g. when using multiple HTTPConnections.
		/// </summary>
		IResource getResourceWithPostfix(System.String resourceName, System.String postfix);
		
		/// <summary> <p/>
		/// Retrieve the single resource via {@link #getResource} with predifined name {@link #DEFAULT_RESOURCE}.
		/// </summary>
		IResource getDefaultResource();
		
		/// <summary> <p/>
		/// Get a string array for all supported resources.
		/// </summary>
		System.String[] getResourceNames();
		
		/// <summary>
		/// Name that getDefaultResource looks up through getResource.
		/// </summary>
		public const System.String DEFAULT_RESOURCE = "default";
	}
}
