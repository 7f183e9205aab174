/*
 * Exposes the base PresentationAttributeProvider under the IProviderQvAttribute interface. It adds
 * no fields or methods of its own. Anything the interface requires must come from the base class,
 * so the base type is the place to change behaviour.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using ikvm.@internal;
using ikvm.runtime;

using global::java.lang;
using global::dramevel.ip.bi.@base.application.@base;
using global::dramevel.ip.bi.@base.service.localization;
using global::dramevel.ip.bi.bics.dataaccess.@base.constants;
using global::dramevel.ip.bi.bics.dataaccess.consumer.customerexits.masterdata;
using global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview;
using global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector;
using global::dramevel.ip.bi.bics.dataaccess.provider.@base;
using global::dramevel.ip.bi.bics.dataaccess.provider.metadata;
using global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional;
using global::dramevel.ip.bi.bics.dataaccess.provider.queryview;
using global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional;
using global::dramevel.ip.bi.bics.dataaccess.provider.selector;
using global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview
{
    [Implements(new string[]
	{
		"dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvAttribute"
	})]
    public class QvPresentationAttributeProvider : dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.PresentationAttributeProvider, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvAttribute
    {
        // Passes the extension, presentation and localization arguments unchanged to the base
        // constructor and keeps nothing itself, so any checks on these arguments happen in the
        // base class.
        [LineNumberTable(new byte[]
		{
			159, 163, 105
		}), MethodImpl(MethodImplOptions.NoInlining)]
        public QvPresentationAttributeProvider(dramevel.ip.bi.bics.dataaccess.consumer.customerexits.masterdata.IInfoObjectExtension extension, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation, dramevel.ip.bi.@base.service.localization.ILocalization localization)
        : base(extension, presentation, localization)
        {
        }
    }
}
