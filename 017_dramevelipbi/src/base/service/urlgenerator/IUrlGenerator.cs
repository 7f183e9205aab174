/*
 * Declares a core service that builds launcher URL strings from an IParameterList, with an
 * overload taking a further string and a separate get2x3xLauncherUrl variant. PARAMETER_PREFIX is
 * repeated in the nested __Fields class, which is hidden from Java.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.@base.service.urlgenerator {
    [Implements(new string[] {"dramevel.ip.bi.base.service.ICoreService"})]
    public interface IUrlGenerator : dramevel.ip.bi.@base.service.ICoreService {
        public const string PARAMETER_PREFIX = "";
        string getLauncherUrl(dramevel.ip.bi.@base.parameter.IParameterList ipl);
        string getLauncherUrl(dramevel.ip.bi.@base.parameter.IParameterList ipl, string s);
        string get2x3xLauncherUrl(dramevel.ip.bi.@base.parameter.IParameterList ipl);
        [HideFromJava]
        public sealed class __Fields {
            public const string PARAMETER_PREFIX = "";
            private __Fields() {
            }
        }
    }
}
