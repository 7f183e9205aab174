/*
 * Carries a source XML string with string-to-string maps for structure members and for
 * characteristics, plus a separate string-to-string attribute map looked up by a characteristic
 * string.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.selector.stateconverter
{
	public interface IViewStateConverterMappingObject
	{
		void setSourceXML(string s);
		/// <summary>
		/// The Signature attributes on the three getters record each returned map as keyed by
		/// string with string values.
		/// </summary>
		[IKVM.Attributes.Signature("()Ljava/util/Map<Ljava/lang/String;Ljava/lang/String;>;")]
		java.util.Map getStructureMemberMapping();
		[IKVM.Attributes.Signature("()Ljava/util/Map<Ljava/lang/String;Ljava/lang/String;>;")]
		java.util.Map getCharacteristicMapping();
		[IKVM.Attributes.Signature("(Ljava/lang/String;)Ljava/util/Map<Ljava/lang/String;Ljava/lang/String;>;")]
		java.util.Map getAttributeMappingForCharacteristic(string s);
		string getSourceXML();
	}
}
