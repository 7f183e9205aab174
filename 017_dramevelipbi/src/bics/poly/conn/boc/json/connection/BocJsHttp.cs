/*
 * Holds one process-wide IHttpService and routes HTTP object creation through it. setService
 * installs the implementation under a lock on the class object. newHttp first checks that a
 * service has been installed, so setService must run before any newHttp call or an
 * IllegalStateException is thrown.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using java;
using java.lang;
using java.net;
using java.util;
using ikvm.@internal;
using ikvm.runtime;
using dramevel.ip.bi.bics.http.api;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.conn.boc.json.connection
{
    public class BocJsHttp : java.lang.Object 
    {
        private static IHttpService service;

        /// <summary>
        /// Lazily filled with the Java class object for this type and used as the monitor, which
        /// gives the same locking as a Java static synchronized method.
        /// </summary>
        [SpecialName]
        private static object classLock;

        [LineNumberTable(new byte[] { 159, 165, 106, 144 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void checkServiceImplAvailable()
        {
            if (service == null)
            {
                throw Throwable.__unmap(new IllegalStateException("No implementation for IHttpService was loaded"));
            }
        }

        [LineNumberTable(9)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BocJsHttp()
        {
        }

        [Modifiers(IKVM.Attributes.Modifiers.Synchronized | IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static)]
        public static void setService(IHttpService service)
        {
            if (classLock == null)
            {
                classLock = ikvm.runtime.Util.getClassFromTypeHandle(typeof(BocJsHttp).TypeHandle);
            }
            object @class;
            Monitor.Enter(@class = classLock);
            try
            {
                // Passing null clears the service, after which newHttp fails again with
                // IllegalStateException.
                BocJsHttp.service = service;
            }
            finally
            {
                Monitor.Exit(@class);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/lang/String;Ljava/net/Proxy;Ljava/lang/String;Ljava/lang/String;Ljava/util/List<Ljava/lang/String;>;)Lcom/sap/ip/bi/bics/http/api/IHttp;")]
        [LineNumberTable(new byte[] { 159, 160, 101 })]
        internal static IHttp newHttp(string svcName, Proxy proxy, string cat, string comp, List props)
        {
            checkServiceImplAvailable();
            // All five arguments are passed on unchanged, and the resulting IHttp comes entirely
            // from the installed service.
            return BocJsHttp.service.newHttp(svcName, proxy, cat, comp, props);
        }
    }


}
