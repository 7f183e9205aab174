/*
 * Stores an alias and a resource name, set either by the two-argument constructor or later by
 * activate from a string-keyed property map, and returns them through the two getters. Nothing is
 * validated, so the getters return whatever the last constructor or activate call supplied,
 * including null.
 */
using System;
using com;
using dramevel.ip.bi.@base.bundle;

namespace dramevel.ip.bi.@base.bundle.impl
{
    [global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.base.bundle.IResourceMapping" })]
    public class ResourceMapping : java.lang.Object, IResourceMapping
    {
        private string alias_;
        
        private string resourceName_;
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 155, 104, 103, 103 })]
        public ResourceMapping(string alias, string resourceName)
        {
            ResourceMapping a = this;
            this.alias_ = alias;
            this.resourceName_ = resourceName;
        }
        
        // Chains to the two-argument constructor, so both fields start as empty strings rather
        // than null until activate runs.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 164, 112 })]
        public ResourceMapping()
            : this("", "")
        {
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 173, 118, 118 })]
        [global::IKVM.Attributes.Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/String;>;)V")]
        public virtual void activate(global::java.util.Map properties)
        {
            // Both fields are overwritten on every call. A key missing from the map makes that
            // field null even if it held a value before, and a non-string value fails at the cast
            // with an InvalidCastException.
            alias_ = (string) properties.get("alias");
            resourceName_ = (string) properties.get("resourceName");
        }
        
        public virtual string getAlias()
        {
            return alias_;
        }
        
        public virtual string getResourceName()
        {
            return resourceName_;
        }
    }
}
