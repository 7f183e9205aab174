/*
 * Activates the bundle under its fixed key and supplies its generated properties. It does this by
 * registering a Registrator for this activator and initializing it before reading the properties.
 * main lets the activator be run directly to print version information.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.util;
using dramevel.ip.bi.@base.bundle;
using dramevel.ip.bi.@base.bundle.impl;

namespace dramevel.ip.bi.bundle.core.bics
{
    public class Activator : ActivatorBase
    {
        private const string KEY = "dramevel.ip.bi.bundle.core.bics";
        [LineNumberTable((ushort)12), MethodImpl(MethodImplOptions.NoInlining)]
        public Activator()
        {
        }

        public override string getKey()
        {
            return KEY;
        }

        [LineNumberTable(new byte[] { 159, 170, 107 }), MethodImpl(MethodImplOptions.NoInlining)]
        public static void main(string[] args)
        {
            ActivatorBase.printVersion(new dramevel.ip.bi.bundle.core.bics.Activator(), args);
        }

        /// <summary>
        /// The registrator must be registered and initialized before getProperties is called,
        /// because the properties are read from that initialized registrator.
        /// </summary>
        [LineNumberTable(new byte[] { 159, 175, 109, 102 }), MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override Properties readGeneratedProperties()
        {
            IRegistratorBase registratorBase = registerOwnRegistrator(new Registrator(this));
            registratorBase.initialize();
            return registratorBase.getProperties();
        }
    }
}
