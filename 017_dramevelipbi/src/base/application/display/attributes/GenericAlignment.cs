/*
 * Defines a fixed set of seven alignment values, each built once in the static constructor from a
 * text constant and exposed through a read-only static property. The constructor is private, so
 * only this class creates instances. ToString and getName both return the constant text.
 */
using java.lang;
namespace dramevel.ip.bi.@base.application.display.attributes {
	public class GenericAlignment : Object {
		internal static GenericAlignment begin;
		internal static GenericAlignment center;
		internal static GenericAlignment firstCell;
		internal static GenericAlignment forceRight;
		internal static GenericAlignment end;
		internal static GenericAlignment forceLeft;
		internal static GenericAlignment baseline;
		public static GenericAlignment BEGIN => begin;
		public static GenericAlignment CENTER => center;
		public static GenericAlignment FIRST_CELL => firstCell;
		public static GenericAlignment FORCE_RIGHT => forceRight;
		public static GenericAlignment END => end;
		public static GenericAlignment FORCE_LEFT => forceLeft;
		public static GenericAlignment BASELINE => baseline;

		/// <summary>
		/// Stores the text that ToString and getName return; the static constructor passes a
		/// distinct text to each instance.
		/// </summary>
		GenericAlignment(string constant) {
			m_constant = constant;
		}

		static GenericAlignment() {
			begin = new GenericAlignment("Begin");
			center = new GenericAlignment("Center");
			firstCell = new GenericAlignment("FirstCell");
			end = new GenericAlignment("End");
			forceLeft = new GenericAlignment("ForceLeft");
			forceRight = new GenericAlignment("ForceRight");
			baseline = new GenericAlignment("Baseline");
		}
		
		public override string ToString() {
			return m_constant;
		}
		
		public virtual string getName() {
			return m_constant;
		}
		
		readonly string m_constant;
	}
}
