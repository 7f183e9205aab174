/*
 * Wraps a legacy query view and presents it as a table-design query view; the manager supplies
 * that view again on every access. Most members forward to the base view, casting it to whatever
 * interface they need. The members that differ cover result set access, the pivot table and its
 * virtual matrix, command routing, event-driven invalidation and equality. The table-design result
 * set is used only while the flu flag is set and the manager is in debug mode or reports newline
 * operations. The pivot manager, command factory, result set wrapper and result set manager are
 * created on first use and reused, and state changes invalidate the pivot dataset so the next
 * matrix build reflects them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using java.io;
using java.util;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using EventTypes = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.km;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.capabilities;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.command;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.condition;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.currencytranslation;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.drillpath;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.manager;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.settings;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.command;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection;
using dramevel.ip.bi.bicsmodules.tabledesign.api.manager;
using dramevel.ip.bi.bicsmodules.tabledesign.api.resultset;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.display.matrix;
using dramevel.ip.bi.@base.application.environment;
using dramevel.ip.bi.@base.application.message;
using dramevel.ip.bi.@base.application.preparation;
using dramevel.ip.bi.@base.application.rri;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.variableprocessor;
using dramevel.ip.bi.@base.application.variableprocessor.variants;
using dramevel.ip.bi.@base.command;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.parameter;
using dramevel.ip.bi.@base.service.objectfactory;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.@base.service.xml;
using IKVM.Attributes;
using ResultSetType = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.ResultSetType;
using ZeroPresentation = dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.ZeroPresentation;

namespace dramevel.ip.bi.bicsmodules.tabledesign.api.queryview
{
    /// <summary>
    /// The interface names in this attribute are the same four interfaces as in the class's base
    /// list, so keep both lists in step when either one changes.
    /// </summary>
    [Implements(new String[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignQueryView", "dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.IMxGridMatrixRetriever", "dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess", "dramevel.ip.bi.base.application.preparation.IPreparationSupport" })]
    public class TableDesignQueryView : TdEventHandler, ITableDesignQueryView, IMxGridMatrixRetriever, IObjectProviderAccess, IPreparationSupport {
        // Pivot table manager, created lazily by createPivotTableManager. While it is null,
        // getPivotTableSettings returns null and updateState does nothing.
        private IPivotTableManager ptm;

        // Table design switch. The constructor sets it to true, only setTableDesignEnabled changes
        // it, and useTableDesign requires it in both of its true branches.
        private Boolean flu;

        // One wrapper object that getTdResultSet reuses. Each call rebinds it to the base view's
        // current result set instead of creating a new one.
        internal TableDesignResultSet resultSet0;

        // Source of the legacy base view for every forwarding member. It is assigned once in the
        // constructor and never replaced.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private TableDesignManager tdm;

        // Built by reflection in getCommandFactory. It stays null if construction fails with one
        // of the caught exceptions, and the next request then tries again.
        private IQvCommandFactory commandFactory;

        // Created by getResultSetManager on first use and reused afterwards. The typed and ranged
        // getResultSet overloads all go through it.
        internal TableDesignResultSetManager rsManager0;

        // Reads the base view's result set, creates the wrapper on the first call and rebinds it
        // on every call, so callers always get the same wrapper showing the latest base result.
        // The base view must implement IRsResultSetManagerSimple; otherwise the cast throws
        // InvalidCastException.
        [LineNumberTable(new byte[] { 80, 108, 107, 145, 108 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual TableDesignResultSet getTdResultSet() {
            // Read before the null check so that the wrapper is bound to the current base result
            // set whether it was just created or reused.
            IResultSet iResultSet = ((IRsResultSetManagerSimple)this.getBaseQueryView()).getResultSet();
            if (this.resultSet0 == null) {
                this.resultSet0 = new TableDesignResultSet(this.tdm);
            }
            this.resultSet0.setResultSet(iResultSet);
            return this.resultSet0;
        }

        // Asks the manager for its legacy view on every call and does not cache it, so all
        // forwarding members follow whatever view the manager returns at that moment.
        [LineNumberTable(118), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IQueryView getBaseQueryView() {
            return this.tdm.getLegacyQueryView();
        }

        // Chooses between the table design wrapper and the raw base result set. Example: flu true,
        // debug mode off and no newline operations make useTableDesign false, so the caller gets
        // the base view's result set directly.
        [LineNumberTable(new byte[] { 73, 107, 137 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IResultSet getResultSet() {
            if (this.useTableDesign()) {
                return this.getTdResultSet();
            }
            return ((IRsResultSetManagerSimple)this.getBaseQueryView()).getResultSet();
        }

        // Returns null until createPivotTableManager has run at least once, because the settings
        // live on the lazily created manager.
        [LineNumberTable(new byte[] { 105, 107, 130 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IPivotTableSettings getPivotTableSettings() {
            if (this.ptm == null) {
                return null;
            }
            return this.ptm.getSettings();
        }

        // Marks the pivot dataset as stale so that the next buildVirtualMatrix in getMatrix works
        // from current state. While no pivot manager exists there is nothing built yet, and the
        // call does nothing.
        [LineNumberTable(new byte[] { 99, 107, 139 }), MethodImpl(MethodImplOptions.NoInlining)]
        private void updateState() {
            if (this.ptm != null) {
                this.ptm.invalidateDataset();
            }
        }

        // Both true branches require flu. With flu set, debug mode alone is enough; otherwise the
        // manager's operations must report newline operations. With flu false the answer is false
        // whatever the other two say.
        [LineNumberTable(new byte[] { 112, 117, 130, 127, 1, 130 }), MethodImpl(MethodImplOptions.NoInlining)]
        private Boolean useTableDesign() {
            // DEBUG_MODE is read through the manager's type, so it is static and applies to every
            // instance at once.
            if (this.flu && TableDesignManager.DEBUG_MODE) {
                return true;
            }
            if (this.flu && ((TableDesignManager)this.tdm).getOperations().hasNewlineOperations()) {
                return true;
            }
            return false;
        }

        // The application comes from the base view. createPivotTableManager takes its localization
        // service from here when it wires the pivot settings.
        [LineNumberTable(453), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IApplication getApplication() {
            return this.getBaseQueryView().getApplication();
        }

        // Creates the pivot manager once through the custom object factory and calls setup with no
        // argument. It then gives the settings the application's localization service and this
        // view as their query view. Every later call returns the same manager.
        [LineNumberTable(new byte[] { 123, 107, 123, 103, 103, 103, 113, 167, 118, 145 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IPivotTableManager createPivotTableManager() {
            if (this.ptm == null) {
                // The two factory keys choose what the factory instantiates. The result is cast to
                // IPivotTableManager, so any other type throws InvalidCastException.
                IPivotTableManager iPivotTableManager = (IPivotTableManager)CustomObjectFactory.create("BICS", "TABLEDESIGN_PIVOT_TABLE_MANAGER").instantiateObject(null);
                this.ptm = iPivotTableManager;
                ((IPivotTableManager)iPivotTableManager).setup(null);
                IPivotTableSettings iPivotTableSettings = ((IPivotTableManager)iPivotTableManager).getSettings();
                ((IPivotTableSettings)iPivotTableSettings).setLocalization(((IApplication)this.getApplication()).getLocalizationService());
                ((IPivotTableSettings)iPivotTableSettings).setQueryView(this);
            }
            // Runs on every call, not only right after creation. Whenever the settings refer to
            // any object other than this instance, compared by reference, they are pointed back
            // here.
            if ((object)((IPivotTableManager)this.ptm).getSettings().getQueryView() != (object)this) {
                ((IPivotTableManager)this.ptm).getSettings().setQueryView(this);
            }
            return this.ptm;
        }

        // Builds a command factory of the same runtime class as the base view's factory. It calls
        // the first constructor that reflection returns, with this view as the only argument, so
        // the new factory works against the table-design view. Instantiation, argument and access
        // failures leave the field null. A runtime exception thrown inside the constructor is
        // rethrown unwrapped, while a checked one also leaves null. Only success sets the field,
        // so a failed attempt is tried again on the next call.
        [LineNumberTable(new byte[] { 160, 132, 139, 127, 121, 102, 108, 97, 108, 97, 103, 112, 145, 97, 167 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IQvCommandFactory getCommandFactory() {
            if (this.commandFactory == null) {
                try {
                    // Needs the constructor at index zero to take exactly one parameter that
                    // accepts this view. A different argument count or type makes newInstance
                    // throw IllegalArgumentException, which is caught below.
                    this.commandFactory = (IQvCommandFactory)java.lang.Object.instancehelper_getClass(this.getBaseQueryView().getCommandFactory()).getConstructors()[0].newInstance(new Object[1] { this });
                }
                catch (java.lang.InstantiationException) {
                    this.commandFactory = null;
                }
                catch (java.lang.IllegalArgumentException) {
                    this.commandFactory = null;
                }
                catch (java.lang.reflect.InvocationTargetException ex) {
                    this.commandFactory = null;
                    // Unwraps runtime exceptions so the caller sees the constructor's own failure
                    // rather than the reflection wrapper around it.
                    if (ex.getTargetException() is java.lang.RuntimeException) {
                        throw (java.lang.RuntimeException)ex.getTargetException();
                    }
                }
                catch (java.lang.IllegalAccessException) {
                    this.commandFactory = null;
                }
            }
            return this.commandFactory;
        }

        // Creates the table design result set manager from the manager on the first call and
        // returns that same instance on every later call.
        [LineNumberTable(new byte[] { 160, 164, 107, 145 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IRsResultSetManager getResultSetManager() {
            if (this.rsManager0 == null) {
                this.rsManager0 = new TableDesignResultSetManager(this.tdm);
            }
            return this.rsManager0;
        }

        [LineNumberTable(843), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IQvCharacteristic getCharacteristic(String name) {
            return this.getBaseQueryView().getCharacteristic(name);
        }

        [LineNumberTable(1019), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IQvDesignTimeInfo getDesignTimeInfo() {
            return this.getBaseQueryView().getDesignTimeInfo();
        }

        [LineNumberTable(853), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IQvStructure getStructure(int i) {
            return this.getBaseQueryView().getStructure(i);
        }

        // Passes the manager to the event handler base and keeps it for all later delegation.
        // Table design starts enabled, with no pivot manager and no result set wrapper. The
        // command factory and result set manager keep their default null until first requested.
        [LineNumberTable(new byte[] { 46, 233, 55, 135, 135, 231, 70, 103 }), MethodImpl(MethodImplOptions.NoInlining)]
        public TableDesignQueryView(TableDesignManager tdm) : base(tdm)
        {
            ptm = null;
            flu = true;
            resultSet0 = null;
            this.tdm = tdm;
        }

        public virtual Boolean isTableDesignEnabled() {
            return this.flu;
        }

        // Only a real change is stored, and only a real change invalidates the pivot dataset, so
        // setting the same value again does nothing. Example: with flu already true, calling with
        // true skips updateState; calling with false stores false and invalidates.
        [LineNumberTable(new byte[] { 159, 116, 99, 108, 103, 134 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setTableDesignEnabled(Boolean enabled) {
            Boolean value = enabled;
            if (value != this.flu) {
                this.flu = value != false;
                this.updateState();
            }
        }

        public virtual ITableDesignManager getTableDesignManager() {
            return this.tdm;
        }

        // Invalidates the pivot dataset first. It then asks the manager to update its engine state
        // only when settings exist, the matrix information is initialized, and that information
        // does not already match the settings. Example: before any pivot manager exists, the
        // settings are null and nothing beyond the (empty) invalidation runs.
        [LineNumberTable(new byte[] { 89, 102, 103, 102, 127, 7, 171 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void notifyPivotTableSettingsChanged() {
            this.updateState();
            IPivotTableSettings iPivotTableSettings = this.getPivotTableSettings();
            // The short-circuit order matters: getMatrixInformation is consulted only after
            // isMatrixInformationInitialized has returned true.
            if (iPivotTableSettings != null && ((TableDesignManager)this.tdm).isMatrixInformationInitialized() && !((TableDesignManager)this.tdm).getMatrixInformation().hasSameSettings(iPivotTableSettings)) {
                ((TableDesignManager)this.tdm).updateEngineState();
            }
        }

        // Makes sure the pivot manager exists, asks it to build the virtual matrix and returns
        // that matrix. A non-zero value from the build step causes initMatrix before the matrix is
        // handed out; a zero value returns it as is. Null comes back when the manager has no
        // matrix.
        [LineNumberTable(new byte[] { 160, 76, 103, 103, 103, 102, 130, 102, 135 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IMxGridMatrix getMatrix() {
            IPivotTableManager iPivotTableManager = this.createPivotTableManager();
            int rebuilt = ((IPivotTableManager)iPivotTableManager).buildVirtualMatrix();
            IMxGridMatrix virtualMatrix = ((IPivotTableManager)iPivotTableManager).getVirtualMatrix();
            if (virtualMatrix == null) {
                return null;
            }
            if (rebuilt != 0) {
                ((IMxGridMatrix)virtualMatrix).initMatrix();
            }
            return virtualMatrix;
        }

        // The base handler processes the event first. Afterwards, only events in the selector
        // state-changed family can invalidate the pivot dataset. Among table-design state changes,
        // only grid changes invalidate. Any other state change invalidates unless its type is the
        // result-set-new-data type itself, compared by reference, so subtypes of that type still
        // invalidate.
        [LineNumberTable(new byte[] { 160, 90, 103, 117, 117, 117, 134, 101, 112, 198 }), MethodImpl(MethodImplOptions.NoInlining)]
        public override void onEvent(IEvent @event) {
            base.onEvent(@event);
            if (@event.getType().isDescendant(ISelector.STATE_CHANGED)) {
                if (@event.getType().isDescendant(TableDesignEventTypes.TALBE_DESIGN_STATE_CHANGED)) {
                    if (@event.getType().isDescendant(TableDesignEventTypes.GRID_CHANGED)) {
                        this.updateState();
                    }
                }
                else if ((object)@event.getType() != (object)EventTypes.RESULT_SET_NEW_DATA) {
                    this.updateState();
                }
            }
        }

        // First gives the command factory a chance to be built, then calls its processCommand by
        // reflection. This finds the parameter-list method declared on the factory's concrete
        // class. If the lookup or call fails with one of the caught exceptions, or the target
        // throws a checked exception, the command goes to the base view instead. A runtime
        // exception thrown by the factory is rethrown and skips that fallback.
        [LineNumberTable(new byte[] { 160, 106, 135, 127, 160, 104, 129, 109, 129, 109, 129, 109, 97, 112, 177, 109, 129 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual ICommandResult processCommand(ICommandParameterList command) {
            // Called only to fill the field; the next line reads the field itself.
            this.getCommandFactory();
            IQvCommandFactory iQvCommandFactory = this.commandFactory;
            try {
                // getMethod matches public methods with exactly this parameter type. If there is
                // none, it throws NoSuchMethodException, which is caught and leads to the base
                // view fallback.
                Object result = java.lang.Object.instancehelper_getClass(iQvCommandFactory).getMethod("processCommand", new java.lang.Class[1] { ikvm.runtime.Util.getClassFromTypeHandle(typeof(ICommandParameterList).TypeHandle) }).invoke(iQvCommandFactory, new Object[1] { command });
                return (ICommandResult)result;
            }
            catch (java.lang.IllegalArgumentException) {
            }
            catch (java.lang.SecurityException) {
            }
            catch (java.lang.IllegalAccessException) {
            }
            catch (java.lang.reflect.InvocationTargetException ex) {
                if (ex.getTargetException() is java.lang.RuntimeException) {
                    throw (java.lang.RuntimeException)ex.getTargetException();
                }
            }
            catch (java.lang.NoSuchMethodException) {
            }
            // Fallback path: the base view handles the command as if there were no table-design
            // factory.
            return this.getBaseQueryView().processCommand(command);
        }

        // Returns the base view's provider object when the base view implements
        // IObjectProviderAccess, and null otherwise, so the cast can never fail.
        [LineNumberTable(new byte[] { 160, 153, 103, 107, 142 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Object getProviderObject() {
            IQueryView iQueryView = this.getBaseQueryView();
            Object result;
            if (iQueryView is IObjectProviderAccess) {
                result = ((IObjectProviderAccess)((iQueryView is IObjectProviderAccess) ? iQueryView : null)).getProviderObject();
            }
            else {
                result = null;
            }
            return result;
        }

        // Unlike the parameterless getResultSet, the typed overloads always go through the table
        // design result set manager, whatever flu is.
        [LineNumberTable(286), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IResultSet getResultSet(ResultSetType type) {
            return ((IRsResultSetManagerSimple)this.getResultSetManager()).getResultSet(type);
        }

        [LineNumberTable(291), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IResultSet getResultSet(ResultSetType type, Boolean enforce) {
            return ((IRsResultSetManagerSimple)this.getResultSetManager()).getResultSet(type, enforce);
        }

        // The column and row bounds are passed to the table design result set manager unchanged;
        // any checking of the range happens there.
        [LineNumberTable(296), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IResultSet getResultSet(Int32 columnFrom, Int32 rowFrom, Int32 columnTo, Int32 rowTo) {
            return ((IRsResultSetManagerSimple)this.getResultSetManager()).getResultSet(columnFrom, rowFrom, columnTo, rowTo);
        }

        // Overrides the event handler base so that the session anchor is always the base view's.
        [LineNumberTable(303), MethodImpl(MethodImplOptions.NoInlining)]
        public override ISessionAnchor getSessionAnchor() {
            return this.getBaseQueryView().getSessionAnchor();
        }

        [LineNumberTable(308), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IServiceResourceDescription getSystemDescription() {
            return this.getBaseQueryView().getSystemDescription();
        }

        // State persistence is handled entirely by the base view. This wrapper reads and writes
        // nothing of its own, so flu and the pivot settings are not part of that state.
        [LineNumberTable(313), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Boolean readStateFromDom(IDomReader domReader, Boolean defaultState) {
            return ((IStateDomReader)this.getBaseQueryView()).readStateFromDom(domReader, defaultState);
        }

        // Requires the base view to implement IStateDomWriter; otherwise the cast throws
        // InvalidCastException.
        [LineNumberTable(new byte[] { 160, 204, 109 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void writeStateIntoDom(IDomWriter domWriter, Int64 mode) {
            ((IStateDomWriter)this.getBaseQueryView()).writeStateIntoDom(domWriter, mode);
        }

        // Requires the base view to implement ISystemService; otherwise the cast fails before any
        // answer is returned.
        [LineNumberTable(323), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Boolean isApplicable() {
            return ((ISystemService)this.getBaseQueryView()).isApplicable();
        }

        [LineNumberTable(328), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual String getName() {
            return ((IObject)this.getBaseQueryView()).getName();
        }

        [LineNumberTable(333), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Date getCreatedOn() {
            return this.getBaseQueryView().getCreatedOn();
        }

        [LineNumberTable(338), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IParameterList getCustomParameters(String @namespace) {
            return this.getBaseQueryView().getCustomParameters(@namespace);
        }

        [LineNumberTable(new byte[] { 160, 229, 108 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void addSupportInformation(IDomWriter domWriter) {
            this.getBaseQueryView().addSupportInformation(domWriter);
        }

        [LineNumberTable(348), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Boolean isRRISender() {
            return this.getBaseQueryView().isRRISender();
        }

        [LineNumberTable(353), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Boolean hasAlternativeName() {
            return this.getBaseQueryView().hasAlternativeName();
        }

        [LineNumberTable(358), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Date getUpdatedOn() {
            return this.getBaseQueryView().getUpdatedOn();
        }

        [LineNumberTable(363), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Boolean hasDocuments() {
            return this.getBaseQueryView().hasDocuments();
        }

        // Initialization is forwarded as is. The wrapper keeps no lifecycle state of its own, so
        // it does not check the order of initialization and postInitialization.
        [LineNumberTable(new byte[] { 160, 254, 107 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void initialization() {
            this.getBaseQueryView().initialization();
        }

        [LineNumberTable(new byte[] { 161, 3, 109 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setCustomParameters(String @namespace, IParameterList parameterList) {
            this.getBaseQueryView().setCustomParameters(@namespace, parameterList);
        }

        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/base/application/rri/IReceiver;>;"), LineNumberTable(378), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual List getRRIReceivers() {
            return this.getBaseQueryView().getRRIReceivers();
        }

        [LineNumberTable(383), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual String getUpdatedBy() {
            return this.getBaseQueryView().getUpdatedBy();
        }

        [LineNumberTable(388), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IBIResourceList getDocuments() {
            return this.getBaseQueryView().getDocuments();
        }

        [LineNumberTable(393), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual String getAlternativeName() {
            return this.getBaseQueryView().getAlternativeName();
        }

        [LineNumberTable(new byte[] { 161, 28, 107 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void postInitialization() {
            this.getBaseQueryView().postInitialization();
        }

        [LineNumberTable(403), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Boolean isGenericRRISender() {
            return this.getBaseQueryView().isGenericRRISender();
        }

        [LineNumberTable(408), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual String[] getCustomParameterNamespaces() {
            return this.getBaseQueryView().getCustomParameterNamespaces();
        }

        [LineNumberTable(413), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual String getCreatedBy() {
            return this.getBaseQueryView().getCreatedBy();
        }

        [LineNumberTable(418), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual String getText() {
            return this.getBaseQueryView().getText();
        }

        [LineNumberTable(423), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Boolean hasVariables() {
            return this.getBaseQueryView().hasVariables();
        }

        [LineNumberTable(428), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IMessageManager getMessageManager() {
            return this.getBaseQueryView().getMessageManager();
        }

        [LineNumberTable(433), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IMessageManagerBase getMessageManagerBase() {
            return this.getBaseQueryView().getMessageManagerBase();
        }

        // Refreshes through the base view. This method does not call updateState itself, so the
        // pivot dataset is invalidated only if a matching event reaches onEvent.
        [LineNumberTable(new byte[] { 161, 68, 107 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void refreshData() {
            this.getBaseQueryView().refreshData();
        }

        [LineNumberTable(443), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IVariableProcessor getVariableProcessor() {
            return this.getBaseQueryView().getVariableProcessor();
        }

        [LineNumberTable(448), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IResult processGenericRRI() {
            return this.getBaseQueryView().processGenericRRI();
        }

        // Destroys the base view only. The pivot manager, command factory, result set wrapper and
        // result set manager held here are not released by this call.
        [LineNumberTable(new byte[] { 161, 88, 107 }), MethodImpl(MethodImplOptions.NoInlining)]
        public override void destroy() {
            this.getBaseQueryView().destroy();
        }

        [LineNumberTable(463), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual ServiceType getServiceType() {
            return this.getBaseQueryView().getServiceType();
        }

        [LineNumberTable(468), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual VariantContextType getDefaultVariableVariantContextType() {
            return this.getBaseQueryView().getDefaultVariableVariantContextType();
        }

        [LineNumberTable(473), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Boolean supportsDataRefresh() {
            return this.getBaseQueryView().supportsDataRefresh();
        }

        [LineNumberTable(478), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Boolean subComponentsHaveDifferentRRIReceivers() {
            return this.getBaseQueryView().subComponentsHaveDifferentRRIReceivers();
        }

        [LineNumberTable(483), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IServiceDescription getServiceDescription() {
            return ((IService)this.getBaseQueryView()).getServiceDescription();
        }

        [LineNumberTable(488), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual String getDefaultVariableVariantContextName() {
            return this.getBaseQueryView().getDefaultVariableVariantContextName();
        }

        // Owner bookkeeping lives entirely in the base view. Owners registered through this
        // wrapper and owners registered directly on the base view therefore share one registry.
        [LineNumberTable(new byte[] { 161, 123, 108 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void releaseService(Object owner) {
            ((IServiceBase)this.getBaseQueryView()).releaseService(owner);
        }

        [LineNumberTable(498), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IPropertiesAccess getProperties() {
            return this.getBaseQueryView().getProperties();
        }

        [LineNumberTable(503), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Boolean isShareable() {
            return ((IServiceBase)this.getBaseQueryView()).isShareable();
        }

        [LineNumberTable(new byte[] { 161, 138, 108 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void registerOwner(Object owner) {
            ((IServiceBase)this.getBaseQueryView()).registerOwner(owner);
        }

        [LineNumberTable(new byte[] { 161, 143, 108 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void unregisterOwner(Object owner) {
            ((IServiceBase)this.getBaseQueryView()).unregisterOwner(owner);
        }

        [LineNumberTable(518), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Boolean isOwner(Object owner) {
            return ((IServiceBase)this.getBaseQueryView()).isOwner(owner);
        }

        [LineNumberTable(523), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Int32 countRegisteredOwners() {
            return ((IServiceBase)this.getBaseQueryView()).countRegisteredOwners();
        }

        [LineNumberTable(528), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Object getOwner(Int32 index) {
            // Valid indexes are whatever the base view enforces; countRegisteredOwners reports the
            // count the base view holds.
            return ((IServiceBase)this.getBaseQueryView()).getOwner(index);
        }

        [LineNumberTable(533), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IMdInfoProvider getInfoProvider() {
            return this.getBaseQueryView().getInfoProvider();
        }

        [Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/ICharacteristic;>;"), LineNumberTable(538), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IUnmodifiableList getCharacteristics() {
            return this.getBaseQueryView().getCharacteristics();
        }

        [LineNumberTable(543), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual ResultSetType getRequestedResultSetType() {
            return this.getBaseQueryView().getRequestedResultSetType();
        }

        // Serialisation needs IStateSerializer on the base view; without it the cast throws
        // InvalidCastException.
        [LineNumberTable(548), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual String getStateXml(Int64 mode) {
            return ((IStateSerializer)this.getBaseQueryView()).getStateXml(mode);
        }

        // Sets the requested type on the base view directly, not through the table design result
        // set manager that the typed getResultSet overloads use.
        [LineNumberTable(553), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual ResultSetType setRequestedResultSetType(ResultSetType resultSetType) {
            return ((IRsResultSetManagerSimple)this.getBaseQueryView()).setRequestedResultSetType(resultSetType);
        }

        [LineNumberTable(558), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Int32 countStructures() {
            return this.getBaseQueryView().countStructures();
        }

        [LineNumberTable(new byte[] { 161, 193, 109 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void getStateXml(OutputStream outputStream, Int64 mode) {
            ((IStateSerializer)this.getBaseQueryView()).getStateXml(outputStream, mode);
        }

        [LineNumberTable(568), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual ResultSetType setRequestedResultSetType(ResultSetType resultSetType, Boolean enforce) {
            return ((IRsResultSetManagerSimple)this.getBaseQueryView()).setRequestedResultSetType(resultSetType, enforce);
        }

        [LineNumberTable(573), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IDomReader getStateDomReader(Int64 mode) {
            return this.getBaseQueryView().getStateDomReader(mode);
        }

        [Signature("()Lcom/sap/ip/bi/base/application/base/IModifiableList<+Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/ICharacteristic;>;"), LineNumberTable(578), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IModifiableList getStructures() {
            return this.getBaseQueryView().getStructures();
        }

        [LineNumberTable(583), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Boolean supportsSetState() {
            return this.getBaseQueryView().supportsSetState();
        }

        [Signature("()Lcom/sap/ip/bi/base/application/base/IModifiableList<+Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/ICharacteristic;>;"), LineNumberTable(588), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IModifiableList getCharacteristicsWithoutStructures() {
            return this.getBaseQueryView().getCharacteristicsWithoutStructures();
        }

        [LineNumberTable(new byte[] { 161, 223, 108 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setStateByXml(String xml) {
            ((IStateSerializer)this.getBaseQueryView()).setStateByXml(xml);
        }

        [Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/ICharacteristic;>;"), LineNumberTable(598), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IUnmodifiableList getSelectableCharacteristics() {
            return this.getBaseQueryView().getSelectableCharacteristics();
        }

        [LineNumberTable(603), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual ResultSetType getActiveResultSetType() {
            return this.getBaseQueryView().getActiveResultSetType();
        }

        [LineNumberTable(new byte[] { 161, 238, 108 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setStateByXml(InputStream inputStream) {
            ((IStateSerializer)this.getBaseQueryView()).setStateByXml(inputStream);
        }

        [LineNumberTable(new byte[] { 161, 243, 108 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setStateByXml(IDomReader reader) {
            ((IStateSerializer)this.getBaseQueryView()).setStateByXml(reader);
        }

        [LineNumberTable(618), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Boolean getResultSetAsynchron() {
            return this.getBaseQueryView().getResultSetAsynchron();
        }

        [LineNumberTable(623), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual ISelection createSelection() {
            return this.getBaseQueryView().createSelection();
        }

        [LineNumberTable(628), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual ISelection getSelectionSpace() {
            return this.getBaseQueryView().getSelectionSpace();
        }

        [LineNumberTable(633), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Boolean hasResultSetPostProcessing() {
            return this.getBaseQueryView().hasResultSetPostProcessing();
        }

        [LineNumberTable(638), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IObjectSorting getSelectionSpaceSorting() {
            return this.getBaseQueryView().getSelectionSpaceSorting();
        }

        [LineNumberTable(643), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Boolean isAsynchronResultSetAccessInProcess() {
            return this.getBaseQueryView().isAsynchronResultSetAccessInProcess();
        }

        [LineNumberTable(648), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual ISelection getSelectionState() {
            return this.getBaseQueryView().getSelectionState();
        }

        [LineNumberTable(653), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Boolean isResultSetLoaded() {
            return this.getBaseQueryView().isResultSetLoaded();
        }

        [LineNumberTable(658), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Boolean hasInSyncResultSet() {
            return this.getBaseQueryView().hasInSyncResultSet();
        }

        [LineNumberTable(663), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Int32 getResultSetSizeLimit() {
            return this.getBaseQueryView().getResultSetSizeLimit();
        }

        [LineNumberTable(668), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IObjectSorting getSelectionStateSorting() {
            return this.getBaseQueryView().getSelectionStateSorting();
        }

        [LineNumberTable(673), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual ISelection getEffectiveSelection() {
            return this.getBaseQueryView().getEffectiveSelection();
        }

        [LineNumberTable(678), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Date getDueDate() {
            return this.getBaseQueryView().getDueDate();
        }

        [LineNumberTable(683), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Int32 getResultSetSizeLimitResolved() {
            return this.getBaseQueryView().getResultSetSizeLimitResolved();
        }

        [LineNumberTable(new byte[] { 162, 62, 108 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setResultSetSizeLimit(Int32 limit) {
            // The limit is stored on the base view. The getResultSetSizeLimit family reads it back
            // from there, and this wrapper does not check it.
            this.getBaseQueryView().setResultSetSizeLimit(limit);
        }

        [LineNumberTable(new byte[] { 162, 67, 107 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void synchronizeServerState() {
            this.getBaseQueryView().synchronizeServerState();
        }

        [LineNumberTable(new byte[] { 162, 72, 107 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void synchronizeServerStateForDrillDown() {
            this.getBaseQueryView().synchronizeServerStateForDrillDown();
        }

        [LineNumberTable(703), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual ISelection getVisualSelectionStateForResultSet() {
            return this.getBaseQueryView().getVisualSelectionStateForResultSet();
        }

        [LineNumberTable(708), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IQvAxis getRowsAxis() {
            return this.getBaseQueryView().getRowsAxis();
        }

        [LineNumberTable(713), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Boolean isInitialState() {
            return this.getBaseQueryView().isInitialState();
        }

        [LineNumberTable(718), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IQvAxis getColumnsAxis() {
            return this.getBaseQueryView().getColumnsAxis();
        }

        [LineNumberTable(723), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Boolean isStateInitialized() {
            return this.getBaseQueryView().isStateInitialized();
        }

        [LineNumberTable(728), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IQvAxis getFreeAxis() {
            return this.getBaseQueryView().getFreeAxis();
        }

        [LineNumberTable(733), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Boolean supportsDesignTimeInfo() {
            return this.getBaseQueryView().supportsDesignTimeInfo();
        }

        [LineNumberTable(738), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IQvAxis getAxis(Axis axis) {
            return this.getBaseQueryView().getAxis(axis);
        }

        [LineNumberTable(743), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Int32 getResultSetSizeLimitDefault() {
            return this.getBaseQueryView().getResultSetSizeLimitDefault();
        }

        [Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvAxis;>;"), LineNumberTable(748), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IUnmodifiableList getAxes() {
            return this.getBaseQueryView().getAxes();
        }

        [LineNumberTable(753), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Int32 getResultSetSizeLimitMaximum() {
            return this.getBaseQueryView().getResultSetSizeLimitMaximum();
        }

        [Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvAxis;>;"), LineNumberTable(758), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IUnmodifiableList getAxesExt() {
            return this.getBaseQueryView().getAxesExt();
        }

        [LineNumberTable(763), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IQvAxis getFormatAxis() {
            return this.getBaseQueryView().getFormatAxis();
        }

        [Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristic;>;"), LineNumberTable(768), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IUnmodifiableList getQvCharacteristics() {
            return this.getBaseQueryView().getQvCharacteristics();
        }

        [LineNumberTable(773), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Boolean isValidated() {
            return this.getBaseQueryView().isValidated();
        }

        [LineNumberTable(778), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Boolean validateState() {
            return this.getBaseQueryView().validateState();
        }

        [Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristic;>;"), LineNumberTable(783), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IUnmodifiableList getCharacteristicsExt() {
            return this.getBaseQueryView().getCharacteristicsExt();
        }

        [Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristic;>;"), LineNumberTable(788), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IUnmodifiableList getQvCharacteristicsForDrillDown() {
            return this.getBaseQueryView().getQvCharacteristicsForDrillDown();
        }

        [Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/base/application/customerexits/IExitService;>;"), LineNumberTable(793), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IUnmodifiableList getCustomerExitServices() {
            return this.getBaseQueryView().getCustomerExitServices();
        }

        [Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristic;>;"), LineNumberTable(798), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IUnmodifiableList getCharacteristicsForDrillDown() {
            return this.getBaseQueryView().getCharacteristicsForDrillDown();
        }

        [LineNumberTable(new byte[] { 158, 198, 163, 108 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void synchronizeServerStateAllowNotExistingValues(Boolean allowNotExistingValues) {
            this.getBaseQueryView().synchronizeServerStateAllowNotExistingValues(allowNotExistingValues);
        }

        [Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristic;>;"), LineNumberTable(808), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IUnmodifiableList getSelectableCharacteristicsExt() {
            return this.getBaseQueryView().getSelectableCharacteristicsExt();
        }

        [LineNumberTable(813), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Boolean validateStateAllowNotExistingValues(Boolean allowNotExistingValues) {
            return this.getBaseQueryView().validateStateAllowNotExistingValues(allowNotExistingValues);
        }

        [Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristic;>;"), LineNumberTable(818), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IUnmodifiableList getCloneQvCharacteristics() {
            return this.getBaseQueryView().getCloneQvCharacteristics();
        }

        [LineNumberTable(823), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IObjectSorting getQvCharacteristicsForDrillDownSorting() {
            return this.getBaseQueryView().getQvCharacteristicsForDrillDownSorting();
        }

        [LineNumberTable(833), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IQvCharacteristic getQvCharacteristic(String name) {
            return this.getBaseQueryView().getQvCharacteristic(name);
        }

        // The overloads that take a mode cast the base view to ISelector, while the overloads
        // without a mode cast it to IStateSerializer, so the base view must implement both.
        [LineNumberTable(new byte[] { 162, 212, 109 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setStateByXml(IDomReader reader, Int64 mode) {
            ((ISelector)this.getBaseQueryView()).setStateByXml(reader, mode);
        }

        [LineNumberTable(848), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IQvStructure getQvStructure(Int32 i) {
            return this.getBaseQueryView().getQvStructure(i);
        }

        [LineNumberTable(new byte[] { 162, 232, 109 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setStateByXml(InputStream inputStream, Int64 mode) {
            ((ISelector)this.getBaseQueryView()).setStateByXml(inputStream, mode);
        }

        [Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvDataCell;>;"), LineNumberTable(863), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IUnmodifiableList getDataCells() {
            return this.getBaseQueryView().getDataCells();
        }

        [LineNumberTable(868), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IQvDataCell getDataCell() {
            return this.getBaseQueryView().getDataCell();
        }

        [LineNumberTable(873), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Boolean supportsDataCells() {
            return this.getBaseQueryView().supportsDataCells();
        }

        // Virtual table-design members have no data cell in the base view, so null is returned for
        // them without asking it.
        [LineNumberTable(new byte[] { 162, 252, 107, 130 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IQvDataCell getDataCell(IQvStructureMember member) {
            if (member is TableDesignQvCharacteristicMemberVirtual) {
                return null;
            }
            return this.getBaseQueryView().getDataCell(member);
        }

        // Returns null if either member is virtual. Only pairs of two non-virtual members are
        // looked up in the base view.
        [LineNumberTable(new byte[] { 163, 4, 118, 130 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IQvDataCell getDataCell(IQvStructureMember member1, IQvStructureMember member2) {
            if (member1 is TableDesignQvCharacteristicMemberVirtual || member2 is TableDesignQvCharacteristicMemberVirtual) {
                return null;
            }
            return this.getBaseQueryView().getDataCell(member1, member2);
        }

        [LineNumberTable(new byte[] { 163, 12, 109 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setStateByXml(String xml, Int64 mode) {
            ((ISelector)this.getBaseQueryView()).setStateByXml(xml, mode);
        }

        [LineNumberTable(899), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Boolean supportsConditions() {
            return this.getBaseQueryView().supportsConditions();
        }

        [LineNumberTable(904), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Boolean supportsExceptions() {
            return this.getBaseQueryView().supportsExceptions();
        }

        [Signature("()Lcom/sap/ip/bi/base/application/base/IModifiableList<+Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/condition/IQvCondition;>;"), LineNumberTable(909), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IModifiableList getConditions() {
            return this.getBaseQueryView().getConditions();
        }

        [Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/metadata/IMdDimension;>;"), LineNumberTable(914), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IUnmodifiableList getMdDimensions() {
            return this.getBaseQueryView().getMdDimensions();
        }

        [LineNumberTable(new byte[] { 163, 37, 108 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void addCondition(IQvCondition condition) {
            this.getBaseQueryView().addCondition(condition);
        }

        [LineNumberTable(924), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IMdDimension getMdDimension(String name) {
            return this.getBaseQueryView().getMdDimension(name);
        }

        [LineNumberTable(929), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IQvCondition createCondition() {
            return this.getBaseQueryView().createCondition();
        }

        [Signature("()Lcom/sap/ip/bi/base/application/base/IModifiableList<+Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/exception/IQvException;>;"), LineNumberTable(934), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IModifiableList getExceptions() {
            return this.getBaseQueryView().getExceptions();
        }

        [LineNumberTable(new byte[] { 163, 57, 108 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void addException(IQvException exception) {
            this.getBaseQueryView().addException(exception);
        }

        [LineNumberTable(944), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IQvException createException() {
            return this.getBaseQueryView().createException();
        }

        [Signature("()Lcom/sap/ip/bi/base/application/base/IModifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/hierarchy/IQvDrillOperation;>;"), LineNumberTable(949), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IModifiableList getDrillOperations() {
            return this.getBaseQueryView().getDrillOperations();
        }

        [LineNumberTable(954), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IQvDrillOperation createDrillOperation() {
            return this.getBaseQueryView().createDrillOperation();
        }

        [LineNumberTable(959), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual SignPresentation getSignPresentation() {
            return this.getBaseQueryView().getSignPresentation();
        }

        [LineNumberTable(new byte[] { 163, 82, 108 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setSignPresentation(SignPresentation signPresentation) {
            this.getBaseQueryView().setSignPresentation(signPresentation);
        }

        [LineNumberTable(969), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual ZeroPresentation getZeroPresentation() {
            return this.getBaseQueryView().getZeroPresentation();
        }

        [LineNumberTable(new byte[] { 163, 92, 108 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setZeroPresentation(ZeroPresentation zeroPresentation) {
            this.getBaseQueryView().setZeroPresentation(zeroPresentation);
        }

        [LineNumberTable(new byte[] { 163, 97, 108 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setZeroPresentation(String customString) {
            this.getBaseQueryView().setZeroPresentation(customString);
        }

        [LineNumberTable(984), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual String getZeroPresentationCustomString() {
            return this.getBaseQueryView().getZeroPresentationCustomString();
        }

        [LineNumberTable(989), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Boolean supportsDataEntry() {
            return this.getBaseQueryView().supportsDataEntry();
        }

        [LineNumberTable(994), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Boolean isDataEntryEnabled() {
            return this.getBaseQueryView().isDataEntryEnabled();
        }

        [LineNumberTable(999), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Boolean setDataEntryEnabled(Boolean enable) {
            return this.getBaseQueryView().setDataEntryEnabled(enable);
        }

        [LineNumberTable(1004), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Boolean isAllowActiveConditionsDataEntry() {
            return this.getBaseQueryView().isAllowActiveConditionsDataEntry();
        }

        [LineNumberTable(new byte[] { 158, 146, 99, 108 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setAllowActiveConditionsDataEntry(Boolean allow) {
            this.getBaseQueryView().setAllowActiveConditionsDataEntry(allow);
        }

        public virtual dramevel.ip.bi.km.@base.MetaObjectType getType() {
            return null;
        }

        [LineNumberTable(1024), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Boolean supportsCurrencyTranslation() {
            return this.getBaseQueryView().supportsCurrencyTranslation();
        }

        [LineNumberTable(1029), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Boolean hasCurrencyTranslationSettings() {
            return this.getBaseQueryView().hasCurrencyTranslationSettings();
        }

        [LineNumberTable(1034), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IQvCurrencyTranslationSetting getCurrencyTranslationSetting() {
            return this.getBaseQueryView().getCurrencyTranslationSetting();
        }

        // Swaps axes on the base view. This method does not call updateState itself, so the pivot
        // dataset changes only through events handled in onEvent.
        [LineNumberTable(new byte[] { 163, 157, 107 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void swapAxes() {
            this.getBaseQueryView().swapAxes();
        }

        [LineNumberTable(new byte[] { 163, 162, 109 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void swapCharacteristics(IQvCharacteristic firstCharacteristic, IQvCharacteristic secondCharacteristic) {
            this.getBaseQueryView().swapCharacteristics(firstCharacteristic, secondCharacteristic);
        }

        [LineNumberTable(1049), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Boolean isDataValidationActive() {
            return this.getBaseQueryView().isDataValidationActive();
        }

        [LineNumberTable(1054), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IValidationDataWriter getValidationDataWriter() {
            return this.getBaseQueryView().getValidationDataWriter();
        }

        // The clone comes from the base view and is returned as is; this method does not wrap it
        // in a new table-design view.
        [LineNumberTable(1059), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IQueryView createClone(Boolean retainState, Boolean retainVariables) {
            return this.getBaseQueryView().createClone(retainState, retainVariables);
        }

        [LineNumberTable(1064), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IQueryView createClone(Boolean retainState, Boolean retainVariables, IVariableContainer variableContainer) {
            return this.getBaseQueryView().createClone(retainState, retainVariables, variableContainer);
        }

        [LineNumberTable(1069), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Boolean supportsBackendValueLocking() {
            return this.getBaseQueryView().supportsBackendValueLocking();
        }

        [LineNumberTable(1074), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Boolean isBackendValueLockingActive() {
            return this.getBaseQueryView().isBackendValueLockingActive();
        }

        [Signature("<T::Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/IModuleManagerBase;>()TT;"), LineNumberTable(1079), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IModuleManagerBase getModuleManager() {
            return this.getBaseQueryView().getModuleManager();
        }

        [LineNumberTable(1084), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Boolean supportsSimpleConditions() {
            return this.getBaseQueryView().supportsSimpleConditions();
        }

        // The hash comes from the base view, so that it agrees with the delegated Equals path in
        // equals for objects other than table-design views.
        [LineNumberTable(1089), MethodImpl(MethodImplOptions.NoInlining)]
        public override Int32 hashCode() {
            return this.getBaseQueryView().GetHashCode();
        }

        // Another table-design view equals this one only when it is this very instance, even if it
        // wraps the same base view. Every other object is compared by the base view's Equals, so
        // the result for a raw base view depends on that view's own implementation.
        [LineNumberTable(new byte[] { 163, 212, 107, 139 }), MethodImpl(MethodImplOptions.NoInlining)]
        public override Boolean equals(Object obj) {
            if (obj is ITableDesignQueryView) {
                if (obj == this)
                    return true;
                return false;
            }
            return this.getBaseQueryView().Equals(obj);
        }

        // Uses the base view's text, so logged output shows the wrapped view's description rather
        // than anything about this wrapper.
        [LineNumberTable(1102), NameSig("toString", "()Ljava.lang.String;"), MethodImpl(MethodImplOptions.NoInlining)]
        public override String ToString() {
            return this.getBaseQueryView().ToString();
        }

        // False when the base view lacks IPreparationSupport; otherwise the base view's own
        // answer.
        [LineNumberTable(new byte[] { 163, 225, 112, 147 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Boolean supportsPreparation() {
            return this.getBaseQueryView() is IPreparationSupport && ((IPreparationSupport)this.getBaseQueryView()).supportsPreparation();
        }

        // Without preparation support on the base view, the event counts as handled and true is
        // returned, so preparation is never blocked by this wrapper.
        [LineNumberTable(new byte[] { 163, 233, 112, 149 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Boolean prepareForEvent(PreparationEvent preparationEvent, IPreparationContext context) {
            Boolean result;
            if (this.getBaseQueryView() is IPreparationSupport) {
                result = ((IPreparationSupport)this.getBaseQueryView()).prepareForEvent(preparationEvent, context);
            }
            else {
                result = true;
            }
            return result;
        }

        [LineNumberTable(1123), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Boolean supportsAdHocHierarchies() {
            return this.getBaseQueryView().supportsAdHocHierarchies();
        }

        [LineNumberTable(1128), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Boolean isDisaggregateWithoutData() {
            return this.getBaseQueryView().isDisaggregateWithoutData();
        }

        [LineNumberTable(1133), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Boolean isNewLinesOnAnyLevel() {
            return this.getBaseQueryView().isNewLinesOnAnyLevel();
        }

        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/drillpath/IQvDrillPath;>;"), LineNumberTable(1138), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual List getDrillPaths() {
            return this.getBaseQueryView().getDrillPaths();
        }

        // Clears the drill paths on the base view; getDrillPaths reads from the same view, so the
        // change shows there at once.
        [LineNumberTable(new byte[] { 164, 5, 107 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void resetDrillPaths() {
            this.getBaseQueryView().resetDrillPaths();
        }

        [LineNumberTable(1148), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IQvDrillPath createDrillPath(String drillPathName, String drillPathText) {
            return this.getBaseQueryView().createDrillPath(drillPathName, drillPathText);
        }

        [LineNumberTable(1153), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Boolean addDrillPath(IQvDrillPath drillPath) {
            return this.getBaseQueryView().addDrillPath(drillPath);
        }

        [LineNumberTable(1158), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Boolean removeDrillPath(IQvDrillPath drillPath) {
            return this.getBaseQueryView().removeDrillPath(drillPath);
        }

        public virtual ISelection getPreSelectionSpace() {
            return null;
        }

        [LineNumberTable(1169), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Boolean supportsNewLineCheckService() {
            return this.getBaseQueryView().supportsNewLineCheckService();
        }

        public virtual Boolean supportsDocuments() {
            return false;
        }

        [LineNumberTable(1179), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IQvCapabilities getCapabilities() {
            return this.getBaseQueryView().getCapabilities();
        }

        [LineNumberTable(1184), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Boolean supportsFormulaMode() {
            return this.getBaseQueryView().supportsFormulaMode();
        }

        [LineNumberTable(1189), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Boolean supportsDeleteData() {
            return this.getBaseQueryView().supportsDeleteData();
        }

        // Explicit implementations route the ISelector signatures to the public members above,
        // whose return types are more specific.
        [HideFromJava]
        ICharacteristic ISelector.getCharacteristic(String text) {
            return this.getCharacteristic(text);
        }

        [HideFromJava]
        IStructure ISelector.getStructure(Int32 index) {
            return this.getStructure(index);
        }

        // Callers that use ISelector get the same lazily built factory, including null while
        // reflective construction keeps failing.
        [HideFromJava]
        ICommandFactory ISelector.getCommandFactory() {
            return this.getCommandFactory();
        }

        [HideFromJava]
        IDesignTimeInfo ISelector.getDesignTimeInfo() {
            return this.getDesignTimeInfo();
        }

        // IStructureContainer and IQvCharacteristicContainer each declare getStructure with their
        // own return type. Both reuse the single public getStructure, which forwards to the base
        // view.
        [HideFromJava]
        IStructureWithKeyFigureCheck IStructureContainer.getStructure(Int32 index) {
            return this.getStructure(index);
        }

        [HideFromJava]
        IQvStructureMemberAccessor IQvCharacteristicContainer.getStructure(Int32 index) {
            return this.getStructure(index);
        }
    }
}
