/*
 * Bundle activator that identifies itself by a fixed key and can print its version from the
 * command line. Its properties come from a Registrator that it registers with the base class and
 * initializes before reading.
 */
#region IKVM_JAVA_NET_ATTRIBUTES
#pragma warning disable 1591
#endregion
namespace dramevel.ip.bi.bundle.core.bics.os {
    using System;
    
    
    public partial class Activator : global::dramevel.ip.bi.@base.bundle.impl.ActivatorBase {
        
        /// <summary>
        /// This key is returned by getKey and distinguishes this activator from others.
        /// </summary>
        private const string KEY = "dramevel.ip.bi.bundle.core.bics.os";
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(12)]
        public Activator() {
        }
        
        public override string getKey() {
            return KEY;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                159, 170, 107})]
        public static void main(string[] args) {
            // Creates a fresh activator so that the base class can report its version using the
            // given arguments.
            dramevel.ip.bi.@base.bundle.impl.ActivatorBase.printVersion(new dramevel.ip.bi.bundle.core.bics.os.Activator(), args);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                159, 175, 109, 102})]
        protected internal override global::java.util.Properties readGeneratedProperties() {
            // Initialization must run after registration and before the properties are read, or
            // getProperties has nothing to return.
            global::dramevel.ip.bi.@base.bundle.IRegistratorBase registrator = this.registerOwnRegistrator(new dramevel.ip.bi.bundle.core.bics.os.Registrator(this));
            registrator.initialize();
            return registrator.getProperties();
        }
    }
}

#pragma warning restore 1591
