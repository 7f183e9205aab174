/*
 * Holds the single file-reader instance for FileReaderService and, when the stored instance also
 * reads resources, publishes the same object as the resource-reader singleton. Setting goes
 * through setInstanceInternal, whose object overload only casts and forwards to the typed one.
 */
namespace dramevel.ip.bi.@base.service.resource {
    using java;


    [IKVM.Attributes.SourceFile("FileReaderService.java"), IKVM.Attributes.InnerClass(null, 0), IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Super), IKVM.Attributes.Signature("Lcom/sap/ip/bi/base/service/impl/ServiceSingleton<Lcom/sap/ip/bi/base/service/resource/IFileReader;>;"), IKVM.Attributes.EnclosingMethod("dramevel.ip.bi.base.service.resource.FileReaderService", null, null)]
    internal sealed class FileReaderService_FIELD4 : dramevel.ip.bi.@base.service.impl.ServiceSingleton {
    
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.LineNumberTable((ushort)31)]
        
        internal FileReaderService_FIELD4(java.lang.Class serviceClass) : base(serviceClass) {
        }
    
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.LineNumberTable(new byte[] {159, 134, 131, 109, 110, 113, 203, 176, 255, 6, 54})]
        
        protected internal IFileReader setInstanceInternal(IFileReader instance, bool force) {
            // The base store and both extra registrations run under the lock on monitor, so they
            // happen as one step for any code taking the same lock. They run only when the base
            // call returns non-null and the instance implements IResourceReader, and the instance
            // is then registered in ServiceRegistry under the IResourceReader class.
            lock (monitor) {
                IFileReader result = (IFileReader)base.setInstanceInternal(instance, force);
                if (result != null && instance is IResourceReader) {
                    FileReaderService.setResourceSingleton((IResourceReader)instance);
                    dramevel.ip.bi.@base.service.impl.ServiceRegistry.setServiceInstance(ikvm.runtime.Util.getClassFromTypeHandle(typeof(IResourceReader).TypeHandle), instance);
                }
                return result;
            }
        }
    
        /// <summary>
        /// Casts to IFileReader before forwarding, so an instance of another type fails with a cast
        /// exception, while null passes through.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Protected | IKVM.Attributes.Modifiers.Synthetic | IKVM.Attributes.Modifiers.Bridge), IKVM.Attributes.LineNumberTable(1)]
        
        protected internal override object setInstanceInternal(object instance, bool force) {
            return setInstanceInternal((IFileReader)instance, force);
        }
    }
}
