/*
 * System service that gives object-services access over an HTTP connection. isApplicable accepts
 * the service only when the base checks pass and the system's connection is an HTTP connection,
 * and it keeps that connection. createProviderSystemNode later uses the stored connection to build
 * a single system node. isApplicable must therefore have returned true before a node is requested.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.service.session;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.objectservices
{
    [ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.objectservices.provider.IOsProviderGateway" })]
    public class INAObjectServices : dramevel.ip.bi.bics.service.connection.ina.impl.INASystemService, dramevel.ip.bi.bics.objectservices.provider.IOsProviderGateway, dramevel.ip.bi.@base.application.service.ISystemService, dramevel.ip.bi.@base.application.service.IServiceBase, dramevel.ip.bi.@base.application.service.IService, dramevel.ip.bi.@base.service.session.ISessionBoundObject
    {
        // Set only by a successful isApplicable; it stays null otherwise.
        private dramevel.ip.bi.bics.service.generic.IHttpConnection httpConnection;
        private dramevel.ip.bi.bics.objectservices.provider.IOsProviderNodeSystem systemNode;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute((ushort)18)]
        public INAObjectServices()
            {
        }


        // Besides answering, this stores the connection that node creation needs. A connection
        // that is not an HTTP connection returns false and leaves the field unchanged.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(new byte[] { 159, 168, 107, 130, 108, 107, 108, 130 })]
        public override bool isApplicable()
            {
            if (!base.isApplicable())
            {
                return false;
            }

            object connection = getSystemDescription().getConnection();
            if (connection is dramevel.ip.bi.bics.service.generic.IHttpConnection)
            {
                httpConnection = (dramevel.ip.bi.bics.service.generic.IHttpConnection)connection;
                return true;
            }
            else
            {
                return false;
            }
        }


        // Reports the service as not shareable.
        public override bool isShareable()
            {
            return false;
        }


        // Creates the system node once and returns the same node afterwards. For a DWC system no
        // node is created and null is returned; because the field stays null, the check is
        // repeated on every call.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(new byte[] { 159, 186, 127, 1, 151 })]
        public virtual dramevel.ip.bi.bics.objectservices.provider.IOsProviderNodeSystem createProviderSystemNode()
            {
            if (systemNode == null && httpConnection.getSystemType() != dramevel.ip.bi.bics.service.generic.IHttpConnection.SystemType.DWC)
            {
                systemNode = new INASystemNode(httpConnection, getApplication());
            }

            return systemNode;
        }


        // Virtual nodes are not provided; every call returns null.
        public virtual dramevel.ip.bi.bics.objectservices.provider.IOsProviderNode createProviderVirtualNode(dramevel.ip.bi.bics.objectservices.generic.OsNodeType nodeType, string name, string description)
            {
            return null;
        }


        // Explicit interface implementation that forwards to the inherited getApplication.
        [HideFromJavaAttribute]
        dramevel.ip.bi.@base.application.IApplication dramevel.ip.bi.@base.application.service.IService.getApplication() { return getApplication(); }
    }
}
