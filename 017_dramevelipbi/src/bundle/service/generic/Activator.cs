/*
 * Activator identified by the KEY constant. main passes a fresh instance and the command-line
 * arguments to ActivatorBase.printVersion. readGeneratedProperties builds the bundle's properties
 * from a Registrator tied to this activator.
 */
using dramevel.ip.bi.@base.bundle.impl;
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.bundle.service.generic
{
    public class Activator : ActivatorBase
    {
        private const string KEY = "dramevel.ip.bi.bundle.service.generic";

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
            ActivatorBase.printVersion(new Activator(), args);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 175, 109, 102 })]
        protected internal override java.util.Properties readGeneratedProperties()
        {
            // The Registrator is created for this activator and registered through
            // registerOwnRegistrator. It is then initialized before its properties are read.
            dramevel.ip.bi.@base.bundle.IRegistratorBase registrator = registerOwnRegistrator(new Registrator(this));
            registrator.initialize();
            return registrator.getProperties();
        }
    }
}
