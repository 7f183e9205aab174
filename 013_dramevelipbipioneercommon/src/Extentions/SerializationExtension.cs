/*
 * Round-trips objects through XML strings with XmlSerializer, as extension methods on any value.
 * SerializeToXml checks IsSerializable first, so a null value, or a runtime type without the
 * Serializable flag, gives an empty string instead of XML.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace dramevel.ip.bi.pioneer.common.Extentions
{
	public static class SerializationExtension
	{
		public static bool IsSerializable<T>(this T objectToSerialize)
		{
			if (objectToSerialize == null)
			{
				return false;
			}
			return objectToSerialize.GetType().IsSerializable;
		}

		public static string SerializeToXml<T>(this T objectToSerialize)
		{
            if (!objectToSerialize.IsSerializable<T>())
			{
				return string.Empty;
			}
			var serializer = new XmlSerializer(objectToSerialize.GetType());
			using (var stringWriter = new StringWriter())
			{
				serializer.Serialize(stringWriter, objectToSerialize);
				return stringWriter.ToString();
			}
		}

		public static T DeserializeFromXml<T>(this T objectToDeserialize, string serializedData)
		{
			if (String.IsNullOrEmpty(serializedData))
			{
				return default(T);
			}
			// Uses the static type T rather than the runtime type that serialization used, and
			// ignores the instance it is called on.
			var serializer = new XmlSerializer(typeof(T));
			using (var stringReader = new StringReader(serializedData))
			{
				return (T) serializer.Deserialize(stringReader);
			}
		}
	}
}
