/*
 * Bundle activator identified by a fixed key string. main prints version information for a new
 * instance, and the generated properties come from registering this bundle's own Registrator,
 * initializing it, then reading its properties.
 */
using dramevel.ip.bi.@base.bundle;
using dramevel.ip.bi.@base.bundle.impl;
using java.util;

namespace dramevel.ip.bi.bundle.core.conv.dac.res.ina {
    public class Activator : ActivatorBase {
        private const string KEY
            = "dramevel.ip.bi.bundle.core.conv.dac.res.ina";

        public Activator() {}

        public override string getKey() {
            return KEY;
        }

        public static void main(string [] args) {
            ActivatorBase.printVersion(new Activator(), args);
        }

        protected internal override Properties readGeneratedProperties() {
            IRegistratorBase registrator = this.registerOwnRegistrator(new Registrator(this));
            registrator.initialize();
            return registrator.getProperties();
        }
    }
}
