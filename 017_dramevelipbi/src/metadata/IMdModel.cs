namespace dramevel.ip.bi.metadata
{
	
	using Int32 = System.Int32;

	using Locale = java.util.Locale;
	using List = java.util.List;
	using Map = java.util.Map;
	using Signature = IKVM.Attributes.SignatureAttribute;


	/// <summary>
	/// The MdModel interface provides methods for accessing the informations of a model.
	/// </summary>
	public interface IMdModel
	{

		/// <summary>
		/// Maximum supported version for the ZEN format.
		/// </summary>
		const Int32 MAX_VERSION_FOR_ZEN = 10000;

		/// <summary>
		/// Model version; MAX_VERSION_FOR_ZEN (10000) is the upper bound stated for the ZEN format.
		/// </summary>
		int getVersion();

		IMdItem getMdItem(string s);

		IMdParameter getMdParameter(string s);

		IMdItem[] getMdItems();

		IMdParameter[] getMdParameters();

		IMdGroup[] getMdGroups();

		string[] getMdGroupNames();

		IMdGroup getMdGroup(string s);

		string[] getMdItemNames();

		string[] getMdParameterNames();

		/// <summary>
		/// Takes a raw List whose element type, per Signature, is IMetadataProvider.
		/// </summary>
		[Signature("(Ljava/util/List<Lcom/sap/ip/bi/web/metadata/definition/IMetadataProvider;>;)V")]
		void registerProviders(List l);

		/// <summary>
		/// The Map key is a String and the value an IMetadataProvider, as the Signature states.
		/// </summary>
		[Signature("()Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/web/metadata/definition/IMetadataProvider;>;")]
		Map getMdProviders();

		/// <summary>
		/// This method returns the locale of the model.
		/// </summary>
		/// <returns> the model locale
		///  </returns>
		Locale getLocale();

		/// <summary>
		/// Set the model state to invalid.
		/// </summary>
		void setInvalid();

		/// <summary>
		/// Query if the model state is valid.
		/// </summary>
		/// <returns> the model state
		///  </returns>
		bool isValid();

        [IKVM.Attributes.HideFromJava]
        public sealed class __Fields
        {
            /// <summary>
            /// Const copy; C# inlines it at compile time, so a change to 10000 needs both
            /// declarations updated and callers rebuilt.
            /// </summary>
            public const int MAX_VERSION_FOR_ZEN = 10000;
            private __Fields()
            {
            }
        }
	}

}
