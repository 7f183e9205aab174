/*
 * Activator for the core metadata bundle, identified by the constant KEY. main prints version
 * information for a new activator through ActivatorBase.printVersion. readGeneratedProperties
 * registers a Registrator built with this activator, initializes it, and returns its properties.
 */
using System;

using ikvm.@internal;
using ikvm.runtime;

using java;
using java.lang;
using java.io;
using java.nio;
using java.util;

using dramevel.ip.bi.@base.bundle;
using dramevel.ip.bi.@base.bundle.impl;
using IKVM.Attributes;


namespace dramevel.ip.bi.bundle.core.metadata
{
    public class Activator : dramevel.ip.bi.@base.bundle.impl.ActivatorBase
    {
		[LineNumberTable((ushort)12)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Activator() : base()
        {
        }

		[LineNumberTable(new byte[]{159, 170, 107})]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void main(string[] args)
        {
            dramevel.ip.bi.@base.bundle.impl.ActivatorBase.printVersion(new Activator(), args);
        }

        public override string getKey()
        {
            return KEY;
        }
		
		[LineNumberTable(new byte[]{159, 175, 109, 102})]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override Properties readGeneratedProperties()
        {
            // The registrator is first registered with this activator, then initialized. Its
            // properties are read only after initialize has run.
            IRegistratorBase registrator = registerOwnRegistrator(new Registrator(this));
            registrator.initialize();
            return registrator.getProperties();
        }

        /// <summary>
        /// Returned by getKey to identify this bundle.
        /// </summary>
        private const string KEY = "dramevel.ip.bi.bundle.core.metadata";
    }
}
