/*
 * Groups preparation steps that call remote provider functions and sends runs of same-named calls
 * to the backend as one mass call where a mass variant exists. executePreparationSteps walks the
 * steps in order and keeps consecutive RFC steps whose prepare function shares a name in a pending
 * list. flushSteps dispatches each run by function name: open, close, get-initial-state and
 * set-state go to their mass function, and anything else goes to a lazily created single-step
 * executor. The mass paths put one I_T_IMPORT row per step, execute once, then copy row i of
 * E_T_EXPORT back into step i, so rows must correspond by position. Opening can also create a
 * variable container service from a handle the backend returns.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.bundle {
    [IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.selector.optional.bundle.IProviderBundleService" })]
    [IKVM.Attributes.SignatureAttribute("Lcom/sap/ip/bi/base/application/service/RfcService<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/optional/bundle/IProviderBundleService;>;Lcom/sap/ip/bi/bics/dataaccess/provider/selector/optional/bundle/IProviderBundleService;")]
    public class ProviderBundleService : dramevel.ip.bi.@base.application.service.RfcService, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.bundle.IProviderBundleService, dramevel.ip.bi.@base.application.service.ISystemService, dramevel.ip.bi.@base.application.service.IServiceBase, dramevel.ip.bi.@base.application.service.IService, dramevel.ip.bi.@base.service.session.ISessionBoundObject, dramevel.ip.bi.@base.application.preparation.IPreparationExecutor {
        // Set only by the mass open path when the backend returns a usable handle; it stays null
        // otherwise and is cleared in destroy.
        private dramevel.ip.bi.@base.application.variableprocessor.IVariableContainerBase variableContainer;
        // Created on first use and bound to the proxy current at that moment. destroy resets it to
        // null, so a later call builds a new one.
        private dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.preparation.PreparationStepRfcExecutor simpleRfcPreparationExecutor;
        public virtual dramevel.ip.bi.@base.application.variableprocessor.IVariableContainerBase getVariableContainer() {
            return variableContainer;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)4, (byte)107, (byte)145 })]
        private dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.preparation.PreparationStepRfcExecutor getSimpleRfcPreparationExecutor() {
            if ((object)simpleRfcPreparationExecutor == null) {
                simpleRfcPreparationExecutor = new dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.preparation.PreparationStepRfcExecutor(getRfcProxy());
            }
            return simpleRfcPreparationExecutor;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)55, (byte)112, (byte)103, (byte)117, (byte)103, (byte)117, (byte)103, (byte)117, (byte)103, (byte)133, (byte)140, (byte)102 })]
        [IKVM.Attributes.SignatureAttribute("(Ljava/lang/String;Ljava/util/List<+Lcom/sap/ip/bi/base/application/preparation/IPreparationStep;>;)V")]
        private void flushSteps(string functionName, java.util.List steps) {
            // Names are compared ignoring case, so "bics_prov_open" takes the same mass path as
            // "BICS_PROV_OPEN".
            if (java.lang.String.instancehelper_equalsIgnoreCase("BICS_PROV_OPEN", functionName)) {
                executePreparationStepsForOpen(steps);
            } else if (java.lang.String.instancehelper_equalsIgnoreCase("BICS_PROV_CLOSE", functionName)) {
                executePreparationStepsForClose(steps);
            } else if (java.lang.String.instancehelper_equalsIgnoreCase("BICS_PROV_GET_INITIAL_STATE", functionName)) {
                executePreparationStepsForGetState(steps);
            } else if (java.lang.String.instancehelper_equalsIgnoreCase("BICS_PROV_SET_STATE", functionName)) {
                executePreparationStepsForSetState(steps);
            } else {
                getSimpleRfcPreparationExecutor().executePreparationSteps(steps);
            }
            // executePreparationSteps reuses this same list for the next run, so clearing it here
            // keeps a run from being sent twice.
            steps.clear();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.SignatureAttribute("(Ljava/util/List<+Lcom/sap/ip/bi/base/application/preparation/IPreparationStep;>;)V")]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)77, (byte)113, (byte)177, (byte)140, (byte)127, (byte)12, (byte)209, (byte)103, (byte)174, (byte)114, (byte)179, (byte)115, (byte)232, (byte)55, (byte)237, (byte)77, (byte)104, (byte)103, (byte)213, (byte)114, (byte)152, (byte)119, (byte)114, (byte)137, (byte)222, (byte)114, (byte)104, (byte)143, (byte)127, (byte)0, (byte)110, (byte)233, (byte)59, (byte)240, (byte)71 })]
        private void executePreparationStepsForOpen(java.util.List steps) {
            // Unlike the generic path, open always goes through the mass function, even for a
            // single step.
            dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction massFunction = getRfcProxy().createFunctionWithoutGracefulFailure("BICS_PROV_MASS_OPEN");
            dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable importTable = massFunction.getImportingParameters().getTable("I_T_IMPORT");
            dramevel.ip.bi.bics.dataaccess.provider.selector.optional.bundle.IProviderBundleServiceServiceDescription description = (dramevel.ip.bi.bics.dataaccess.provider.selector.optional.bundle.IProviderBundleServiceServiceDescription)(object)getServiceDescription();
            // I_MERGE_VARIABLE_CONTAINER is set only when the description carries a variable
            // container that has no external container for this system alias yet.
            if (description.getVariableContainer() != null && ((dramevel.ip.bi.@base.application.variableprocessor.IVariableContainer)(object)description.getVariableContainer()).getExternalVariableContainer(getSystemDescription().getSystemAlias()) == null) {
                massFunction.getImportingParameters().@set("I_MERGE_VARIABLE_CONTAINER", true);
            }
            int index;
            dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.preparation.PreparationStepRfc step;
            dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure row;
            // One import row per step, in step order. Each row is filled from the step's prepared
            // importing parameters and then from its table parameters.
            for (index = 0; index < steps.size(); index++) {
                step = (dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.preparation.PreparationStepRfc)(object)steps.@get(index);
                row = getRfcProxy().createStructure("BICS_PROV_RFC_OPEN_IMPORT");
                row.setCorrespondingFields(step.getPrepareFunction().getImportingParameters());
                row.setCorrespondingFields(step.getPrepareFunction().getTablesParameters());
                importTable.appendRow(row);
            }
            string exception = massFunction.execute();
            // A failed mass call aborts the whole batch with a programming-error exception naming
            // the mass function, and no step receives results.
            if (exception != null) {
                dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException.fly();
                throw java.lang.Throwable.__unmap((System.Exception)new dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException("BICS_PROV_MASS_OPEN"));
            }
            string variableContainerHandle = massFunction.getExportingParameters().getString("E_VARIABLE_CONTAINER_HANDLE");
            dramevel.ip.bi.bics.dataaccess.resource.bi.selector.variableprocessor.IProviderVariableContainerServiceDescription containerDescription;
            // A null handle or "0000" yields no new container, so any container from an earlier
            // open is kept.
            if (variableContainerHandle != null && !java.lang.String.instancehelper_equals(variableContainerHandle, (object)"0000")) {
                containerDescription = (dramevel.ip.bi.bics.dataaccess.resource.bi.selector.variableprocessor.IProviderVariableContainerServiceDescription)(object)dramevel.ip.bi.bics.dataaccess.resource.bi.selector.variableprocessor.IProviderVariableContainer.SERVICE_TYPE.createServiceDescription(getSessionAnchor());
                containerDescription.setSystemAlias(getSystemDescription().getSystemAlias());
                containerDescription.setVariableContainerHandle(variableContainerHandle);
                // The new container service is created against the current application and
                // replaces any earlier one.
                variableContainer = (dramevel.ip.bi.@base.application.variableprocessor.IVariableContainerBase)(object)((dramevel.ip.bi.@base.application.service.IServiceDescription)containerDescription).createService((dramevel.ip.bi.@base.application.service.IServiceManagement)getApplication(), (object)getApplication());
            }
            dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable exportTable = massFunction.getExportingParameters().getTable("E_T_EXPORT");
            // Export row i is read for step i, so the backend's export rows must line up
            // one-to-one with the import rows.
            for (int exportIndex = 0; exportIndex < steps.size(); exportIndex++) {
                dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.preparation.PreparationStepRfc openedStep = (dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.preparation.PreparationStepRfc)(object)steps.@get(exportIndex);
                // On open, only exporting parameters are filled back. Table parameters and a
                // per-row E_RFC_EXCEPTION are not read here, unlike the generic path.
                openedStep.getPrepareFunction().getExportingParameters().setCorrespondingFields((dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure)(object)((java.util.List)exportTable).@get(exportIndex));
                openedStep.setExecutedFunction(openedStep.getPrepareFunction());
                // A non-null result threw above, so each step records a null mass-call exception
                // here.
                openedStep.setRfcException(exception);
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)160, (byte)127, (byte)113 })]
        [IKVM.Attributes.SignatureAttribute("(Ljava/util/List<+Lcom/sap/ip/bi/base/application/preparation/IPreparationStep;>;)V")]
        private void executePreparationStepsForClose(java.util.List steps) {
            // Close shares the generic mass path and supplies its own import structure.
            executePreparationStepsGeneric("BICS_PROV_MASS_CLOSE", "BICS_PROV_RFC_CLOSE_IMPORT", steps);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)160, (byte)137, (byte)113 })]
        [IKVM.Attributes.SignatureAttribute("(Ljava/util/List<+Lcom/sap/ip/bi/base/application/preparation/IPreparationStep;>;)V")]
        private void executePreparationStepsForGetState(java.util.List steps) {
            executePreparationStepsGeneric("BICS_PROV_MASS_GET_INIT_STATE", "BICS_PROV_RFC_GET_INIT_STATE_I", steps);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.SignatureAttribute("(Ljava/util/List<+Lcom/sap/ip/bi/base/application/preparation/IPreparationStep;>;)V")]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)160, (byte)147, (byte)113 })]
        private void executePreparationStepsForSetState(java.util.List steps) {
            executePreparationStepsGeneric("BICS_PROV_MASS_SET_STATE", "BICS_PROV_RFC_SET_STATE_IMPORT", steps);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)13, (byte)108 })]
        public virtual void executePreparationStep(dramevel.ip.bi.@base.application.preparation.IPreparationStep step) {
            // Single steps bypass batching and go straight to the simple executor.
            getSimpleRfcPreparationExecutor().executePreparationStep(step);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)160, (byte)73, (byte)108, (byte)114, (byte)163, (byte)109, (byte)177, (byte)103, (byte)173, (byte)110, (byte)178, (byte)114, (byte)232, (byte)55, (byte)237, (byte)78, (byte)104, (byte)103, (byte)209, (byte)114, (byte)104, (byte)143, (byte)112, (byte)147, (byte)179, (byte)110, (byte)142, (byte)110, (byte)233, (byte)51, (byte)243, (byte)79 })]
        [IKVM.Attributes.SignatureAttribute("(Ljava/lang/String;Ljava/lang/String;Ljava/util/List<+Lcom/sap/ip/bi/base/application/preparation/IPreparationStep;>;)V")]
        private void executePreparationStepsGeneric(string massFunctionName, string importStructureName, java.util.List steps) {
            // A run of exactly one step skips the mass call. With three close steps, by contrast,
            // one BICS_PROV_MASS_CLOSE call carries three import rows. flushSteps only receives
            // non-empty runs from executePreparationSteps.
            if (steps.size() == 1) {
                executePreparationStep((dramevel.ip.bi.@base.application.preparation.IPreparationStep)(object)steps.@get(0));
                return;
            }
            dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction massFunction = getRfcProxy().createFunctionWithoutGracefulFailure(massFunctionName);
            dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable importTable = massFunction.getImportingParameters().getTable("I_T_IMPORT");
            int index;
            dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.preparation.PreparationStepRfc step;
            dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure row;
            for (index = 0; index < steps.size(); index++) {
                step = (dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.preparation.PreparationStepRfc)(object)steps.@get(index);
                row = getRfcProxy().createStructure(importStructureName);
                row.setCorrespondingFields(step.getPrepareFunction().getImportingParameters());
                row.setCorrespondingFields(step.getPrepareFunction().getTablesParameters());
                importTable.appendRow(row);
            }
            string exception = massFunction.execute();
            // Any failure of the mass call itself ends the batch with an exception carrying the
            // mass function name.
            if (exception != null) {
                dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException.fly();
                throw java.lang.Throwable.__unmap((System.Exception)new dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException(massFunctionName));
            }
            dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable exportTable = massFunction.getExportingParameters().getTable("E_T_EXPORT");
            for (int exportIndex = 0; exportIndex < steps.size(); exportIndex++) {
                dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.preparation.PreparationStepRfc executedStep = (dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.preparation.PreparationStepRfc)(object)steps.@get(exportIndex);
                dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure exportRow = (dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure)(object)((java.util.List)exportTable).@get(exportIndex);
                // Exported values and table parameters are both copied back from the same export
                // row.
                executedStep.getPrepareFunction().getExportingParameters().setCorrespondingFields(exportRow);
                executedStep.getPrepareFunction().getTablesParameters().setCorrespondingFields(exportRow);
                // Each row carries its own error in E_RFC_EXCEPTION, stored on that step's prepare
                // function, so single steps can fail while the mass call as a whole succeeds.
                string rfcException = exportRow.getString("E_RFC_EXCEPTION");
                executedStep.getPrepareFunction().setException(rfcException);
                executedStep.setExecutedFunction(executedStep.getPrepareFunction());
                executedStep.setRfcException(exception);
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute((ushort)28)]
        public ProviderBundleService() {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute((ushort)47)]
        public virtual bool supportsPreparation() {
            // Preparation counts as supported only if the backend offers the mass open function,
            // checked through the internal proxy; the other mass functions are not checked.
            return getRfcProxyInternal().hasFunction("BICS_PROV_MASS_OPEN");
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)22, (byte)102, (byte)98, (byte)103, (byte)141, (byte)107, (byte)104, (byte)169, (byte)120, (byte)174, (byte)104, (byte)232, (byte)51, (byte)237, (byte)82, (byte)107, (byte)136 })]
        [IKVM.Attributes.SignatureAttribute("(Ljava/util/List<+Lcom/sap/ip/bi/base/application/preparation/IPreparationStep;>;)V")]
        public virtual void executePreparationSteps(java.util.List steps) {
            // Holds the current run of consecutive RFC steps sharing one function name.
            java.util.ArrayList pendingSteps = new java.util.ArrayList();
            string currentFunctionName = null;
            for (int index = 0; index < steps.size(); index++) {
                dramevel.ip.bi.@base.application.preparation.IPreparationStep step = (dramevel.ip.bi.@base.application.preparation.IPreparationStep)(object)steps.@get(index);
                // Steps that are not RFC steps are skipped entirely and do not break the current
                // run.
                if ((object)step is dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.preparation.PreparationStepRfc) {
                    dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.preparation.PreparationStepRfc rfcStep = (dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.preparation.PreparationStepRfc)(object)step;
                    dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction prepareFunction = rfcStep.getPrepareFunction();
                    // A name change flushes the previous run before the new one starts. Names A,
                    // A, B, A give three flushes: [A, A], [B], [A].
                    if (currentFunctionName != null && !java.lang.String.instancehelper_equals(currentFunctionName, (object)prepareFunction.getName())) {
                        flushSteps(currentFunctionName, pendingSteps);
                    }
                    // Names are compared case-sensitively here for grouping, while flushSteps
                    // matches them ignoring case.
                    currentFunctionName = prepareFunction.getName();
                    ((java.util.List)pendingSteps).@add((object)step);
                }
            }
            // The last run is flushed after the loop. An empty input, or one with no RFC steps,
            // sends nothing.
            if (!((java.util.List)pendingSteps).isEmpty()) {
                flushSteps(currentFunctionName, pendingSteps);
            }
        }
        public override void destroy() {
            // Drops the container and executor references; the executor is rebuilt lazily if used
            // again.
            variableContainer = null;
            simpleRfcPreparationExecutor = null;
        }
        [IKVM.Attributes.HideFromJavaAttribute]
        dramevel.ip.bi.@base.application.IApplication dramevel.ip.bi.@base.application.service.IService.getApplication() {
            // Routes IService.getApplication to the base class implementation.
            return base.getApplication();
        }
    }
}
