/*
 * An indexed list with typed getters for int, string and untyped elements.
 */
namespace dramevel.ip.bi.bics.poly.ina.res.impl.listEncoding
{
	public interface IHanaList {
		 
		int size();

		 
		int getInt(int i);

		 
		string getString(int i);

		 
		object @get(int i);
	}
}
