/*
 * Top-level object-services node for system environments. It reports the SYS_ENVIRONMENTS_TOPLEVEL
 * node type and the ENVIRONMENTS master view. It passes its application and RFC proxy unchanged to
 * BWOsProviderTopLevel.
 */
using IKVM.Attributes;
using System;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes {
    [Implements( new string[] { "dramevel.ip.bi.bics.objectservices.provider.IOsProviderNode" } )]
    public class BWOsProviderEnvironments : BWOsProviderTopLevel, dramevel.ip.bi.bics.objectservices.provider.IOsProviderNode {

        [MethodImpl( MethodImplOptions.NoInlining )]
        [LineNumberTable( new byte[] { 159, 166, 104 } )]
        public BWOsProviderEnvironments( dramevel.ip.bi.@base.application.IApplicationBase application, dramevel.ip.bi.@base.application.service.rfcproxy.IRfcProxy rfcProxy )
        : base( application, rfcProxy ) {
        }
        
        [MethodImpl( MethodImplOptions.NoInlining )]
        [LineNumberTable( 32 )]
        public override dramevel.ip.bi.bics.objectservices.generic.OsNodeType getType() {
            return dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeTopLevel.SYS_ENVIRONMENTS_TOPLEVEL;
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        [LineNumberTable( 40 )]
        public override dramevel.ip.bi.bics.objectservices.generic.OsMasterView getMasterView() {
            return dramevel.ip.bi.bics.objectservices.generic.OsMasterView.ENVIRONMENTS;
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        [LineNumberTable( 48 )]
        public override void addToHistory() {
            // This node cannot be put into history: every call throws IllegalAccessError.
            throw java.lang.Throwable.__unmap( ( Exception ) new java.lang.IllegalAccessError() );
        }

        // Always false for this node, which tells the base class it has no root node with an
        // initial call.
        protected internal override bool hasRootNodeWithInitialCall() {
            return false;
        }
    }
}
