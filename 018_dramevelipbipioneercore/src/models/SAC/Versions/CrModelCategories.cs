/*
 * Model categories that StringEnumConverter writes to JSON by name; RollingForecast is written as
 * "Rolling Forecast" through its EnumMember value.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace dramevel.ip.bi.pioneer.core.models.SAC.Versions
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum CrModelCategories
    {
        All,
        Actuals,
        Budget,
        Planning,
        Forecast,
        [EnumMember(Value = "Rolling Forecast") ]
        RollingForecast,
        Undefined,
        SIMULATION,
        Other
    }
}
