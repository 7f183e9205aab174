/*
 * Declares the description of the master system settings service, a system-service description. It
 * exposes a static-cache switch and a one-time cache-reset flag, each through a getter and a
 * setter. PROPERTY_IGNORE_GLOBAL_SETTINGS names a property key and is repeated in __Fields as a
 * compile-time constant.
 */
using System;
using java;
using IKVM.Attributes;

using dramevel.ip.bi.@base.application.service;
namespace dramevel.ip.bi.@base.application.environment {
    
    
    [Implements(new string[] {
            "dramevel.ip.bi.base.application.service.ISystemServiceDescription"})]
    [Signature("Ljava/lang/Object;Lcom/sap/ip/bi/base/application/service/ISystemServiceDescript" +
        "ion<Lcom/sap/ip/bi/base/application/environment/IMasterSystemSettingsService;>;")]
    public interface IMasterSystemSettingsServiceDescription : dramevel.ip.bi.@base.application.service.ISystemServiceDescription {
        // This is a const, so callers get the string copied in at build time and must be rebuilt
        // if it changes.
        public const string PROPERTY_IGNORE_GLOBAL_SETTINGS = "IGNORE_GLOBAL_SETTINGS";
        
        // Reads the flag that resetStaticCachesOnce below sets.
        bool isResetStaticCachesOnce();
        
        bool getUseStaticCache();
        
        void setUseStaticCache(bool b);
        
        void resetStaticCachesOnce(bool b);
        
        [HideFromJava()]
        public sealed class __Fields {
            public const string PROPERTY_IGNORE_GLOBAL_SETTINGS = "IGNORE_GLOBAL_SETTINGS";
            
            private __Fields() {
            }
        }
    }
}
