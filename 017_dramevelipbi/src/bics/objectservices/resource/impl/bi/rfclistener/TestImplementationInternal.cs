/*
 * Returns a fixed folder view with one entry for object services and ignores the application,
 * object type, expand node id and object key it is given.
 */
#pragma warning disable 109, 628, 1591, 2002, 1587

namespace dramevel.ip.bi.bics.objectservices.resource.impl.bi.rfclistener
{
    [global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.objectservices.provider.IOsProviderRfc" })]
    public class TestImplementationInternal : global::java.lang.Object, global::dramevel.ip.bi.bics.objectservices.provider.IOsProviderRfc
    {
        
        [global::IKVM.Attributes.LineNumberTable(20)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TestImplementationInternal()
        {
        }

        // Every call builds a fresh list holding one new node, with node id "002" under parent
        // "001", so a caller may change the result without affecting later calls. None of the four
        // arguments is read, so nulls for them make no difference.
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
            159, 168, 102, 102, 107, 107, 107, 107, 107, 103, 
            104})]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual global::java.util.List getPortalFolderView(global::dramevel.ip.bi.@base.application.IApplication application, string objectType, string expandNodeId, string objKey)
        {
            #line 24
            global::java.util.ArrayList list = new global::java.util.ArrayList();
            #line 26
            global::dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.rfc.OsMasterNodeStructure node = new global::dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.rfc.OsMasterNodeStructure();
            #line 27
            node.setNodeId("002");
            #line 28
            node.setParentId("001");
            #line 29
            node.setObjectKey("0ALLES_OK");
            #line 30
            node.setObjectTechname("0ALLESOK");
            #line 31
            node.setObjectText("Das Framework lï¿½uft");
            #line 32
            // setFolder(true) flags the single node as a folder. Every value set on the node here
            // is a constant literal.
            node.setFolder(true);
            #line 34
            list.@add(node);
            #line 36
            return list;
        }
    }
}

#pragma warning restore 109, 628, 1591, 2002, 1587
