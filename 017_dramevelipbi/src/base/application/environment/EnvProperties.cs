using dramevel.ip.bi.@base.constants;

namespace dramevel.ip.bi.@base.application.environment
{

	/// <summary> 
	/// Properties <code>Constant</code>s.
	/// <p>Please note that property names should comply with the following conventions:</p>
	/// <ol>
	/// <li>Define the scope e.g. BIC_PROP_ for common properties,
	/// BIC_BW_PROP_ for BW specific properties.</li>
	/// <li>Add the category e.g. HANA, QUERY. Do not use abbreviations.
	/// Good examples:
	/// NS_ODA, NS_ODA_CONNECTION, NS_ODA_QUERY</li> 
	/// </ol>
	/// 
	/// @since 03.2012
	/// </summary>
	
public class EnvProperties : Constant
{
	/// <summary>
	/// Namespace for all properties that are common for every ODA query provider.
	/// </summary>
	public const string NS_ODA = "ODA.";
	
	/// <summary>
	/// Namespace for all common ODA connection properties.
	/// </summary>
	public const string NS_ODA_CONNECTION = NS_ODA + "CONNECTION.";
	
	/// <summary>
	/// Namespace for all common ODA query properties.
	/// </summary>
	public const string NS_ODA_QUERY = NS_ODA + "QUERY.";
	
	/// <summary>
	/// Namespace for all properties that are specific for the BW query provider.
	/// </summary>
	public const string NS_BW = "BW.";
	
	/// <summary>
	/// Namespace for all BW connection properties.
	/// </summary>
	public const string NS_BW_CONNECTION = NS_BW + "CONNECTION.";
	
	/// <summary>
	/// Namespace for all BW query properties.
	/// </summary>
	public const string NS_BW_QUERY = NS_BW + "QUERY.";

	/// <summary>
	/// Protected so only subclasses can add further property constants; names join a scope prefix
	/// and a category, e.g. NS_BW_QUERY is "BW.QUERY.".
	/// </summary>
	protected internal EnvProperties(string constant) : base(constant)
	{
	}
} 
}
