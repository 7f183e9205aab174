/*
 * Defines a closed set of three display modes: OPEN, SAVE and PUBLISH. Each one carries a
 * one-letter code that getName and ToString both return. The constructor is private, so these
 * three instances are the only ones, and a mode can be compared by reference.
 */
namespace dramevel.ip.bi.bics.objectservices.generic
{
	using Object = java.lang.Object;

	public class OsMasterDisplayMode : Object
	{
		static OsMasterDisplayMode()
		{
			OPEN = new OsMasterDisplayMode("O");
			SAVE = new OsMasterDisplayMode("S");
			PUBLISH = new OsMasterDisplayMode("P");
		}

		public static readonly OsMasterDisplayMode OPEN;

		public static readonly OsMasterDisplayMode SAVE;

		public static readonly OsMasterDisplayMode PUBLISH;

		private readonly string m_constant;

		private OsMasterDisplayMode(string constant)
		{
			this.m_constant = constant;
		}

		public virtual string getName()
		{
			return m_constant;
		}

		public override string ToString()
		{
			return m_constant;
		}
	}
}
