/*
 * Identifies a bundle by a fixed key and supplies its generated properties through a Registrator
 * bound to this activator. main prints version details through the base class, while
 * readGeneratedProperties registers the registrator, initializes it and then reads it.
 */
using System.Runtime.CompilerServices;
using java;
using java.util;
using dramevel.ip.bi.@base.bundle;
using dramevel.ip.bi.@base.bundle.impl;
using IKVM.Attributes;
using Object = java.lang.Object;
namespace dramevel.ip.bi.bundle.core.@base.xml
{
    public class Activator : ActivatorBase
    {
        private const string KEY = "dramevel.ip.bi.bundle.core.base.xml";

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
            // Passes a new instance and the command-line arguments to the base class's version
            // printer.
            ActivatorBase.printVersion(new Activator(), args);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 175, 109, 102 })]
        protected internal override Properties readGeneratedProperties()
        {
            // The registrator is registered first and then initialized, and its properties are
            // read only after both steps.
            IRegistratorBase registratorBase = registerOwnRegistrator(new Registrator(this));
            registratorBase.initialize();
            return registratorBase.getProperties();
        }
    }
}
