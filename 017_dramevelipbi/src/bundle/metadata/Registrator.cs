/*
 * On initialization, registers the base and groups metadata providers under the keys BASE and
 * GROUPS, each passed as the Java class object derived from its .NET type.
 */
using dramevel.ip.bi.@base.bundle;
using dramevel.ip.bi.@base.bundle.impl;
using dramevel.ip.bi.md.@base;

namespace dramevel.ip.bi.bundle.metadata {
    public class Registrator : RegistratorBase {
        public Registrator(IActivatorBase activatorBase) : base(activatorBase) {
        }

        public override void initialize() {
            this.addMetadata("BASE", ikvm.runtime.Util.getClassFromTypeHandle(typeof (BaseMetadataProvider).TypeHandle));
            this.addMetadata("GROUPS", ikvm.runtime.Util.getClassFromTypeHandle(typeof (GroupsMetadataProvider).TypeHandle));
        }
    }
}
