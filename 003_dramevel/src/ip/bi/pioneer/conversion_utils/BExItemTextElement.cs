/*
 * Nested container types; SerializeTextElement is a plain struct that pairs a text element's
 * symbol type and value type with an ID string.
 */
namespace dramevel.ip.bi.pioneer.conversion_utils
{
	/// <summary>
	/// Summary description for BExItemTextElement.
	/// </summary>
	public class BExItemTextElement
	{
		public BExItemTextElement()
		{
		}
		public class TextElement
		{
			public TextElement()
			{
				
			}
			

		    public struct SerializeTextElement
		    {
		        public BExTextElement.BExSymbolType Type;
		        public string ID;
		        public BExTextElement.BExValueType ValueType;
		    }
		}
	}
}
