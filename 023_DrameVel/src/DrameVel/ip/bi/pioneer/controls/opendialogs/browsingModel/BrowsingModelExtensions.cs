/*
 * Fluent entry points for browsing models. ToBmProvider starts a provider from either a system or
 * object types. Each With or WithSave passes its value to the provider's matching Set and returns
 * the same provider, so calls chain. A later call for the same setting overwrites the earlier one.
 */
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel.interfaces;

namespace dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel
{
    public static class BrowsingModelExtensions
    {
        /// <summary>
        /// Entry point to request a BM provider for a system.
        /// </summary>
		public static BrowsingModelProvider ToBmProvider(this ISystemInfo systemInfo)
        {
            return new BrowsingModelProvider(systemInfo);
        }

        /// <summary>
        /// Entry point to request a BM provider for object types.
        /// </summary>
        public static BrowsingModelProvider ToBmProvider(this BrowsingObjectTypes browsingObjectTypes)
        {
            return new BrowsingModelProvider(browsingObjectTypes);
        }

        public static BrowsingModelProvider With(this BrowsingModelProvider provider, BrowsingObjectTypes browsingObjectTypes)
        {
            provider.Set(browsingObjectTypes);
            return provider;
        }

        /// <summary>
        /// The view stored here may still be replaced by the builder's view rules when the model is
        /// built.
        /// </summary>
        public static BrowsingModelProvider With(this BrowsingModelProvider provider, string browsingObjectViews)
        {
            provider.Set(browsingObjectViews);
            return provider;
        }

        /// <summary>
        /// Passing null clears any platform set earlier, so the builder then forwards no platform.
        /// </summary>
        public static BrowsingModelProvider With(this BrowsingModelProvider provider, PlatformTypes? platformType)
        {
            provider.Set(platformType);
            return provider;
        }

        public static BrowsingModelProvider With(this BrowsingModelProvider provider, ISystemInfo systemInfo)
        {
            provider.Set(systemInfo);
            return provider;
        }

        /// <summary>
        /// Only the template's application is taken over. A template that is not an
        /// IBicsObjectsBrowsingModel, or has no application, leaves the provider unchanged.
        /// </summary>
        public static BrowsingModelProvider With(this BrowsingModelProvider provider, IBrowsingModel template)
        {
            if ((template as IBicsObjectsBrowsingModel) is var model && model?.BicsApplication != null)
                provider.Set(model.BicsApplication);

            return provider;
        }

        public static BrowsingModelProvider WithSave(this BrowsingModelProvider provider, bool isSave)
        {
            provider.Set(isSave);
            return provider;
        }
    }
}
