/*
 * Json.NET converter for model operations. Writing emits one object with the operation's name
 * mapped to its IsSupported value. Reading turns each property value of an object into an
 * operation and returns them in a case-insensitive sorted dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using dramevel.ip.bi.pioneer.core.models.SAC.Versions;

namespace dramevel.ip.bi.pioneer.core.Connections.Json
{
    internal class CrModelOperationConverter : JsonConverter
    {
        private static volatile CrModelOperationConverter _instance;

        public static CrModelOperationConverter Instance
        {
            get
            {
                // Created on first access; the converter holds no per-instance state.
                return _instance ?? (_instance = new CrModelOperationConverter());
            }
        }

        public override bool CanRead
        {
            get
            {
                return true;
            }
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            // Any other value writes nothing at all.
            if (!(value is CrModelOperation values)) return;

            new JObject()
            {
                [values.Name] = values.IsSupported
            }.WriteTo(writer);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (!(JToken.ReadFrom(reader) is JObject dict)) return null;
            // Keys are each value's Path, so {"a":{...}} gives key "a". If names differ only by
            // case, such as "a" and "A", the case-insensitive dictionary rejects them as
            // duplicates.
            return new SortedDictionary<string, CrModelOperation>(
                dict.Values().ToDictionary(v => v.Path, CrModelOperation.FromToken),
                StringComparer.OrdinalIgnoreCase);
        }

        public override bool CanConvert(Type objectType)
        {
            return typeof(CrModelOperation).IsAssignableFrom(objectType);
        }
    }
}
