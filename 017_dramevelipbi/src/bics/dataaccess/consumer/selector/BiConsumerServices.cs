/*
 * Holds two unrelated types. BOReceiverContext is a mutable holder for a business object's names,
 * namespaces, system alias and a list of selections, filled through setters and read back through
 * getters. BocJsConnectionFactory is a one-constant enum that creates connections. For each new
 * connection it requests server info over the session's HTTP, parses the payload into a set of
 * capability types, and wraps the HTTP, capabilities and session in a BocJsConnection.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.util;
using dramevel.ip.bi.bics.http.api;
using dramevel.ip.bi.bics.poly.api.logging;
using dramevel.ip.bi.bics.poly.api.service;
using dramevel.ip.bi.bics.poly.boc.sac.api;
using dramevel.ip.bi.bics.poly.conn.boc.api.conn;
using dramevel.ip.bi.bics.poly.ina.@base.impl.connection;
using dramevel.ip.bi.bics.poly.ina.res.impl.service;
namespace dramevel.ip.bi.bics.dataaccess.consumer.selector
{
    /// <summary>
    /// Setters store their argument unchanged and nothing is validated, so every string field stays
    /// null until its setter runs.
    /// </summary>
    [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.selector.IBOReceiverContext" })]
    [Modifiers(Modifiers.Super)]
    internal sealed class BOReceiverContext : java.lang.Object, IBOReceiverContext, dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdBusinessObjectContext
    {
        // Assigned once in the constructor and returned as the live list by getSelection, so
        // callers add selections by mutating that list; there is no setter for it.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        [Signature("Ljava/util/List<Ljava/lang/String;>;")]
        private List selections;

        private string name;

        private string @namespace;

        private string nodeName;

        private string nodeNamespace;

        private string cctsName;

        private string cctsNamespace;

        private string systemAlias;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 153, 136, 11 })]
        internal BOReceiverContext()
        {
            // Creating the list here means getSelection returns a non-null, empty list before any
            // selection is added.
            selections = new ArrayList();
        }

        public void setName(string name)
        {
            this.name = name;
        }

        public void setNamespace(string @namespace)
        {
            this.@namespace = @namespace;
        }

        public void setNodeName(string nodeName)
        {
            this.nodeName = nodeName;
        }

        public void setNodeNamespace(string nodeNamespace)
        {
            this.nodeNamespace = nodeNamespace;
        }

        public void setCCTSName(string cCTSName)
        {
            cctsName = cCTSName;
        }

        public void setCCTSNamespace(string cCTSNamespace)
        {
            cctsNamespace = cCTSNamespace;
        }

        // Stored in systemAlias, which getObjectBasedNavigationSystemAlias returns.
        public void setObjectBasedNavigationSystemAlias(string systemAlias)
        {
            this.systemAlias = systemAlias;
        }

        [Signature("()Ljava/util/List<Ljava/lang/String;>;")]
        public List getSelection()
        {
            return this.selections;
        }

        public string getName()
        {
            return this.name;
        }

        public string getNamespace()
        {
            return @namespace;
        }

        public string getNodeName()
        {
            return nodeName;
        }

        public string getNodeNamespace()
        {
            return nodeNamespace;
        }

        public string getCCTSName()
        {
            return cctsName;
        }

        public string getCCTSNamespace()
        {
            return cctsNamespace;
        }

        public string getObjectBasedNavigationSystemAlias()
        {
            return systemAlias;
        }

        public dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdInfoObject getInfoObject()
        {
            return null;
        }
    }
}

namespace dramevel.ip.bi.bics.poly.conn.boc.json.connection
{
    /// <summary>
    /// A Java-style enum with the single constant INSTANCE, so the factory exists as exactly one
    /// shared object.
    /// </summary>
    [Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
    [Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/conn/boc/json/connection/BocJsConnectionFactory;>;Lcom/sap/ip/bi/bics/poly/conn/boc/api/conn/IBocConnectionFactory;")]
    [Implements(new string[] { "dramevel.ip.bi.bics.poly.conn.boc.api.conn.IBocConnectionFactory" })]
    public sealed class BocJsConnectionFactory : java.lang.Enum, IBocConnectionFactory, IPolyService
    {
        // Assigned once in the static constructor and exposed through the INSTANCE property.
        internal static BocJsConnectionFactory instance;

        // Backs values() and holds one element, the INSTANCE constant.
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
        private static BocJsConnectionFactory[] _VALUES;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(14)]
        private BocJsConnectionFactory(string __name, int __ordinal)
            : base(__name, __ordinal)
        {
            GC.KeepAlive(this);
        }

        public static BocJsConnectionFactory INSTANCE
        {
            [HideFromJava]
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            get
            {
                return instance;
            }
        }

        // Parses the payload text into a JSON object, then passes it with the logger factory to
        // the response factory from InaResponseFactoryService, which builds the capability set.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/lang/String;Lcom/sap/ip/bi/bics/poly/api/logging/IPolyLoggerFactory;)Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/ina/req/api/type/InaCapabilityType;>;")]
        [LineNumberTable(25)]
        private static Set newCapabilities(string payload, IPolyLoggerFactory loggerFactory)
        {
            return InaResponseFactoryService.INSTANCE.getFactory().newCapabilities(InaJsonServiceFactory.newJsonObject(payload), loggerFactory);
        }

        [LineNumberTable(new byte[] { 159, 158, 16 })]
        static BocJsConnectionFactory()
        {
            // This must run before the next line, because building _VALUES reads INSTANCE; in the
            // reverse order the array would hold null.
            instance = new BocJsConnectionFactory("INSTANCE", 0);
            _VALUES = new BocJsConnectionFactory[1] { INSTANCE };
        }

        // The server-info request runs on every call, so each new connection fetches and parses
        // capabilities again. The same HTTP object from the session is used both for that request
        // and for the connection.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 162, 113 })]
        public IBocConnection newConnection(ISacSession sacSession, IPolyLoggerFactory loggerFactory)
        {
            IHttpResponse serverInfo = BocJsConnectionDispatcher.getInstance().getServerInfo(sacSession.getHttp());
            return new BocJsConnection(sacSession.getHttp(), newCapabilities(serverInfo.getPayload(), loggerFactory), sacSession);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(1)]
        public static BocJsConnectionFactory[] values()
        {
            // values() returns a fresh copy, so a caller that writes into the result cannot change
            // _VALUES; the copy has length 1.
            BocJsConnectionFactory[] array = _VALUES;
            int srcOffset = 0;
            int length = array.Length;
            BocJsConnectionFactory[] array2 = new BocJsConnectionFactory[length];
            System.Array.Copy(array, srcOffset, array2, 0, length);
            return (BocJsConnectionFactory[])array2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(1)]
        public static BocJsConnectionFactory valueOf(string s)
        {
            // Delegates to java.lang.Enum.valueOf for this class, so only the name "INSTANCE"
            // resolves; any other name makes Enum.valueOf throw IllegalArgumentException.
            return (BocJsConnectionFactory)(object)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(BocJsConnectionFactory).TypeHandle), s);
        }
    }
}
