/*
 * Activator for the bundle keyed "dramevel.ip.bi.bics.poly.service.sac", which it returns from
 * getKey. When its generated properties are requested, it registers its own Registrator,
 * initializes it and returns the properties that registrator then holds. main prints version
 * information for a new activator with the given arguments.
 */
using java.util;
using dramevel.ip.bi.@base.bundle;
using dramevel.ip.bi.@base.bundle.impl;
using IKVM.Attributes;
using System;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.poly.service.sac.activator
{
    public class Activator : ActivatorBase
    {
        private const string KEY = "dramevel.ip.bi.bics.poly.service.sac";

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(11)]
        public Activator()
        {
        }

        public override string getKey()
        {
            return KEY;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 169, 107 })]
        public static void main(string[] args)
        {
            printVersion(new Activator(), args);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 174, 109, 102 })]
        protected internal override Properties readGeneratedProperties()
        {
            // The properties are read only after initialize has run on the registered registrator.
            var registratorBase = registerOwnRegistrator(new Registrator(this));
            registratorBase.initialize();
            return registratorBase.getProperties();
        }
    }
}
