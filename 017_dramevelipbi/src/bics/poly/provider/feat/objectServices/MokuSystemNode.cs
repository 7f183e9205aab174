/*
 * Models a system as the top-level node of an object-services tree and hands out a single
 * info-area child built from the application and the connection given at construction. Every
 * overload that asks for children ends at the same private method, so leaf-type filters and
 * display modes never change the result. The node reports SYSTEM both as its type and as its icon
 * type, and it lists FOLDER and BOC_MODEL as its supported leaf types.
 */
namespace dramevel.ip.bi.bics.poly.provider.feat.objectServices
{
    using System.Runtime.CompilerServices;

    [global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.objectservices.provider.IOsProviderNodeSystem" })]
    public class MokuSystemNode : global::dramevel.ip.bi.bics.objectservices.provider.OsProviderNode, global::dramevel.ip.bi.bics.objectservices.provider.IOsProviderNodeSystem, global::dramevel.ip.bi.bics.objectservices.provider.IOsProviderNode, global::dramevel.ip.bi.bics.objectservices.generic.IOsNode, global::dramevel.ip.bi.bics.objectservices.search.IOsSearch, global::dramevel.ip.bi.bics.objectservices.provider.IOsProviderSearch
    {
        // Kept only to pass on to each info-area child; this class makes no calls on it itself.
        private global::dramevel.ip.bi.bics.poly.api.connection.IPolyConnectionBase connection;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override global::dramevel.ip.bi.bics.objectservices.generic.OsNodeType getType()
        {
            return global::dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeTopLevel.SYSTEM;
        }

        // Ignores leafTypes, so any filter, including null or an empty array, yields the same
        // one-element array.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override global::dramevel.ip.bi.bics.objectservices.provider.IOsProviderNode[] getProviderChildren(global::dramevel.ip.bi.bics.objectservices.generic.OsNodeType[] leafTypes)
        {
            return this.getProviderChildren();
        }

        // Builds a new child on each call, so callers get a fresh array and a fresh node every
        // time rather than a cached one.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private global::dramevel.ip.bi.bics.objectservices.provider.IOsProviderNode[] getProviderChildren()
        {
            return new global::dramevel.ip.bi.bics.poly.provider.feat.objectServices.MokuInfoAreaNode[] { new global::dramevel.ip.bi.bics.poly.provider.feat.objectServices.MokuInfoAreaNode(this.getApplicationBase(), this.connection) };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MokuSystemNode(global::dramevel.ip.bi.@base.application.IApplicationBase application, global::dramevel.ip.bi.bics.poly.api.connection.IPolyConnectionBase connection)
            : base(application)
        {
            this.connection = connection;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override global::dramevel.ip.bi.bics.objectservices.generic.OsNodeType getIconType()
        {
            return this.getType();
        }

        // displayMode is dropped here, and leafTypes goes on to the overload above, which drops it
        // in turn.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override global::dramevel.ip.bi.bics.objectservices.provider.IOsProviderNode[] getProviderChildren(global::dramevel.ip.bi.bics.objectservices.generic.OsNodeType[] leafTypes, global::dramevel.ip.bi.bics.objectservices.generic.OsMasterDisplayMode displayMode)
        {
            return this.getProviderChildren(leafTypes);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual global::dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeLeaf[] getSupportedTypes()
        {
            return new global::dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeLeaf[] { global::dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeLeaf.FOLDER, global::dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeLeaf.BOC_MODEL };
        }

        // Returns null for every key and node type, so no view folder is ever created here, and
        // callers must handle a null result.
        public virtual global::dramevel.ip.bi.bics.objectservices.provider.IOsProviderNode createViewFolder(string key, global::dramevel.ip.bi.bics.objectservices.generic.OsNodeType nodeType)
        {
            return null;
        }
    }
}
