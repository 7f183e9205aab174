/*
 * Extends ISender with the characteristic in focus and a member context.
 */
using java.util;
using dramevel.ip.bi.@base.application.rri;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using System.Collections.Generic;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.rri
{
    public interface IProviderRRISender : ISender
    {
        IProviderCharacteristic getFocusCharacteristic();
        /// <summary>
        /// The bare List is java.util.List, because System.Collections.Generic only offers the
        /// generic List&lt;T&gt;. Entries come back untyped, so callers must cast each one.
        /// </summary>
        List getMemberContext();
    }
}
