/*
 * Sends a save-public-edit operation for a model version and reports the outcome as a
 * VersionOperationResult. The constructor hands the http modifier, model and version to the base
 * class and keeps only the filter flag. The overrides supply the endpoint segment, the JSON body
 * and the purpose text, and execute calls the inherited fetch and maps its outcome to success or
 * failure.
 */
using System.Runtime.CompilerServices;
using ikvm.runtime;
using java;
using java.lang;
using IKVM.Attributes;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.poly.boc.sac.api;
using dramevel.ip.bi.bics.poly.boc.sac.impl.conn;

namespace dramevel.ip.bi.bics.poly.boc.sac.impl.operation
{
    /// <summary>
    /// Saves the public edit of a version: posts to the save-public-edit endpoint with the version
    /// id.
    /// </summary>
    public class SacVersionOperationSavePublicEdit : AbstractSacVersionOperationWithPayload
    {
        /// <summary>
        /// Set once in the constructor; when true, makePayload adds the filter flag to the body.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private bool filterOutReadOnlyFacts;

        private const string SAVE_PUBLIC_EDIT = "save-public-edit";
        private const string PURPOSE = "SAC_VERSION_SAVE_PUBLIC_EDIT";

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            159,
            138,
            131,
            107,
            103
        })]
        public SacVersionOperationSavePublicEdit(IHttpUrlModifier http, string model, string version, bool filterOutReadOnlyFacts) : base(http, model, version)
        {
            this.filterOutReadOnlyFacts = filterOutReadOnlyFacts;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            159,
            172,
            103,
            127,
            47,
            97
        })]
        public override IVersionOperationResult execute()
        {
            // Any java.lang.Exception thrown by fetch yields a failure result; other throwables,
            // such as Errors, are rethrown unchanged.
            try
            {
                this.fetch();
                return new VersionOperationResult(null, true, null);
            }
            catch (System.Exception ex)
            {
                if (Throwable.__map(ex, typeof(Exception), true) == null)
                {
                    throw;
                }
            }
            return new VersionOperationResult(null, false, null);
        }

        protected internal override string getUrlSpecifier()
        {
            return SAVE_PUBLIC_EDIT;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            159,
            181,
            134,
            114,
            107,
            178
        })]
        protected internal override string makePayload()
        {
            IJsonObject jsonObject = SacConnectionJsonServiceFactory.newJsonObject();
            jsonObject.put("versionId", this.version);
            // The flag appears only when true, so by default the body carries just versionId.
            if (this.filterOutReadOnlyFacts)
            {
                jsonObject.put("filterOutReadOnlyFacts", this.filterOutReadOnlyFacts);
            }
            return jsonObject.ToString();
        }

        protected internal override string getPurpose()
        {
            return "SAC_VERSION_SAVE_PUBLIC_EDIT";
        }

        /// <summary>
        /// Delegates to execute, so it returns the same result with the same failure handling.
        /// </summary>
        public override object __nd6a42f9bd5d97a2945157804()
        {
            return execute();
        }
    }
}
