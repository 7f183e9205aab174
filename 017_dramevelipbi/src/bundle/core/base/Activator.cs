/*
 * Identifies the bundle core base module by a fixed key and builds its generated properties
 * through its own Registrator.
 */
using System;

namespace dramevel.ip.bi.bundle.core.@base
{
    public class Activator : dramevel.ip.bi.@base.bundle.impl.ActivatorBase
    {

        private const string KEY = "dramevel.ip.bi.bundle.core.base";

        public Activator() : base()
        {
        }

        public override string getKey()
        {
            return KEY;
        }

        public static void main(string[] args)
        {
            printVersion(new Activator(), args);
        }

        protected internal override java.util.Properties readGeneratedProperties()
        {
            // The Registrator is registered and initialized before its properties are returned.
            dramevel.ip.bi.@base.bundle.IRegistratorBase registrator = registerOwnRegistrator(new Registrator(this));
            registrator.initialize();
            return registrator.getProperties();
        }
    }
}
