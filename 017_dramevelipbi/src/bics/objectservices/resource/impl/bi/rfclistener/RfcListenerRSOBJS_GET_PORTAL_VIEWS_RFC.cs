/*
 * Serves the remote function call RSOBJS_GET_PORTAL_VIEWS_RFC. It reads the request's input
 * structure, instantiates a provider from the class name the caller sends, and copies the
 * provider's portal folder nodes into the E_T_NODES export table. E_SUBRC reports the outcome: 4
 * is set before the provider runs, 2 when the provider raises a BIBaseRuntimeException, 1 when at
 * least one node was written and 0 when the provider returned an empty list. Failures leave the
 * handler as a BIBaseRuntimeException wrapping the cause.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using ikvm.@internal;
using ikvm.runtime;
using dramevel.ip.bi.bics.objectservices.provider;
using dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.rfc;
using dramevel.ip.bi.@base;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.@base.application.service.rfcproxy.@base;
using dramevel.ip.bi.@base.exception;
using dramevel.ip.bi.@base.service.objectfactory;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.shared;
using java;
using java.lang;
using java.util;

namespace dramevel.ip.bi.bics.objectservices.resource.impl.bi.rfclistener
{
    [Implements(new string[] { "dramevel.ip.bi.base.application.service.rfcproxy.IRfcServerFunctionListener" })]
    public class RfcListenerRSOBJS_GET_PORTAL_VIEWS_RFC : RfcFunctionModuleService, IRfcServerFunctionListener, IRfcFunctionListener, IService, ISessionBoundObject
    {
        // Name of the import structure that carries the object type, view, node to expand and
        // object key.
        private const string INPUT_PARAMS = "INPUT_PARAMS";

        private const string OBJ_TYPE = "OBJ_TYPE";

        private const string OBJ_VIEW = "OBJ_VIEW";

        private const string EXPAND_NODE_ID = "EXPAND_NODE_ID";

        private const string OBJ_KEY = "OBJ_KEY";

        // Read from the top-level importing parameters, not from INPUT_PARAMS; it names the
        // provider class to instantiate.
        private const string CLASSNAME = "CLASSNAME";

        private const string E_SUBRC = "E_SUBRC";

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(28)]
        public RfcListenerRSOBJS_GET_PORTAL_VIEWS_RFC()
        {
        }

        // The provider is called with the object type, the node id to expand and the object key;
        // the view field is read but not passed on.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 4, 134, 102, 198, 103, 103, 108, 108, 108, 109, 141, 141, 140, 231, 69, 107, 104, 127, 20, 127, 45, 102, 108, 223, 55, 114, 103, 135, 108, 104, 112, 103, 115, 115, 115, 115, 115, 115, 115, 115, 115, 115, 115, 115, 115, 104, 236, 47, 244, 84, 108, 101, 223, 59, 103, 191, 2 })]
        public virtual void handleRequestForRSOBJS_GET_PORTAL_VIEWS_RFC(IRfcFunction function)
        {
            try
            {
                IRfcStructure importingParameters = function.getImportingParameters();
                IRfcStructure exportingParameters = function.getExportingParameters();
                IRfcStructure importStructure = importingParameters.getStructure(INPUT_PARAMS);
                string type = importStructure.getString(OBJ_TYPE);
                importStructure.getString(OBJ_VIEW);
                string expandNodeId = importStructure.getString(EXPAND_NODE_ID);
                string objkey = importStructure.getString(OBJ_KEY);
                string classname = importingParameters.getString(CLASSNAME);
                // Preset so that a failure before any later assignment still leaves 4 in the
                // export.
                exportingParameters.set(E_SUBRC, 4);
                IObjectFactory objectFactory = ObjectFactoryService.getInstance();
                List res;
                try
                {
                    // The instantiated object must implement IOsProviderRfc; any other type fails
                    // the cast and ends in the outer handler.
                    object provider = objectFactory.instantiateObject(classname);
                    IApplicationBase application = getApplication();
                    res = ((IOsProviderRfc)provider).getPortalFolderView(application, type,
                            expandNodeId, objkey);
                }
                catch (BIBaseRuntimeException ex)
                {
                    // E_SUBRC is set to 2 before the exception is wrapped and rethrown, so the
                    // caller sees that code for provider-side errors.
                    Throwable.__map(ex, true);
                    exportingParameters.set(E_SUBRC, 2);
                    BIBaseRuntimeException.ne();
                    throw Throwable.__unmap(new BIBaseRuntimeException(ClassLiteral<SharedText>.Value,
                        "exception_wrapper", ex));
                }

                // The table is emptied and positioned before rows are appended, so rows left from
                // earlier use are not returned.
                IRfcTable nodes = function.getExportingParameters().getTable("E_T_NODES");
                ((List)nodes).clear();
                nodes.firstRow();
                if (!res.isEmpty())
                {
                    for (int i = 0; i < res.size(); i++)
                    {
                        // Each list element must be an OsMasterNodeStructure; the names written
                        // below are the table's columns, filled with one row per node in list
                        // order.
                        IOsMasterNodeStructure result = (OsMasterNodeStructure)res
                            .get(i);
                        nodes.appendRow();
                        nodes.set("NODE_ID", result.getNodeId());
                        nodes.set("PARENT_ID", result.getParentId());
                        nodes.set(OBJ_KEY, result.getObjectKey());
                        nodes.set(OBJ_TYPE, result.getObjectType());
                        nodes.set("OBJ_TEXT", result.getObjectText());
                        nodes.set("SUBOBJECT_TYPE", result.getSubobjectType());
                        nodes.set("OBJ_TECHNAME", result.getObjectTechname());
                        nodes.set("ATTRIB_KEY", result.getAttributeKey());
                        nodes.set("ATTRIB_TEXT", result.getAttributeText());
                        nodes.set("ISFOLDER", result.isFolder());
                        nodes.set("EXPANDER", result.isExpander());
                        nodes.set("LAST_CHANGED", result.getLastChanged());
                        nodes.set("LAST_CHANGED_BY", result.getLastChangedBy());
                        nodes.nextRow();
                        exportingParameters.set(E_SUBRC, 1);
                    }

                    // Example: a provider list of two nodes yields two rows and E_SUBRC 1; an
                    // empty list yields no rows and E_SUBRC 0.
                    exportingParameters.set(E_SUBRC, 1);
                }
                else
                {
                    exportingParameters.set(E_SUBRC, 0);
                }
            }
            catch (System.Exception e)
            {
                // Exceptions that do not map to a Java Exception come back as null and are
                // rethrown unchanged; all others are wrapped with the exception_wrapper text.
                Exception exception = (Exception)Throwable.__map(e, typeof(Exception), true);
                if (exception == null)
                {
                    throw;
                }

                BIBaseRuntimeException.ne();
                throw Throwable.__unmap(new BIBaseRuntimeException(ClassLiteral<SharedText>.Value, "exception_wrapper", exception));
            }
        }

        // Satisfies IService.getApplication by delegating to the inherited member.
        [HideFromJava]
        IApplication IService.getApplication()
        {
            return __n1756ead56718482edca34106();
        }
    }
}
