/*
 * Lets an event source report whether it has variables and hand out its variable processor. It
 * also names the default variant context type and the default context name for its variables, and
 * defines one event type, VARIABLES_SUBMIT_PROCESSED.
 */
using dramevel.ip.bi.@base.application.variableprocessor.variants;
using dramevel.ip.bi.@base.@event;

namespace dramevel.ip.bi.@base.application.variableprocessor
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.base.event.IEventSource" })]
    public interface IVariableRequestor : global::dramevel.ip.bi.@base.@event.IEventSource
    {
        // Created as a child of IVariableProcessor.VARIABLES_BASE, so this event type sits under
        // the shared variables base event type.
        public static readonly EventType VARIABLES_SUBMIT_PROCESSED = IVariableProcessor.VARIABLES_BASE.createChild("VARIABLES_SUBMIT_PROCESSED");

        bool hasVariables();

        dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor getVariableProcessor();

        VariantContextType getDefaultVariableVariantContextType();

        string getDefaultVariableVariantContextName();

        [global::IKVM.Attributes.HideFromJavaAttribute()]
        public sealed class __Fields
        {
            /// <summary>
            /// The same EventType object as the interface constant, exposed as a class static.
            /// </summary>
            public static readonly EventType VARIABLES_SUBMIT_PROCESSED = IVariableRequestor.VARIABLES_SUBMIT_PROCESSED;
            
            /// <summary>
            /// This constructor has no functional meaning, it just avoids the creation of synthetic constructors.
            /// </summary>
            private __Fields()
            {
            }
        }
    }
}
