/*
 * Describes a model's data source by schema, name, package name and SacType.
 */
namespace dramevel.ip.bi.bics.poly.boc.sac.api
{
	using System.Runtime.CompilerServices;

	public interface ISacModelDataSource
	{
		string getSchema();

		string getName();

		dramevel.ip.bi.bics.poly.boc.sac.api.SacType getType();

		string getPackageName();
	}

}
