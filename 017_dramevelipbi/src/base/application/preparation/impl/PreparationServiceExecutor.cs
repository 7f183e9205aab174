/*
 * Creates services for preparation steps and hands each step its service, either one step at a
 * time or as a batch. An IServiceManagement does the actual creation. The executor also keeps a
 * parent variable container and a map of external variable containers keyed by system alias; all
 * three fields are assigned in the constructor. The single-step path asks createService for one
 * step's description and owner. The batch path gathers descriptions and owners from every step and
 * makes one createAndPrepareMultipleService call. It then walks the steps again, either giving
 * each step its service or marking it not preparable.
 */
namespace dramevel.ip.bi.@base.application.preparation.impl {
    using java;
    
    
    [IKVM.Attributes.ImplementsAttribute(new string[] {
                "dramevel.ip.bi.base.application.preparation.IPreparationExecutor"})]
    public class PreparationServiceExecutor : java.lang.Object, dramevel.ip.bi.@base.application.preparation.IPreparationExecutor {
        
        // Does all service creation for both the single-step and the batch paths.
        [IKVM.Attributes.ModifiersAttribute(((IKVM.Attributes.Modifiers)(18)))]
        private dramevel.ip.bi.@base.application.service.IServiceManagement serviceManagement;
        
        // Held only so that getParentContainerForServiceCreation can return it.
        [IKVM.Attributes.ModifiersAttribute(((IKVM.Attributes.Modifiers)(18)))]
        private dramevel.ip.bi.@base.application.variableprocessor.IVariableContainerBase parentContainerForServiceCreation;
        
        // Maps system alias to container. The first container registered for an alias stays; see
        // addExternalVariableContainer.
        [IKVM.Attributes.ModifiersAttribute(((IKVM.Attributes.Modifiers)(18)))]
        [IKVM.Attributes.SignatureAttribute("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/base/application/variableprocessor/IExternalVa" +
            "riableContainer;>;")]
        private java.util.Map externalVariableContainersForServiceCreation;
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                    159, 183, 104, 103, 103, 107})]
        public PreparationServiceExecutor(dramevel.ip.bi.@base.application.service.IServiceManagement serviceManagment, dramevel.ip.bi.@base.application.variableprocessor.IVariableContainerBase variableContainer) {
            serviceManagement = serviceManagment;
            parentContainerForServiceCreation = variableContainer;
            // Each executor starts with its own empty map, so registrations made on one executor
            // are not seen by another.
            externalVariableContainersForServiceCreation = new java.util.HashMap();
        }
        
        public virtual dramevel.ip.bi.@base.application.variableprocessor.IVariableContainerBase getParentContainerForServiceCreation() {
            return parentContainerForServiceCreation;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(62)]
        public virtual dramevel.ip.bi.@base.application.variableprocessor.IExternalVariableContainer getExternalVariableContainer(string systemAlias) {
            // HashMap.get returns null when no container has been registered under this alias.
            return ((dramevel.ip.bi.@base.application.variableprocessor.IExternalVariableContainer)(externalVariableContainersForServiceCreation.@get(((object)(systemAlias)))));
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                    21, 118, 147})]
        public virtual void addExternalVariableContainer(dramevel.ip.bi.@base.application.variableprocessor.IExternalVariableContainer variableContainer) {
            // Only the first container for an alias is kept. Adding A and then B, both with alias
            // "X", leaves A in the map, and B is dropped without notice.
            if (!externalVariableContainersForServiceCreation.containsKey(((object)(variableContainer.getSystemAlias())))) {
                externalVariableContainersForServiceCreation.put(((object)(variableContainer.getSystemAlias())), ((object)(variableContainer)));
            }
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                    32, 107, 103, 103, 135, 110, 135})]
        public virtual void executePreparationStep(IPreparationStep step) {
            // Steps that do not implement IPreparationStepService are left untouched.
            if ((step is IPreparationStepService)) {
                IPreparationStepService preparationStepService = ((IPreparationStepService)(step));
                dramevel.ip.bi.@base.application.service.IServiceDescription serviceDescription = preparationStepService.getServiceDescription();
                object owner = preparationStepService.getOwner();
                dramevel.ip.bi.@base.application.service.IService service = serviceManagement.createService(serviceDescription, owner);
                // The new service is stored on the step itself; the method returns nothing.
                preparationStepService.setService(service);
            }
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.SignatureAttribute("(Ljava/util/List<+Lcom/sap/ip/bi/base/application/preparation/IPreparationStep;" +
            ">;)V")]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                    50, 102, 102, 103, 141, 107, 168, 142, 105, 137, 
                    133, 232, 50, 237, 83, 143, 104, 143, 108, 105, 111, 
                    145, 104, 133, 112, 233, 52, 240, 80})]
        public virtual void executePreparationSteps(java.util.List steps) {
            // Both lists are filled in the first pass and passed together to the batch call.
            java.util.ArrayList owners = new java.util.ArrayList();
            java.util.ArrayList descriptions = new java.util.ArrayList();
            int i;
            // In the first pass, each PreparationStepService step adds its owner and its
            // description, and any other step adds a null to descriptions only. For steps [S, X,
            // S] this gives descriptions [d0, null, d2] and owners [o0, o2], so descriptions keeps
            // one slot per step.
            for (i = 0; (i < steps.size()); i = (i + 1)) {
                IPreparationStep preparationStep = ((IPreparationStep)(steps.@get(i)));
                if ((preparationStep is PreparationStepService)) {
                    PreparationStepService preparationStepService = ((PreparationStepService)(preparationStep));
                    object owner = preparationStepService.getOwner();
                    owners.add(owner);
                    dramevel.ip.bi.@base.application.service.IServiceDescription serviceDescription = preparationStepService.getServiceDescription();
                    descriptions.add(serviceDescription);
                }
                else {
                    descriptions.add(null);
                }
            }
            // A single call creates all the services. Its result list is read by step index j
            // below.
            java.util.List services = serviceManagement.createAndPrepareMultipleService(descriptions, owners);
            int j;
            // In the second pass, index j addresses steps, descriptions and services alike.
            for (j = 0; (j < steps.size()); j = (j + 1)) {
                IPreparationStep step = ((IPreparationStep)(steps.@get(j)));
                if ((step is PreparationStepService)) {
                    PreparationStepService preparationStepService = ((PreparationStepService)(step));
                    dramevel.ip.bi.@base.application.service.IServiceDescription serviceDescription = ((dramevel.ip.bi.@base.application.service.IServiceDescription)(descriptions.@get(j)));
                    // The description records how its last creation attempt went, and the result
                    // is compared by reference with the NO_APPLICABLE_PREPARATION constant.
                    dramevel.ip.bi.@base.application.@base.ServiceCreationResult result = serviceDescription.getLastCreationAttemptResult();
                    if (object.ReferenceEquals(result, dramevel.ip.bi.@base.application.@base.ServiceCreationResult.NO_APPLICABLE_PREPARATION)) {
                        // Such a step is marked not preparable and gets no service.
                        preparationStepService.setPreparable(false);
                    }
                    else {
                        // Any other result takes the service at the step's own index.
                        dramevel.ip.bi.@base.application.service.IService service = ((dramevel.ip.bi.@base.application.service.IService)(services.@get(j)));
                        preparationStepService.setService(service);
                    }
                }
            }
        }
    }
}
