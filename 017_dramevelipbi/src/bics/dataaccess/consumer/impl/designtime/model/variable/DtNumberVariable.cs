/*
 * Adapts a provider-side number variable for design-time use and renders its default value as
 * text. The constructor gets a number formatter from the owning cube's application settings and
 * limits it to between zero and eight fraction digits. getInputString formats the provider's
 * default value with that formatter, or returns an empty string when there is no default. destroy
 * clears the formatter after the base cleanup, so input strings must be read before destroy
 * whenever a default exists.
 */
using System;
using com;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.variable
{
    [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Super)]
    [global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.variable.IDtNumberVariable" })]
    [global::IKVM.Attributes.Signature("Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/designtime/model/variable/DtVariable<Lcom/sap" +
        "/ip/bi/bics/dataaccess/provider/designtime/variable/IProviderDtNumberVariable;>" +
        ";Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/variable/IDtNumberVari" +
        "able;")]
    internal sealed class DtNumberVariable
        : DtVariable, dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.variable.IDtNumberVariable
    {
        private dramevel.ip.bi.@base.service.formatter.INumberFormatterBase numberFormatter;
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 155, 106, 118, 108, 108 })]
        internal DtNumberVariable(dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.cube.DtCube a, dramevel.ip.bi.bics.dataaccess.provider.designtime.variable.IProviderDtNumberVariable b)
            : base(a, b)
        {
            DtNumberVariable c = this;
            // Apart from the base constructor call, the cube argument is used only here, to reach
            // the settings that produce the formatter.
            numberFormatter = a.getApplication().getSettings().createNumberFormatter();
            // With at most eight and at least zero fraction digits, a whole value such as 3.0
            // needs no decimal part, 2.5 keeps its single digit, and longer fractions stop at
            // eight places.
            numberFormatter.setMaximumFractionDigits(8);
            numberFormatter.setMinimumFractionDigits(0);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(21)]
        public double getDefaultValue()
        {
            // The cast relies on the base class holding a provider number variable in
            // providerObject; any other provider type fails at this cast.
            return
                ((dramevel.ip.bi.bics.dataaccess.provider.designtime.variable.IProviderDtNumberVariable)(object) providerObject).
                    getDefaultValue();
        }
        
        // This method and supportsStringInput both answer true without asking the provider.
        public override bool hasInputString()
        {
            return true;
        }
        
        public override bool supportsStringInput()
        {
            return true;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 178, 107, 134 })]
        public sealed override string getInputString()
        {
            // A missing default yields an empty string rather than a formatted zero, so "no
            // default" and "a default of 0" stay distinguishable. The formatter is reached through
            // a cast to INumberFormatter.
            return
                new global::java.lang.Boolean(!hasDefaultValue()
                                             ? false
                                             : true).booleanValue()
                       ? ((dramevel.ip.bi.@base.service.formatter.INumberFormatter) numberFormatter).format(getDefaultValue())
                       : "";
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 186, 102, 103 })]
        public sealed override void destroy()
        {
            // Base cleanup runs first, while the formatter still exists; only then is the
            // formatter reference dropped.
            base.destroy();
            numberFormatter = null;
        }
    }
}
