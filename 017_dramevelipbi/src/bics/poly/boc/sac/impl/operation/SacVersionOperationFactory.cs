/*
 * Binds one model and one version id to an HTTP URL modifier and offers version operations on that
 * pair. Each method builds a new operation object from the three stored values plus its own
 * arguments and calls execute at once, returning that result. Nothing is cached between calls, so
 * calling a method twice builds and runs its operation twice. The fields are readonly, so one
 * factory always targets the same model and version.
 */
using System;

using dramevel.ip.bi.bics.poly.boc.sac.api;
using dramevel.ip.bi.bics.poly.boc.sac.impl.conn;

namespace dramevel.ip.bi.bics.poly.boc.sac.impl.operation {
    public class SacVersionOperationFactory : java.lang.Object, IVersionOperationFactory {
        private readonly IHttpUrlModifier http;

        private readonly string versionId;

        private readonly string model;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SacVersionOperationFactory(IHttpUrlModifier http, string model, string versionId) {
            this.http = http;
            this.versionId = versionId;
            this.model = model;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual IVersionOperationResult getVersionDetails() {
            return new SacVersionOperationGet(http, model, versionId).execute();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual IVersionOperationResult newPrivateCopy(string newDescription, SacCategory category) {
            return new SacVersionOperationCopyToPrivate(http, model, versionId, newDescription, category).execute();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual IVersionOperationResult deleteVersion() {
            return new SacVersionOperationDelete(http, model, versionId).execute();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual IVersionOperationResult makePublic(string newDescription, SacCategory category, bool filterOutReadOnlyFacts) {
            // Description, category and the read-only-facts flag are passed straight to the
            // operation; no checks are made here.
            return new SacVersionOperationPublishToNew(http, model, versionId, newDescription, category, filterOutReadOnlyFacts).execute();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual IVersionOperationResult startPublicEdit() {
            return new SacVersionOperationStartPublicEdit(http, model, versionId).execute();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual IVersionOperationResult savePublicEdit(bool filterOutReadOnlyFacts) {
            return new SacVersionOperationSavePublicEdit(http, model, versionId, filterOutReadOnlyFacts).execute();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual IVersionOperationResult discardPublicEdit() {
            return new SacVersionOperationDiscardPublicEdit(http, model, versionId).execute();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual IVersionOperationResult overwritePublicVersion(string targetVersionId, bool filterOutReadOnlyFacts, bool filterOutUnchangedFacts) {
            // Two version ids reach the operation: this factory's versionId and the caller's
            // targetVersionId. The two boolean filters are passed in the order given.
            return new SacVersionOperationPublishToExisting(http, model, versionId, targetVersionId, filterOutReadOnlyFacts, filterOutUnchangedFacts).execute();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual IVersionOperationResultWithUndoStateDescriptions getVersionUndoStateDescriptions() {
            // Unlike the other methods, this returns the wider result type carrying undo state
            // descriptions.
            return new SacVersionOperationGetUndoStates(http, model, versionId).execute();
        }
    }
}
