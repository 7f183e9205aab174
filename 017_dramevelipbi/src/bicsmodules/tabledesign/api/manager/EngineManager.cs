/*
 * Keeps a grid matrix engine in step with the query and the requested table design operations,
 * rebuilding it only as far as each getEngine call needs. Changes are recorded as flags. Query
 * changes arrive through the event listener registered in the constructor or through init and
 * updateState, and updateOperationState marks the operations as modified. getEngine reads these
 * flags and picks one of three paths: a full rebuild with new matrix information, a rebuild of the
 * engine alone, or replaying only the newly applicable operations.
 */
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.name;
using dramevel.ip.bi.bicsmodules.tabledesign.api.operation;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core;

namespace dramevel.ip.bi.bicsmodules.tabledesign.api.manager
{
    internal sealed class EngineManager : global::java.lang.Object, dramevel.ip.bi.@base.@event.IEventListener
    {
        private TdMxGridMatrixEngine engine;

        private bool isOperationStateModified;

        private TableDesignManager tdm;

        private TdNamedOperationCollection requestedOperations;

        private bool isQueryStateChanged;

        private IMatrixInformation matrixInformation;

        private void fullReset()
        {
            // Replaces the matrix information with a new one built from the table design manager
            // before rebuilding the engine; used when the query itself changed.
            this.matrixInformation = this.createMatrixInformation();
            this.reset();
        }

        private void reset()
        {
            this.engine = new TdMxGridMatrixEngine(this.matrixInformation);
            // The engine is linked to the matrix information before any operation transforms it.
            // After that, all requested operations are replayed and the modified flag is cleared.
            this.matrixInformation.setEngine(this.engine);
            this.applyOperations(this.requestedOperations);
            this.isOperationStateModified = false;
        }

        private void applyOperations(global::java.util.Collection operations)
        {
            global::java.util.Iterator iterator = operations.iterator();
            for (; iterator.hasNext(); )
            {
                TableDesignOperation operation = (TableDesignOperation)iterator.next();
                operation.transform(this.engine);
            }
            // New lines are processed once after all transforms. The requested collection is then
            // reset, even when only the applicable subset was passed in.
            this.engine.processNewLines();
            this.requestedOperations.reset();
        }

        private IMatrixInformation createMatrixInformation()
        {
            return (IMatrixInformation)new MatrixInformation(this.tdm);
        }

        internal EngineManager(
            TableDesignManager tdm,
            TdNamedOperationCollection requestedOperations)
        {
            this.engine = (TdMxGridMatrixEngine)null;
            this.isOperationStateModified = false;
            this.tdm = tdm;
            this.requestedOperations = requestedOperations;
            // Subscribes to state-changed events on the legacy query view so that onEvent can mark
            // the query as changed.
            tdm.getLegacyQueryView()
                .registerEventListener(ISelector.STATE_CHANGED, (dramevel.ip.bi.@base.@event.IEventListener)this);
        }

        public void init(TdNamedOperationCollection requestedOperations)
        {
            this.requestedOperations = requestedOperations;
            // Forces the next getEngine call to take the full-reset path.
            this.isQueryStateChanged = true;
        }

        public void updateState(bool isQueryStateChanged)
        {
            this.isQueryStateChanged = isQueryStateChanged;
        }

        public bool wasQueryStateChanged()
        {
            return this.isQueryStateChanged;
        }

        internal TdMxGridMatrixEngine getEngine()
        {
            // The flag is read and cleared first, so one change leads to one rebuild. A changed
            // query or a missing engine gives fullReset. An unchanged query with fully changed or
            // modified operations gives reset. Otherwise only the applicable operations are
            // applied, and only if there are any.
            bool queryStateChanged = this.isQueryStateChanged;
            this.isQueryStateChanged = false;
            if (queryStateChanged || (object)this.engine == null ||
                    this.requestedOperations.hasFullyChanged() ||
                    this.isOperationStateModified
                )
            {
                if (queryStateChanged || (object)this.engine == null)
                    this.fullReset();
                else
                    this.reset();
            }
            else
            {
                global::java.util.Collection applicableList =
                    this.requestedOperations.getApplicableList();
                if (!applicableList.isEmpty())
                    this.applyOperations(applicableList);
            }
            return this.engine;
        }

        internal TdNamedOperationCollection getOperations()
        {
            TdNamedOperationCollection namedOperationCollection = this.requestedOperations;
            return namedOperationCollection;
        }

        internal IMatrixInformation getMatrixInformation()
        {
            // Created lazily when asked for before any engine exists; a later fullReset replaces
            // it.
            if (this.matrixInformation == null)
                this.matrixInformation = this.createMatrixInformation();
            return this.matrixInformation;
        }

        public bool isMatrixInformationInitialized()
        {
            return this.matrixInformation != null;
        }

        public void onEvent(dramevel.ip.bi.@base.@event.IEvent evt)
        {
            // Only events of the state-changed family set the flag, and new result-set data is
            // excluded so that fresh data alone never forces a rebuild.
            if (!evt.getType().isDescendant(ISelector.STATE_CHANGED) ||
                (object)evt.getType() == (object)EventTypes.RESULT_SET_NEW_DATA)
                return;
            this.isQueryStateChanged = true;
        }

        public override string ToString()
        {
            return ((object)requestedOperations).ToString();
        }

        public void updateOperationState(bool operationStateModified)
        {
            this.isOperationStateModified = operationStateModified;
        }
    }
}
