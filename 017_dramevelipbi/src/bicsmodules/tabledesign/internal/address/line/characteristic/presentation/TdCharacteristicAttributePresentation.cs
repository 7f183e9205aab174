/*
 * Addresses a table-design line for one attribute of a characteristic in a given presentation,
 * adding an attribute key to what the base presentation class holds. The key picks the query-view
 * attribute when the context is first built and cached. It is also written as the KEY element next
 * to the presentation and the characteristic's nested address, and it extends the base text, hash
 * and equality.
 */
namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.presentation
{
	using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
	using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
	using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize;
	using dramevel.ip.bi.bicsmodules.tabledesign.api.manager;
	using dramevel.ip.bi.@base.service.xml;
	using IKVM.Attributes;
	using java.lang;
	using java.util;
	using Object = java.lang.Object;

	public class TdCharacteristicAttributePresentation : TdCharacteristicPresentation
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string attributeKey;

		private TdContext context;

		[LineNumberTable(new byte[] { 159, 174, 106, 103 })]
		public TdCharacteristicAttributePresentation(ITdCharacteristicNatural naturalCharacteristic, string attributeKey, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation) : 
			base(naturalCharacteristic, presentation)
		{
			this.attributeKey = attributeKey;
		}

		[LineNumberTable(28)]
		public static TdCharacteristicAttributePresentation getInstance(ITdCharacteristicNatural naturalCharacteristic, IQvAttribute attribute, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation)
		{
			// The attribute's name becomes the stored key, so attributes sharing a name give equal
			// keys.
			return new TdCharacteristicAttributePresentation(naturalCharacteristic, attribute.getName(), presentation);
		}

		[LineNumberTable(73)]
		public override TdLineAddressType getLineAddressType()
		{
			return TdLineAddressType.CHARACTERISTIC_ATTRIBUTE_PRESENTATION;
		}

		[LineNumberTable(new byte[] { 159, 181, 107, 125, 98, 127, 2, 191, 3, 127, 18, 102, 104, 140 })]
		public override ITableDesignContext getContext(TableDesignManager tableDesignManager)
		{
			// The context is built once and cached, and later calls return it even when given a
			// different manager.
			if (context == null)
			{
				IQvAttribute qvAttribute = null;
				// The attribute stays null when the characteristic or its query-view counterpart
				// is missing.
				if (getCharacteristic() != null && getCharacteristic().getQvCharacteristic(tableDesignManager.getQueryView()) != null)
				{
					qvAttribute = (IQvAttribute)(object)getCharacteristic().getQvCharacteristic(tableDesignManager.getQueryView()).getAttribute(attributeKey);
				}
				// The context holds a single element keyed by the attribute key, with its context
				// type taken from this line's address type.
				TdContextElement item = new TdContextElement(attributeKey, getCharacteristic().getQvCharacteristic(tableDesignManager.getQueryView()), null, null, qvAttribute, getPresentation(), getLineAddressType().getContextType());
				ArrayList arrayList = new ArrayList();
				arrayList.add((object)item);
				context = new TdContext(arrayList);
			}
			return context;
		}

		[LineNumberTable(56)]
		public override TdAddressDeserializer deserializationMethod()
		{
			return TdAddressDeserializer.CHARACTERISTIC_ATTRIBUTE_PRESENTATION;
		}

		[LineNumberTable(new byte[] { 11, 123, 118, 123, 107, 107, 108, 134 })]
		public override void serializeAddress(IDomWriter domWriter)
		{
			// The type goes on the current node as an attribute before the KEY and PRESENTATION
			// child elements are written.
			domWriter.addNodeAttribute(TdAddressDeserializer.TdDomAttributes.type.ToString(), getLineAddressType().ToString());
			domWriter.addElement(TdAddressDeserializer.TdDomElements.KEY.ToString(), attributeKey);
			domWriter.addElement(TdAddressDeserializer.TdDomElements.PRESENTATION.ToString(), getPresentation().getName());
			// Without a characteristic no ADDRESS node is written; otherwise the characteristic
			// serializes itself inside it and nodeCompleted closes that node.
			if (getCharacteristic() != null)
			{
				domWriter.addNode("ADDRESS");
				getCharacteristic().serializeAddress(domWriter);
				domWriter.nodeCompleted();
			}
		}

		[LineNumberTable(new byte[] { 28, 102, 109, 108, 109 })]
		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			// For example, a base text of abc and a key of name give abc/name.
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.append(base.ToString());
			stringBuilder.append("/");
			stringBuilder.append(attributeKey);
			return stringBuilder.ToString();
		}

		[LineNumberTable(new byte[] { 38, 103, 127, 3 })]
		public override int hashCode()
		{
			int hash = base.hashCode();
			// A null key adds 0, so a base hash of 7 and a key hash of 100 give 31 * 7 + 100 =
			// 317; the cached context affects neither hash nor equality.
			hash = 31 * hash + ((attributeKey != null) ? ((object)attributeKey).GetHashCode() : 0);
			return hash;
		}

		[LineNumberTable(new byte[]
		{
			45, 103, 130, 108, 130, 113, 130, 103, 107, 107,
			130, 118, 130
		})]
		public override bool equals(object obj)
		{
			if ((object)this == obj)
			{
				return true;
			}
			if (!base.equals(obj))
			{
				return false;
			}
			// Runtime classes must match exactly, so a subclass instance never equals this one
			// even with the same key.
			if (base.getClass() != Object.instancehelper_getClass(obj))
			{
				return false;
			}
			TdCharacteristicAttributePresentation tdCharacteristicAttributePresentation = (TdCharacteristicAttributePresentation)obj;
			// Two null keys count as equal; otherwise the keys are compared as strings.
			if (attributeKey == null)
			{
				if (tdCharacteristicAttributePresentation.attributeKey != null)
				{
					return false;
				}
			}
			else if (!java.lang.String.instancehelper_equals(attributeKey, (object)tdCharacteristicAttributePresentation.attributeKey))
			{
				return false;
			}
			return true;
		}
	}
}
