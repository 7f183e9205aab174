/*
 * Returns a browsing model for the current context, choosing among a fresh build, the last model
 * used in that context and a cached model with the same Key. The cache is static and shared by
 * every provider instance. It nests context id, then system info, then model key, then model. In
 * each context a sentinel system info key holds the last-used model under a fixed key. GetModel
 * builds a fresh model on every call, because its Key and its comparison with the last model
 * decide which one is returned.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel.interfaces;

namespace dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel
{
    public class BrowsingModelProvider
    {
        #region fields

        private const string KeyLastModel = "KEY_LAST_USED_BM";

        private readonly BrowsingModelBuilder _builder;

		/// <summary>
		/// Used only as a cache key for the last-model slot; it is never handed to the builder.
		/// </summary>
		private static readonly ISystemInfo OnlyForCacheSysInfo = new CoFileCsvSystemInfo();

		/// <summary>
		/// Context ids are compared case-insensitively, so "Ctx" and "ctx" share one cache.
		/// </summary>
		private static readonly ConcurrentDictionary<string, ConcurrentDictionary<ISystemInfo, IDictionary<string, IBrowsingModel>>> ModelCache
            = new ConcurrentDictionary<string, ConcurrentDictionary<ISystemInfo, IDictionary<string, IBrowsingModel>>>(StringComparer.OrdinalIgnoreCase);

        #endregion

        #region public and internal methods

		internal BrowsingModelProvider(ISystemInfo systemInfo)
        {
            _builder = new BrowsingModelBuilder(systemInfo);
        }

        internal BrowsingModelProvider(BrowsingObjectTypes browsingObjectTypes)
        {
            _builder = new BrowsingModelBuilder(browsingObjectTypes);
        }

		/// <summary>
		/// Clears the cache.
		/// </summary>
		/// <param name="contextId">The context identifier.</param>
		public static void ClearCache(string contextId = null)
		{
            // A null or blank id empties every context; any other id removes just that context.
            if (!string.IsNullOrWhiteSpace(contextId))
            {
                ModelCache.TryRemove(contextId, out var _);
                return;
            }

            // Inner dictionaries are emptied before the outer clear, so code still holding one of
            // them sees it empty too.
            ModelCache.Values.ToList().ForEach(v => v.Clear());
            ModelCache.Clear();
        }

        /// <summary>
        /// Gets the model.
        /// </summary>
        /// <param name="ignoreExistingModel">if set to <c>true</c> [ignore existing model].</param>
        /// <returns>The model according to current order if existing: 
        ///     1) fresh model if <see cref="ignoreExistingModel"/> is <c>true</c>
        ///     2) previously successfully used model
        ///     3) fresh model
        /// </returns>
        public IBrowsingModel GetModel(bool ignoreExistingModel = false)
        {
            var freshModel = _builder.BuildModel();
            var context = BrowsingModelHelper.GetContextId();
            // This is null when the builder has no system, and then nothing is stored and the last
            // model is not updated.
            var models = GetCachedModels(context, _builder.SystemInfo);

            // This path still records the fresh model, so the next normal call can return it as
            // the last model.
            if (ignoreExistingModel)
            {
                if (models != null)
                {
                    models[freshModel.Key] = freshModel;
                    SetLastBrowsingModel(context, freshModel);
                }

                CoLogger.Write("BM: Returned fresh model without checking caching.");
                return freshModel;
            }

            var lastModel = GetLastBrowsingModel(context);

            // The last model is reused when there is no system and the object types match, or when
            // the systems match; the system comparison is tried even without a system.
            if (lastModel != null
                && ((_builder.SystemInfo == null && BrowsingModelHelper.IsEqualByObjectTypes(freshModel, lastModel))
                || (BrowsingModelHelper.IsEqualBySystem(freshModel, lastModel))))
            {
                CoLogger.Write($"BM: Returned last model: {lastModel}");
                return lastModel;
            }

            IBrowsingModel model = null;

            // A model cached under the fresh model's Key becomes the last model and is returned in
            // place of the fresh one.
            if (models != null && models.TryGetValue(freshModel.Key, out model) && model != null)
            {
                SetLastBrowsingModel(context, model);

                CoLogger.Write($"BM: Returned existing model: {model}");
                return model;
            }

            if (models != null)
            {
                models[freshModel.Key] = freshModel;
                SetLastBrowsingModel(context, freshModel);
            }

            return freshModel;
        }

        #endregion
    
        #region fluent API methods

        internal void Set(BrowsingObjectTypes browsingObjectTypes)
        {
            _builder.BrowsingObjectTypes = browsingObjectTypes;
        }

        internal void Set(string browsingObjectViews)
        {
            _builder.BrowsingObjectView = browsingObjectViews;
        }

        internal void Set(PlatformTypes? platformType)
        {
            _builder.PlatformType = platformType;
        }

        internal void Set(ISystemInfo systemInfo)
        {
            _builder.SystemInfo = systemInfo;
        }

        internal void Set(IApplicationBase bicsApplication)
        {
            _builder.BicsApplication = bicsApplication;
        }

        internal void Set(bool isSave)
        {
            _builder.IsSave = isSave;
        }

        #endregion

        #region cache

        /// <summary>
        /// Flattens all contexts and systems, and includes the last-model slots, so one model can
        /// appear more than once.
        /// </summary>
        internal static IEnumerable<IBrowsingModel> GetCache()
        {
            return ModelCache.Values.SelectMany(v => v.Values).SelectMany(i => i.Values);
        }
		
		private static void SetLastBrowsingModel(string context, IBrowsingModel model)
		{
            // Overwrites the context's previous last model.
            GetCachedModels(context, OnlyForCacheSysInfo)[KeyLastModel] = model;
            CoLogger.Write($"BM: Set last BM for context '{context}': {model}");
		}

		private static IBrowsingModel GetLastBrowsingModel(string context)
		{
			// The sentinel slot is written only under KeyLastModel, so its first entry is the last
			// model. An empty slot yields a default pair whose Value is null.
			return GetCachedModels(context, OnlyForCacheSysInfo).FirstOrDefault().Value;
		}

        private static IDictionary<string, IBrowsingModel> GetCachedModels(string context, ISystemInfo sysInfo)
        {
            // A null system means no caching, and callers check for null.
            if (sysInfo == null) return null;

            // A new context starts with an empty last-model slot already in place.
            var systems = ModelCache.GetOrAdd(context,
                c => new ConcurrentDictionary<ISystemInfo, IDictionary<string, IBrowsingModel>>
                        { [OnlyForCacheSysInfo] = new Dictionary<string, IBrowsingModel>() });

            return systems.GetOrAdd(sysInfo, new Dictionary<string, IBrowsingModel>());
        }

        #endregion
    }
}
