/*
 * Bundle activator identified by its namespace key. readGeneratedProperties registers a
 * Registrator for this activator, initializes it and returns its properties. main prints version
 * information for this activator with the given arguments.
 */
using java;
using java.util;
using dramevel.ip.bi.@base.bundle.impl;
using dramevel.ip.bi.bundle.core.service.generic;
using dramevel.ip.bi.@base.bundle;

namespace dramevel.ip.bi.bundle.core.service.generic
{
    public class Activator : ActivatorBase
    {
        private const string KEY = "dramevel.ip.bi.bundle.core.service.generic";

        public Activator()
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

        protected internal override Properties readGeneratedProperties()
        {
            IRegistratorBase registry = registerOwnRegistrator(new Registrator(this));
            // The registrator is initialized before its properties are read.
            registry.initialize();
            return registry.getProperties();
        }
    }
}
