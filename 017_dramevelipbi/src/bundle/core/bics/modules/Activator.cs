/*
 * Concrete activator for one bundle. It supplies the key, prints version output from main, and
 * takes mappings from a Registrator's properties when they are non-null.
 */
namespace dramevel.ip.bi.bundle.core.bics.modules {
    using java.util;
    public class Activator : dramevel.ip.bi.@base.bundle.impl.ActivatorBase {
        private const string KEY = "dramevel.ip.bi.bundle.core.bics.modules";
        public Activator() {
        }
        public override string getKey() {
            return KEY;
        }
        public static void main(string[] args) {
            dramevel.ip.bi.@base.bundle.impl.ActivatorBase.printVersion(new Activator(), args);
        }
        protected internal override Properties readGeneratedProperties() {
            // Runs on every getMappingProperties call, so start and stop each store a fresh
            // Registrator before the base class checks that field.
            dramevel.ip.bi.@base.bundle.IRegistratorBase registrator = this.registerOwnRegistrator(new Registrator(this));
            registrator.initialize();
            return registrator.getProperties();
        }
    }
}
