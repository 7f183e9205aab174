/*
 * Bundle activator identified by a fixed key string. main prints version information for a new
 * instance, and readGeneratedProperties builds its properties from a registrator.
 */
using java;
using java.util;

using dramevel.ip.bi.@base.bundle;
using dramevel.ip.bi.@base.bundle.impl;
using IKVM.Attributes;

namespace dramevel.ip.bi.bundle.conv.dac.res.ina {

    public class Activator : ActivatorBase {

        private const string KEY = "dramevel.ip.bi.bundle.conv.dac.res.ina";

        [LineNumberTable(12)]
        public Activator() {
        }

        public override string getKey() {
            return KEY;
        }

        [LineNumberTable(new byte[] {159, 170, 107})]
        public static void main(string[] args) {
            ActivatorBase.printVersion(new Activator(), args);
        }

        [LineNumberTable(new byte[] {159, 175, 109, 102})]
        protected internal override Properties readGeneratedProperties() {
            // The registrator is registered and initialized before its properties are read, so the
            // returned properties come from an initialized registrator.
            IRegistratorBase registrator = registerOwnRegistrator(new Registrator(this));
            registrator.initialize();

            return registrator.getProperties();
        }
    }
}
