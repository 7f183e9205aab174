/*
 * Joins IVariableRequestor with the IEventSourceBase contract and adds two more event types under
 * IVariableProcessor.VARIABLES_BASE. One is for notifying a requestor that variables were
 * submitted; the other is for synchronizing state variables. No methods are added beyond those
 * inherited.
 */
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.@base.application.variableprocessor.variants;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.service.session;

namespace dramevel.ip.bi.@base.application.variableprocessor
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.base.application.variableprocessor.IVariableRequestor", "dramevel.ip.b" +
        "i.base.event.IEventSourceBase" })]
    public interface IVariableRequestorBase : global::dramevel.ip.bi.@base.application.variableprocessor.IVariableRequestor, global::dramevel.ip.bi.@base.@event.IEventSourceBase
    {
        // Another child of VARIABLES_BASE, a sibling of VARIABLES_SUBMIT_PROCESSED from
        // IVariableRequestor.
        public static readonly EventType VARIABLES_SUBMITTED_REQUESTOR_NOTIFICATION = IVariableProcessor.VARIABLES_BASE.createChild("VARIABLES_SUBMITTED_REQUESTOR_NOTIFICATION");

        // Also a child of VARIABLES_BASE. Both constants are created in declaration order when the
        // interface's statics initialize.
        public static readonly EventType VARIABLES_SYNCHRONIZE_STATE_VARIABLES = IVariableProcessor.VARIABLES_BASE.createChild("VARIABLES_SYNCHRONIZE_STATE_VARIABLES");

        [global::IKVM.Attributes.HideFromJavaAttribute()]
        public sealed class __Fields
        {
            /// <summary>
            /// Both __Fields entries refer to the same EventType objects as the interface
            /// constants.
            /// </summary>
            public static readonly EventType VARIABLES_SUBMITTED_REQUESTOR_NOTIFICATION = IVariableRequestorBase.VARIABLES_SUBMITTED_REQUESTOR_NOTIFICATION;
            
            public static readonly EventType VARIABLES_SYNCHRONIZE_STATE_VARIABLES = IVariableRequestorBase.VARIABLES_SYNCHRONIZE_STATE_VARIABLES;
            
            /// <summary>
            /// This constructor has no functional meaning, it just avoids the creation of synthetic constructors.
            /// </summary>
            private __Fields()
            {
            }
        }
    }
}
