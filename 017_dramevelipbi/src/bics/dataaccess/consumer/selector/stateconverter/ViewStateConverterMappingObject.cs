using IKVM.Attributes;

using System.Runtime.CompilerServices;

using java.lang;
using java.util;


namespace dramevel.ip.bi.bics.dataaccess.consumer.selector.stateconverter
{
	/// <summary>
	/// Collects name mappings used when converting a saved view state, together with the XML it
	/// came from.
	/// </summary>
	[ImplementsAttribute(new string[]
	{
		"dramevel.ip.bi.bics.dataaccess.consumer.selector.stateconverter.IViewStateConverterMappingObject"
	})]
	public class ViewStateConverterMappingObject : Object, IViewStateConverterMappingObject
	{
		[Signature("Ljava/util/Map<Ljava/lang/String;Ljava/lang/String;>;"), Modifiers(Modifiers.Private | Modifiers.Final)]
		private Map characteristicMapping;

		[Modifiers(Modifiers.Private | Modifiers.Final), Signature("Ljava/util/Map<Ljava/lang/String;Ljava/lang/String;>;")]
		private Map structureMemberMappping;

		[Signature("Ljava/util/Map<Ljava/lang/String;Ljava/util/Map<Ljava/lang/String;Ljava/lang/String;>;>;"), Modifiers(Modifiers.Private | Modifiers.Final)]
		private Map attributeMapping;

		private string sourceXml;

		[LineNumberTable(new byte[]
		{
			159, 153, 200, 139, 139, 235, 56
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public ViewStateConverterMappingObject()
		{
			// All three maps start empty and are never replaced, so callers can fill the returned
			// maps in place.
			this.characteristicMapping = new HashMap();
			this.structureMemberMappping = new HashMap();
			this.attributeMapping = new HashMap();
		}

		[Signature("()Ljava/util/Map<Ljava/lang/String;Ljava/util/Map<Ljava/lang/String;Ljava/lang/String;>;>;")]
		protected internal virtual Map getAttributeMapping()
		{
			return this.attributeMapping;
		}

		public virtual void setSourceXML(string xml)
		{
			this.sourceXml = xml;
		}

		public virtual string getSourceXML()
		{
			return this.sourceXml;
		}

		[Signature("()Ljava/util/Map<Ljava/lang/String;Ljava/lang/String;>;")]
		public virtual Map getCharacteristicMapping()
		{
			return this.characteristicMapping;
		}

		[Signature("()Ljava/util/Map<Ljava/lang/String;Ljava/lang/String;>;")]
		public virtual Map getStructureMemberMapping()
		{
			return this.structureMemberMappping;
		}

		// Returns the attribute map for a characteristic, creating and storing an empty one on
		// first request, so the result is never null and writes to it persist.
		[LineNumberTable(new byte[]
		{
			159, 185, 113, 102, 142
		}), MethodImpl(MethodImplOptions.NoInlining), Signature("(Ljava/lang/String;)Ljava/util/Map<Ljava/lang/String;Ljava/lang/String;>;")]
		public virtual Map getAttributeMappingForCharacteristic(string characteristicName)
		{
			if (!this.attributeMapping.containsKey(characteristicName))
			{
				HashMap hashMap = new HashMap();
				this.attributeMapping.put(characteristicName, hashMap);
			}
			return (Map)this.attributeMapping.get(characteristicName);
		}
	}
}
