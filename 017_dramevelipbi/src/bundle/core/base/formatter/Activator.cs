/*
 * Activator for the bundle keyed "dramevel.ip.bi.bundle.core.base.formatter", which it returns
 * from getKey. When its generated properties are requested, it registers a new Registrator for
 * itself, initializes it and returns that registrator's properties. main prints version
 * information for a fresh activator with the given arguments.
 */
using java.util;
using dramevel.ip.bi.@base.bundle;
using dramevel.ip.bi.@base.bundle.impl;
using IKVM.Attributes;
using System;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bundle.core.@base.formatter
{
    public class Activator : ActivatorBase
    {
        private const string KEY = "dramevel.ip.bi.bundle.core.base.formatter";

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(12)]
        public Activator()
        {
        }

        public override string getKey()
        {
            return KEY;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 170, 107 })]
        public static void main(string[] args)
        {
            printVersion(new Activator(), args);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 175, 109, 102 })]
        protected internal override Properties readGeneratedProperties()
        {
            // The properties are read only after initialize has run on the registered registrator.
            var registratorBase = registerOwnRegistrator(new Registrator(this));
            registratorBase.initialize();
            return registratorBase.getProperties();
        }
    }
}
