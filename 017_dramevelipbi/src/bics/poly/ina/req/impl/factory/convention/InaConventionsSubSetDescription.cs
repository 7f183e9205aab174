/*
 * Provides one shared convention object named SubSetDescription, which the static initializer
 * creates and getInstance returns, together with the key strings for the row and column bounds of
 * a subset.
 */
namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention {
	public class InaConventionsSubSetDescription : dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention.AbstractInaConventions {
		[IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)0x001A)]
		private static dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention.InaConventionsSubSetDescription INSTANCE;

		public static dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention.InaConventionsSubSetDescription getInstance() {
			return INSTANCE;
		}

		/// <summary>
		/// Key names for the first and last row and the first and last column of a subset.
		/// </summary>
		public const string ROW_FROM = "RowFrom";

		public const string ROW_TO = "RowTo";

		public const string COLUMN_FROM = "ColumnFrom";

		public const string COLUMN_TO = "ColumnTo";

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)159, (byte)156, (byte)103 })]
		private InaConventionsSubSetDescription(string name)
            : base(name) {
		}

		[IKVM.Attributes.LineNumberTableAttribute(17)]
        static InaConventionsSubSetDescription() {
			INSTANCE = new InaConventionsSubSetDescription("SubSetDescription") ;
		}
	}
}
