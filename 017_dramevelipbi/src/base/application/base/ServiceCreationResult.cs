namespace dramevel.ip.bi.@base.application.@base
{
	using dramevel.ip.bi.@base.constants;
	using dramevel.ip.bi.shared;
	using java.lang;
	using java.util;
	using IKVM.Attributes;

	using System;	

	/// <summary>
	/// <para><c>ServiceCreationResult</c> instances are passed to a <c>ServiceCreationRequest</c>
	/// by a &ldquo;service creator&rdquo;.</para>
	/// 
	/// <para>Depending on the type of request a <c>ServiceCreationResult</c> can indicate success or 
	/// failure of the service creation by the &ldquo;service creator&rdquo;.</para>
	/// </summary>
	public sealed class ServiceCreationResult : Constant
	{
		/// <summary>
		/// Registry from constant name to instance, filled by the constructor and kept sorted by
		/// name. It is created lazily because it is static and filled while the static constants
		/// are being built.
		/// </summary>
		[Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/base/application/base/ServiceCreationResult;>;")]
		private static Map instances;

		/// <summary>
		/// The requesting user has not the necessary authorization
		/// for accessing the requested service.
		/// </summary>
		public static ServiceCreationResult NO_AUTHORITY { get; } = new ServiceCreationResult("NO_AUTHORITY", "no_authority_for_service");

		/// <summary>
		/// Indicates that there is no preparation that is 
		/// applicable for the given preparation criterion.
		/// </summary>
		public static ServiceCreationResult NO_APPLICABLE_PREPARATION { get; } = new ServiceCreationResult("NO_APPLICABLE_PREPARATION", "no_applicable_imp");

		/// <summary>
		/// An exception has occurred during the creation of the service.
		/// </summary>
		public static ServiceCreationResult EXCEPTION { get; } = new ServiceCreationResult("EXCEPTION", "exception_during_creation");

		/// <summary>
		/// The required backend isn't running.
		/// </summary>
		public static ServiceCreationResult NOT_AVAILABLE { get; } = new ServiceCreationResult("NOT_AVAILABLE", "service_not_available");

		/// <summary>
		/// Indicates that there is no implementation 
		/// that is applicable for the given implementation criterion.
		/// </summary>
		public static ServiceCreationResult NO_APPLICABLE_IMPLEMENTATION { get; } = new ServiceCreationResult("NO_APPLICABLE_IMPLEMENTATION", "no_applicable_imp");

		/// <summary>
		/// <para>The service has been created successfully.</para>
		/// 
		/// <para><c>SUCCESSFUL</c> is the only result that allows 
		/// the request to give back a reference to a service.</para>
		/// </summary>
		public static ServiceCreationResult SUCCESSFUL { get; } = new ServiceCreationResult("SUCCESSFUL", "0221_ok");

		/// <summary>
		/// internal use only
		/// </summary>
		[LineNumberTable(new byte[] { 9, 116, 106, 159, 3, 109 })]
		internal ServiceCreationResult(string name, string translationKey) : base(name, ikvm.runtime.Util.getClassFromTypeHandle(typeof(SharedText).TypeHandle), translationKey)
		{
			// The map may still be null when the first constant is created, so it is created here
			// on first use.
			if (instances == null)
			{
				instances = new TreeMap();
			}

			// A second constant with the same name replaces the earlier entry. Both
			// NO_APPLICABLE_PREPARATION and NO_APPLICABLE_IMPLEMENTATION use the key
			// no_applicable_imp, but their names differ, so both stay registered.
			instances.put(name, this);
		}

		/// <summary>
		/// Returns the constant with the given name, 
		/// or null if not present.
		/// </summary>
		[LineNumberTable(39)]
		public static ServiceCreationResult get(string name)
		{
			// Lookup is by the name given to the constructor, which is the field's name, such as
			// "NO_APPLICABLE_PREPARATION".
			return (ServiceCreationResult) instances.get(name);
		}

		/// <summary>
		/// Returns a copy of all instances of this constant.
		/// </summary>
		[LineNumberTable(48)]
		public static ServiceCreationResult[] getAllConstants()
		{
			// The returned array is newly built and ordered by name. Changing it does not affect
			// the registry.
			return (ServiceCreationResult[]) instances.values().toArray(new ServiceCreationResult[0]);
		}
	}

}
