/*
 * Provides a shared data source convention, created once at class initialization with the name
 * "DataSource" and returned by getInstance.
 */
namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention
{
	/// <summary>
	/// Data source convention exposed as one shared instance named "DataSource".
	/// </summary>
	public class InaConventionsDataSource : AbstractInaConventions
	{
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
		private static InaConventionsDataSource INSTANCE = new InaConventionsDataSource("DataSource");

		public static InaConventionsDataSource getInstance()
		{
			return InaConventionsDataSource.INSTANCE;
		}

		/// <summary>
		/// Derived classes and code in the same assembly can still call this, so other instances
		/// with other names can exist beside the shared one.
		/// </summary>
		protected internal InaConventionsDataSource(string name) : base(name)
		{
		}
	}
}
