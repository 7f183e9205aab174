namespace dramevel.ip.bi.pioneer.conversion_utils
{
	/// <summary>
	/// Summary description for BExTextElement.
	/// </summary>
	public class BExTextElement
	{
		#region enums
		/// <summary>
		/// Enum values follow declaration order, so Variable is 0 and Constant is 2.
		/// </summary>
		public enum BExSymbolType {
			 Variable,
			 Filter,
			 Constant
		} ;

		public enum BExValueType {
			Undefined,
			Key,
			Text
		}
		#endregion
	}
}
