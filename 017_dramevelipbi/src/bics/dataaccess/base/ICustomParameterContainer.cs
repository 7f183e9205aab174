/*
 * Declares custom parameter lists keyed by a namespace string: read the list of one namespace,
 * replace it, or get every namespace name.
 */
namespace dramevel.ip.bi.bics.dataaccess.@base
{
	/// <summary>
	/// Holds custom parameters by name.
	/// </summary>
	public interface ICustomParameterContainer
	{
		dramevel.ip.bi.@base.parameter.IParameterList getCustomParameters(string @namespace);

		void setCustomParameters(string @namespace, dramevel.ip.bi.@base.parameter.IParameterList parameterList);

		string[] getCustomParameterNamespaces();
	}
}
