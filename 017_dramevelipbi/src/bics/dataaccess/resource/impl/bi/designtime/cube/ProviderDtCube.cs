/*
 * Holds a cube's name and text as given to the constructor and reports no alternative name.
 * getAlternativeName always returns null and hasAlternativeName always returns false, so callers
 * checking either one get the same answer.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.cube
{
	using global::dramevel.ip.bi.bics.dataaccess.provider.designtime.cube;
	using global::dramevel.ip.bi.@base.application.@base;
	using Object = global::java.lang.Object;

	public class ProviderDtCube : Object, IProviderDtCube, IObject
	{
		private string name;

		private string text;

		public virtual string getName()
		{
			return name;
		}

		public ProviderDtCube(string name, string text)
		{
			this.name = name;
			this.text = text;
		}

		public virtual string getText()
		{
			return text;
		}

		public virtual string getAlternativeName()
		{
			return null;
		}

		public virtual bool hasAlternativeName()
		{
			return false;
		}
	}
}
