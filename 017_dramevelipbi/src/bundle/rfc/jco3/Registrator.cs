/*
 * Registers three implementation classes with the registrator base: an RFC server function, a
 * standalone connection factory qualified "JCO", and an RFC proxy qualified "JCO3".
 */
using java;

using dramevel.ip.bi.@base.application.service.rfcproxy.impl.jco3;
using dramevel.ip.bi.@base.application.service.rfcproxy.impl.jco3.connection;
using dramevel.ip.bi.@base.bundle;
using dramevel.ip.bi.@base.bundle.impl;
using ikvm.runtime;
using IKVM.Attributes;
using Util = ikvm.runtime.Util;

namespace dramevel.ip.bi.bundle.rfc.jco3 {

    public class Registrator : RegistratorBase {
        [LineNumberTable(new byte[] {159, 161, 103}), Modifiers(Modifiers.Public)]
        public Registrator(IActivatorBase activatorBase) :
            base(activatorBase) {
        }

        [LineNumberTable(new byte[] { 159, 167, 117, 122, 122 }), Modifiers(Modifiers.Public)]
        public override void initialize() {
            // Each .NET type is turned into a Java class object through
            // Util.getClassFromTypeHandle before it is passed to addObjectType; only the last two
            // calls pass a qualifier.
            addObjectType("RFC_SERVER_FUNCTION", Util.getClassFromTypeHandle(typeof(Jco3ServerFunction).TypeHandle));
            addObjectType("STANDALONE_CONNECTION_FACTORY", "JCO",
                          Util.getClassFromTypeHandle(typeof(StandaloneConnectionFactoryJCO).TypeHandle));
            addObjectType("RFC_PROXY", "JCO3", Util.getClassFromTypeHandle(typeof(Jco3Proxy).TypeHandle));
        }
    }
}
