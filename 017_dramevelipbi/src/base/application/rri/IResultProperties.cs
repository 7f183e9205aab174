namespace dramevel.ip.bi.@base.application.rri
{
	
	using Properties = java.util.Properties;
	using Implements = IKVM.Attributes.ImplementsAttribute;

    /// <summary>
    /// Result of an RRI call that carries its values as a Properties object; the constants below
    /// are its keys.
    /// </summary>
    [Implements(new string[] { "dramevel.ip.bi.base.application.rri.IResult" })]
    public interface IResultProperties : IResult
	{
		
		/// <summary>
		/// The key for query name.
		/// </summary>
		const string QUERY = "QUERY";
		
		/// <summary>
		/// The key for info provider name.
		/// </summary>
		const string INFO_PROVIDER = "INFO_PROVIDER"; 

		/// <summary>
		/// The key for the Java Web Template name.
		/// </summary>
		const string JAVA_WEB_TEMPLATE = "JAVA_WEB_TEMPLATE";
		
		/// <summary>
		/// The key for the ABAP Web Template name.
		/// </summary>
		const string ABAP_WEB_TEMPLATE = "ABAP_WEB_TEMPLATE";
		
		/// <summary>
		/// The key for name of ordered RRI parameter.
		/// </summary>
		const string RRI_PARAMETER_NAME = "RRI_PARAMETER_NAME";
		
		/// <summary>
		/// The key for value of ordered RRI parameter.
		/// </summary>
		const string RRI_PARAMETER_VALUE = "RRI_PARAMETER_VALUE";
		
		/// <returns> all predefined properties for the generated URL. </returns>
		Properties getProperties();

        // The Java-side mirror constants must match the key strings on the interface, or lookups
        // by either name stop agreeing.
        [IKVM.Attributes.HideFromJava]
        public sealed class __Fields
        {
            public const string QUERY = "QUERY";
            public const string INFO_PROVIDER = "INFO_PROVIDER";
            public const string JAVA_WEB_TEMPLATE = "JAVA_WEB_TEMPLATE";
            public const string ABAP_WEB_TEMPLATE = "ABAP_WEB_TEMPLATE";
            public const string RRI_PARAMETER_NAME = "RRI_PARAMETER_NAME";
            public const string RRI_PARAMETER_VALUE = "RRI_PARAMETER_VALUE";
            private __Fields()
            {
            }
        }
	}
	
}
