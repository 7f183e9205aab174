/*
 * Writes the state of selectors, variable processors, characteristics and structures as nested XML
 * through an IDomWriter. The writer is shared state passed into every call. Each addNode opens a
 * node that stays current until its matching nodeCompleted, and addNodeAttribute calls in between
 * attach to that open node, so the open and close calls in every method must stay balanced. A long
 * mode bit mask is handed down the call chain and switches optional parts on or off: full member
 * lists, filtering of variables, and blend specifications. The public entry points, such as
 * serializeSelection, serializeQvStructure and serializeQvCharacteristic, delegate to the private
 * helpers, so a structure or characteristic is written through several layered calls.
 */
using System;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.@base.service.xml;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.@base;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.@base
{
    [Implements(new string[] {
        "dramevel.ip.bi.bics.dataaccess.consumer.impl.base.IStateDomSerializer"
    })]
    public partial class StateDomSerializer : java.lang.Object, IStateDomSerializer
    {
        // Writes one SERVICE_DESCRIPTION node holding the selector's system alias, pre-selection
        // space, extended properties, characteristic and structure member names, due date,
        // customer exits and blend specification, in that order. Each optional part appears only
        // when it has data. The final nodeCompleted closes SERVICE_DESCRIPTION, so every child
        // node opened here must be closed before it.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 
            160, 244, 107, 172, 103, 146, 108, 114, 204, 107, 107, 
            111, 198, 103, 141, 101, 110, 111, 234, 61, 233, 71, 136, 116, 
            139, 124, 45, 201, 166, 104, 138, 116, 107, 110, 124, 45, 
            201, 230, 54, 235, 78, 112, 136, 108, 242, 69, 104, 173, 139, 
            124, 114, 114, 104, 141, 101, 110, 111, 234, 61, 233, 69, 230, 
            53, 236, 77, 166, 122, 104, 137, 103, 205, 102
        })]
        private void serializeServiceDescription(dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector selector, dramevel.ip.bi.@base.service.xml.IDomWriter domWriter, long mode)
        {
            domWriter.addNode("SERVICE_DESCRIPTION");
            dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelectorServiceDescriptionGeneric selectorServiceDescriptionInternal = (dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelectorServiceDescriptionGeneric)selector.getServiceDescription();
            string systemAlias = selectorServiceDescriptionInternal.getSystemAlias();
            // The alias is written only when it is non-empty and the application's master alias is
            // non-null and different. For example, alias "A" with master "A" writes nothing, and
            // alias "A" with a null master also writes nothing.
            if (systemAlias != null && systemAlias.Length > 0)
            {
                string masterAlias = selector.getApplication().getMasterSystemAlias();
                if (masterAlias != null && !java.lang.String.instancehelper_equals(masterAlias, systemAlias))
                {
                    domWriter.addElement("SYSTEM_ALIAS", systemAlias);
                }
            }
            if (selector.getPreSelectionSpace() != null)
            {
                domWriter.addNode("PRE_SELECTION_SPACE");
                // The pre-selection is serialized inside its own node and passes null as the
                // restrictions map, so no characteristic restrictions apply to it.
                serializeSelection(selector.getPreSelectionSpace(), domWriter, mode, null);
                domWriter.nodeCompleted();
            }
            // The map is read without a null check, so getPropertiesExt must return a map. Each
            // entry becomes an element whose tag is the property key and whose text is the
            // property value.
            java.util.Map propertiesExt = selectorServiceDescriptionInternal.getPropertiesExt();
            Iterator iterator = propertiesExt.keySet().iterator();
            while (iterator.hasNext())
            {
                // Here the key is turned into a string with ToString, while the customer-exit loop
                // below casts it to string. Both expect keys that stand for property names.
                string key = iterator.next().ToString();
                string data = (string)propertiesExt.get(key);
                domWriter.addElement(key, data);
            }
            // The CHARACTERISTICS node is written only for a non-null, non-empty list, so an empty
            // list leaves no trace in the XML.
            java.util.List characteristicNames = selectorServiceDescriptionInternal.getCharacteristicNames();
            if (characteristicNames != null && characteristicNames.size() > 0)
            {
                domWriter.addNode("CHARACTERISTICS");
                Iterator iterator2 = characteristicNames.iterator();
                while (iterator2.hasNext())
                {
                    string data = (string)iterator2.next();
                    domWriter.addElement("CHARACTERISTIC", data);
                }
                domWriter.nodeCompleted();
            }
            // Structure indices 0 and 1 are queried in turn. Each index with names gets its own
            // STRUCTURE_MEMBERS node tagged with a structure attribute. For example, if only index
            // 1 has names, a single node with structure=1 is written.
            for (int i = 0; i <= 1; i++)
            {
                java.util.List structureMemberNames = selectorServiceDescriptionInternal.getStructureMemberNames(i);
                if (structureMemberNames != null && structureMemberNames.size() > 0)
                {
                    domWriter.addNode("STRUCTURE_MEMBERS");
                    domWriter.addNodeAttribute("structure", (long)i);
                    Iterator iterator3 = structureMemberNames.iterator();
                    while (iterator3.hasNext())
                    {
                        string data = (string)iterator3.next();
                        domWriter.addElement("MEMBER", data);
                    }
                    domWriter.nodeCompleted();
                }
            }
            // The due date exists only on the full service description. The cast is therefore done
            // only for this service type, and the description object must implement that interface
            // whenever the type matches.
            if (selector.getServiceType() == dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector.SERVICE_TYPE_SELECTOR2)
            {
                dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelectorServiceDescription selectorServiceDescription = (dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelectorServiceDescription)selectorServiceDescriptionInternal;
                if (selectorServiceDescription.getDueDate() != null)
                {
                    domWriter.addElementCalendarDay("DUE_DATE", selectorServiceDescription.getDueDate());
                }
            }
            // This list is used without a null check, so it must be non-null. An empty list skips
            // the CUSTOMER_EXITS node entirely.
            java.util.List customerExitServiceDescriptions = selectorServiceDescriptionInternal.getCustomerExitServiceDescriptions();
            if (customerExitServiceDescriptions.size() > 0)
            {
                domWriter.addNode("CUSTOMER_EXITS");
                Iterator iterator4 = customerExitServiceDescriptions.iterator();
                while (iterator4.hasNext())
                {
                    dramevel.ip.bi.@base.application.customerexits.IExitServiceDescription exitServiceDescription = (dramevel.ip.bi.@base.application.customerexits.IExitServiceDescription)iterator4.next();
                    // Each exit gets a CUSTOMER_EXIT node whose value is the sub type name and
                    // whose type attribute is the exit type. The outer propertiesExt and iterator
                    // variables are reused here, which is harmless because the selector's own
                    // properties were fully written earlier.
                    domWriter.addNode("CUSTOMER_EXIT", exitServiceDescription.getSubTypeName());
                    domWriter.addNodeAttribute("type", exitServiceDescription.getType());
                    propertiesExt = exitServiceDescription.getPropertiesExt();
                    iterator = propertiesExt.keySet().iterator();
                    while (iterator.hasNext())
                    {
                        string key = (string)iterator.next();
                        string data2 = (string)propertiesExt.get(key);
                        domWriter.addElement(key, data2);
                    }
                    domWriter.nodeCompleted();
                }
                domWriter.nodeCompleted();
            }
            // The blend specification is written only when the 8388608 bit of mode is clear and
            // the description is a blended query-view description. A null specification adds
            // nothing.
            if ((mode & 8388608L) == 0 && selectorServiceDescriptionInternal is dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.IBlendedQvServiceDescription)
            {
                dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.IBlendedQvServiceDescription bqsd = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.IBlendedQvServiceDescription)selectorServiceDescriptionInternal;
                string blendSpecificationXml = bqsd.getBlendSpecificationXml();
                if (blendSpecificationXml != null)
                {
                    domWriter.addElement("BLEND_SPECIFICATION", blendSpecificationXml);
                }
            }
            domWriter.nodeCompleted();
        }

        // Copies the query CDS view name and the query service name from the extended properties
        // into the writer's current node. No node of its own is opened. Both elements are written
        // only when both keys are present and both values are non-null and non-empty, so the two
        // elements always appear together or not at all. The C# != against "" compares string
        // content.
        [LineNumberTable(new byte[] { 
            160, 232, 127, 21, 123, 123, 127, 3, 108, 172
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void parseQueryServiceRelations(dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector selector, dramevel.ip.bi.@base.service.xml.IDomWriter domWriter)
        {
            if (selector.getServiceDescription().getPropertiesExt().containsKey("QUERY_CDS_VIEW_NAME") && selector.getServiceDescription().getPropertiesExt().containsKey("QUERY_SERVICE_NAME"))
            {
                string queryCdsViewName = (string)selector.getServiceDescription().getPropertiesExt().get("QUERY_CDS_VIEW_NAME");
                string queryServiceName = (string)selector.getServiceDescription().getPropertiesExt().get("QUERY_SERVICE_NAME");
                if (queryCdsViewName != null && queryCdsViewName != "" && queryServiceName != null && queryServiceName != "")
                {
                    domWriter.addElement("QUERY_CDS_VIEW_NAME", queryCdsViewName);
                    domWriter.addElement("QUERY_SERVICE_NAME", queryServiceName);
                }
            }
        }

        // Writes the processor's variables in ascending processing-priority order, then its custom
        // parameters, and finally restores the variant that was current at the start. The
        // selection of the current variant is therefore left as it was before the call.
        [LineNumberTable(new byte[] {
            171, 54, 98, 107, 231, 69, 103, 103, 162, 123, 117, 137,
            103, 174, 104, 132, 120, 120, 239, 51, 236, 83, 100, 238, 43, 229,
            87, 107, 104, 108, 234, 69, 107, 135
        })]
        [Signature("(Lcom/sap/ip/bi/base/application/variableprocessor/IVariableProcessorBase;Lcom/sap/ip/bi/base/service/xml/IDomWriter;JLjava/util/Collection<+Lcom/sap/ip/bi/base/application/variables/IVariable;>;)V")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void serializeVariableProcessor(dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessorBase variableProcessor, dramevel.ip.bi.@base.service.xml.IDomWriter domWriter, long mode, java.util.Collection variablesToSerialize)
        {
            // The variant is captured only for processors that support variants, and the same
            // check guards the restore at the end. Processors without variant support are never
            // asked for or given one.
            dramevel.ip.bi.@base.application.variableprocessor.variants.IVariant currentVariant = null;
            if (variableProcessor.supportsVariants())
            {
                currentVariant = variableProcessor.getCurrentVariant();
            }
            java.util.List variables = variableProcessor.getVariables();
            // remainingCount lets the priority passes stop early once every counted variable has
            // been handled. Otherwise the passes run up to getMaxProcessingPriority.
            int remainingCount = variables.size();
            int priority = 0;
            // Each pass walks the whole list and handles only variables whose effective priority
            // equals the pass number. For example, A with priority 2, B with priority 0 and a type
            // default of 1, and C with priority 1 give: pass 0 writes nothing, pass 1 writes B
            // then C in list order, and pass 2 writes A, after which remainingCount reaches 0.
            do
            {
                Iterator iterator = variables.iterator();
                while (iterator.hasNext())
                {
                    dramevel.ip.bi.@base.application.variableprocessor.IProcessorVariable processorVariable = (dramevel.ip.bi.@base.application.variableprocessor.IProcessorVariable)iterator.next();
                    // Variables found in variablesToSerialize are skipped and not counted. If any
                    // are skipped, remainingCount stays above zero and the loop runs until the
                    // maximum priority.
                    if (variablesToSerialize != null && variablesToSerialize.contains(processorVariable))
                    {
                        continue;
                    }
                    int processingPriority = processorVariable.getProcessingPriority();
                    // A priority of 0 means the variable has none of its own, so the type's
                    // default priority is used instead. If that default is also 0, the variable is
                    // handled in the first pass.
                    if (processingPriority == 0)
                    {
                        processingPriority = processorVariable.getVariableType().getDefaultProcessingPriority();
                    }
                    if (processingPriority != priority)
                    {
                        continue;
                    }
                    remainingCount--;
                    // The variable is counted before the mode filters are applied. When the 32 bit
                    // of mode is set, only input-enabled variables are written. When the 64 bit is
                    // set, state variables are left out.
                    bool inputAllowed = processorVariable.isInputEnabled() || (mode & 32L) == 0;
                    bool stateAllowed = !processorVariable.isStateVariable() || (mode & 64L) == 0;
                    if (inputAllowed && stateAllowed)
                    {
                        serializeVariable(processorVariable.getVariable(), domWriter, mode);
                    }
                }
                priority++;
            }
            while (remainingCount > 0 && priority <= variableProcessor.getMaxProcessingPriority());
            // Custom parameters are written only for processors that also act as custom parameter
            // containers and actually have a container.
            if (variableProcessor is dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainerBase)
            {
                dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainerBase customParameterContainer = (dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainerBase)variableProcessor;
                if (customParameterContainer.getCustomParameterContainer() != null)
                {
                    serializeCustomParameterContainer(customParameterContainer, domWriter, mode);
                }
            }
            if (variableProcessor.supportsVariants())
            {
                variableProcessor.setCurrentVariant(currentVariant);
            }
        }

        // Writes a drill path as a MEMBER node named after the path, with its text as an
        // attribute. A nested LEVELS node holds one CHARACTERISTIC element per level, in level
        // order. The two closing calls end LEVELS first and then MEMBER.
        [LineNumberTable(new byte[] {
            171, 169, 113, 113, 103, 107, 120, 54, 168, 102, 134
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void serializeDrillPath(dramevel.ip.bi.bics.dataaccess.consumer.queryview.drillpath.IQvDrillPath drillPath, dramevel.ip.bi.@base.service.xml.IDomWriter domWriter, long mode)
        {
            domWriter.addNode("MEMBER", drillPath.getName());
            domWriter.addNodeAttribute("text", drillPath.getText());
            dramevel.ip.bi.@base.application.@base.IModifiableList levels = drillPath.getLevels();
            domWriter.addNode("LEVELS");
            Iterator iterator = ((java.util.List)levels).iterator();
            while (iterator.hasNext())
            {
                dramevel.ip.bi.bics.dataaccess.consumer.queryview.drillpath.IQvDrillPathLevel drillPathLevel = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.drillpath.IQvDrillPathLevel)iterator.next();
                domWriter.addElement("CHARACTERISTIC", drillPathLevel.getCharacteristic().getName());
            }
            domWriter.nodeCompleted();
            domWriter.nodeCompleted();
        }

        // Adds the sorting type as an attribute of the node the caller has already opened, so a
        // node must be open before this is called. Only the OBJECT_LIST sorting type writes a
        // child node, listing the sorted objects as OBJECT references.
        [LineNumberTable(new byte[] {
            162, 0, 118, 112, 107, 114, 134
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void serializeObjectSorter(dramevel.ip.bi.@base.application.@base.IObjectSorting objectSorter, dramevel.ip.bi.@base.service.xml.IDomWriter domWriter, long mode)
        {
            domWriter.addNodeAttribute("type", objectSorter.getSortingType().getName());
            if (objectSorter.getSortingType() == dramevel.ip.bi.@base.application.@base.ObjectSortingType.OBJECT_LIST)
            {
                domWriter.addNode("OBJECT_LIST");
                writeListObjectReferences(domWriter, "OBJECT", objectSorter.getSortList());
                domWriter.nodeCompleted();
            }
        }

        // Dispatches on emptiness. An empty selection is written by serializeEmptySelection. Any
        // other selection is written by recursing from its root component with the given
        // restrictions map, which may be null, as the pre-selection call shows.
        [LineNumberTable(new byte[] {
            164, 123, 107, 105, 101, 144
        })]
        [Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/selection/ISelection;Lcom/sap/ip/bi/base/service/xml/IDomWriter;JLjava/util/Map<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristic;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristicMember;>;)V")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void serializeSelection(dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelection selection, dramevel.ip.bi.@base.service.xml.IDomWriter domWriter, long mode, java.util.Map restrictions)
        {
            if (selection.isEmptySelection())
            {
                serializeEmptySelection(selection, domWriter, mode);
            }
            else
            {
                serializeSelectionComponent(selection.getRootComponent(), domWriter, mode, restrictions);
            }
        }

        // Chooses the writer for a characteristic. The structure check comes first, so a
        // query-view structure goes to serializeQvStructure and not to serializeQvCharacteristic.
        // Within each branch, the query-view type test picks the richer writer, and the plain
        // writer handles the rest.
        [LineNumberTable(new byte[] {
            161, 88, 107, 107, 110, 101, 142, 112, 110, 101, 137
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void serializeCharacteristicBase(dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic characteristic, dramevel.ip.bi.@base.service.xml.IDomWriter domWriter, long mode)
        {
            if (characteristic.isStructure())
            {
                if (characteristic is dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvStructureInternal)
                {
                    serializeQvStructure((dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvStructureInternal)characteristic, domWriter, mode);
                }
                else
                {
                    serializeStructure((dramevel.ip.bi.bics.dataaccess.consumer.selector.IStructure)characteristic, domWriter, mode);
                }
            }
            else if (characteristic is dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvCharacteristicInternal)
            {
                serializeQvCharacteristic((dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvCharacteristicInternal)characteristic, domWriter, mode);
            }
            else
            {
                serializeCharacteristic(characteristic, domWriter, mode);
            }
        }

        // Writes one NAMESPACE node per entry of the custom parameter map, with the key as the
        // value attribute and the entry's parameter list inside. No wrapping node is opened, so
        // the NAMESPACE nodes sit directly in the caller's current node. A null map writes
        // nothing.
        [LineNumberTable(new byte[] {
            164, 83, 139, 127, 3, 98, 107, 118, 115, 230, 59, 232, 72
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void serializeCustomParameterContainer(dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainerBase customParameterContainer, dramevel.ip.bi.@base.service.xml.IDomWriter domWriter, long mode)
        {
            if (customParameterContainer.getCustomParameters() != null)
            {
                Iterator iterator = customParameterContainer.getCustomParameters().entrySet().iterator();
                while (iterator.hasNext())
                {
                    java.util.MapEntry mapEntry = (java.util.MapEntry)iterator.next();
                    java.util.MapEntry mapEntry2 = mapEntry;
                    domWriter.addNode("NAMESPACE");
                    domWriter.addNodeAttribute("value", (string)mapEntry2.getKey());
                    domWriter.addParameterList((dramevel.ip.bi.@base.parameter.IParameterList)mapEntry2.getValue(), false, false);
                    domWriter.nodeCompleted();
                }
            }
        }

        // Writes a query-view structure in layers. serializeQvCharacteristic writes the shared
        // characteristic part first, and the nodes below then add the structure-specific data. If
        // that call returns early for an unused clone, the structure-specific nodes are still
        // written.
        [LineNumberTable(new byte[] {
            168, 51, 137, 103, 107, 120, 123, 113, 113, 230, 60, 232, 71, 134, 113, 145,
            112, 107, 103, 104, 108, 124, 48, 201, 166, 112, 107, 109, 99, 124, 105, 108,
            230, 61, 233, 69, 166, 107, 171, 120, 41, 200, 134
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void serializeQvStructure(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvStructureInternal structure, dramevel.ip.bi.@base.service.xml.IDomWriter domWriter, long mode)
        {
            serializeQvCharacteristic(structure, domWriter, mode);
            java.util.List members = ((dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor)structure).getMembers();
            // CUSTOM_MEMBER_TEXTS is always written, even when empty. A member is listed only if
            // it supports custom texts and has one, and its current text goes into the customText
            // attribute.
            domWriter.addNode("CUSTOM_MEMBER_TEXTS");
            Iterator iterator = members.iterator();
            while (iterator.hasNext())
            {
                dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember infoObjectMember = (dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember)iterator.next();
                if (infoObjectMember is dramevel.ip.bi.bics.dataaccess.consumer.selector.ICustomTextSupport && ((dramevel.ip.bi.bics.dataaccess.consumer.selector.ICustomTextSupport)infoObjectMember).hasCustomText())
                {
                    domWriter.addNode("MEMBER", infoObjectMember.getName());
                    domWriter.addNodeAttribute("customText", infoObjectMember.getText());
                    domWriter.nodeCompleted();
                }
            }
            domWriter.nodeCompleted();
            domWriter.addElement("CONTAINS_KEYFIGURES", structure.containsKeyfigures());
            domWriter.addElement("ZERO_SUPPRESSION_GROUPING", structure.hasGroupsTuplesForZeroSuppression());
            // RESTRICTION_MEMBERS appears whenever new restrictions are supported, even with none
            // defined. Each restriction is passed 0 rather than the caller's mode, so mode flags
            // do not affect how restrictions are written.
            if (structure.getRestrictionCapabilities().supportsNewRestrictions())
            {
                domWriter.addNode("RESTRICTION_MEMBERS");
                dramevel.ip.bi.bics.dataaccess.consumer.queryview.restriction.IQvRestrictionCapabilities restrictionCapabilities = structure.getRestrictionCapabilities();
                java.util.List restrictions = (java.util.List)restrictionCapabilities.getRestrictions();
                if (!restrictions.isEmpty())
                {
                    Iterator restrictionIterator = restrictions.iterator();
                    while (restrictionIterator.hasNext())
                    {
                        dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.restriction.QvRestriction restriction = (dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.restriction.QvRestriction)restrictionIterator.next();
                        serializeQvRestriction(restriction, domWriter, 0L);
                    }
                }
                domWriter.nodeCompleted();
            }
            if (structure.getAddKeyfigureCapability().supportsAddStructureMember())
            {
                domWriter.addNode("ADDED_MEMBERS");
                java.util.List addedMembers = (java.util.List)structure.getAddKeyfigureCapability().getAddedStructureMembers();
                // The index counts added members from 0 in list order and is passed to each
                // member's serialization. Reordering the list therefore changes the indices that
                // are written.
                int index = 0;
                Iterator addedIterator = addedMembers.iterator();
                while (addedIterator.hasNext())
                {
                    dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.QvStructureMember addedMember = (dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.QvStructureMember)addedIterator.next();
                    serializeQvStructureMemberAdded(addedMember, domWriter, mode, index);
                    index++;
                }
                domWriter.nodeCompleted();
            }
            // The full MEMBERS list is written only when the 4 bit of mode is set. The member list
            // fetched earlier for the custom texts is iterated a second time here.
            if ((mode & 4L) > 0)
            {
                domWriter.addNode("MEMBERS");
                iterator = members.iterator();
                while (iterator.hasNext())
                {
                    dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember member = (dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember)iterator.next();
                    serializeInfoObjectMember(member, domWriter, mode);
                }
                domWriter.nodeCompleted();
            }
        }

        // Writes a structure that is not a query-view structure. It uses the plain characteristic
        // part, the key-figure flag, and, when the 4 bit of mode is set, a MEMBERS node with every
        // member.
        [LineNumberTable(new byte[] {
            168, 227, 105, 177, 107, 107, 125, 41, 200, 134
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void serializeStructure(dramevel.ip.bi.bics.dataaccess.consumer.selector.IStructure structure, dramevel.ip.bi.@base.service.xml.IDomWriter domWriter, long mode)
        {
            serializeCharacteristic(structure, domWriter, mode);
            domWriter.addElement("CONTAINS_KEYFIGURES", structure.containsKeyfigures());
            if ((mode & 4L) > 0)
            {
                domWriter.addNode("MEMBERS");
                Iterator iterator = ((dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor)structure).getMembers().iterator();
                while (iterator.hasNext())
                {
                    dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember infoObjectMember = (dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember)iterator.next();
                    serializeInfoObjectMember(infoObjectMember, domWriter, mode);
                }
                domWriter.nodeCompleted();
            }
        }

        // Writes a query-view characteristic. It starts with attributes on the caller's open node
        // and the plain characteristic data, then adds a RESULT_SET node, formula nodes, the drill
        // path and, for structures, a name counter. serializeQvStructure calls this first and then
        // adds its own nodes.
        [LineNumberTable(new byte[] {
            162, 63, 139, 107, 129, 177, 137, 107, 209, 171, 118, 214, 107, 103, 107, 108,
            102, 241, 70, 150, 107, 112, 146, 166, 107, 140, 102, 114, 101, 113, 112, 242,
            69, 166, 113, 107, 140, 102, 114, 101, 145, 230, 69, 119, 103, 107, 113, 137,
            230, 69, 166, 240, 69, 109, 116, 107, 105, 98, 124, 100, 107, 109, 121, 230,
            59, 233, 71, 198, 107, 112, 141, 124, 42, 201, 198, 107, 104, 114, 101, 176,
            121, 107, 109, 134
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void serializeQvCharacteristic(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvCharacteristicInternal characteristic, dramevel.ip.bi.@base.service.xml.IDomWriter domWriter, long mode)
        {
            // An unused clone returns before anything is written. A used clone records its
            // parent's name as an attribute on the node the caller opened.
            if (characteristic.isClone())
            {
                if (!characteristic.isUsed())
                {
                    return;
                }
                domWriter.addNodeAttribute("characteristicCloneParent", characteristic.getCloneParentName());
            }
            serializeCharacteristic(characteristic, domWriter, mode);
            if (characteristic.hasCustomText())
            {
                domWriter.addNodeAttribute("customText", characteristic.getText());
            }
            // The RESULT_SET node stays open until the nodeCompleted after the sorting block. It
            // collects the access modes, visibility, aggregations, presentations, attributes and
            // sorting.
            domWriter.addNode("RESULT_SET");
            if (characteristic.supportsResultSetAccessModes() && characteristic.getResultSetAccessMode() != null)
            {
                domWriter.addNodeAttribute("mode", characteristic.getResultSetAccessMode().getName());
            }
            // The new-line access mode is added only for planning-capable characteristics that
            // support it and have a non-null mode.
            if (characteristic is dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvCharacteristicMemberPlanning)
            {
                dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvCharacteristicMemberPlanning memberPlanning = (dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvCharacteristicMemberPlanning)characteristic;
                if (memberPlanning.isNewLineAccessModeSupported())
                {
                    dramevel.ip.bi.bics.dataaccess.consumer.selector.IMemberAccessMode newLineAccessMode = memberPlanning.getNewLineAccessMode();
                    if (newLineAccessMode != null)
                    {
                        domWriter.addNodeAttribute("newLineMode", newLineAccessMode.getName());
                    }
                }
            }
            domWriter.addElement("RESULT_VISIBILITY", characteristic.getResultVisibility().getName());
            domWriter.addNode("RESULT_AGGREGATIONS");
            // RESULT_AGGREGATIONS is always written, and it stays empty when there are no
            // aggregation modes.
            if (!((java.util.List)characteristic.getResultAggregationModes()).isEmpty())
            {
                writeListObjectReferences(domWriter, "RESULT_AGGREGATION", characteristic.getResultAggregationModes());
            }
            domWriter.nodeCompleted();
            domWriter.addNode("PRESENTATIONS");
            dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType binding = characteristic.getPresentationTypeBinding(dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.RESULT_SET);
            // Without a presentation binding, the explicit presentation list is written, even if
            // it is empty. With a binding, the binding name is written as an attribute, and the
            // list is added only if it is non-empty.
            if (binding == null)
            {
                writeListObjectReferences(domWriter, "PRESENTATION", characteristic.getResultSetPresentations());
            }
            else
            {
                domWriter.addNodeAttribute("binding", binding.getName());
                if (!((java.util.List)characteristic.getResultSetPresentations()).isEmpty())
                {
                    writeListObjectReferences(domWriter, "PRESENTATION", characteristic.getResultSetPresentations());
                }
            }
            domWriter.nodeCompleted();
            if (characteristic.getAttributes().size() > 0)
            {
                domWriter.addNode("ATTRIBUTES");
                // ATTRIBUTES exists only when the characteristic has attributes. A binding
                // replaces the attribute list entirely, so only the binding name is written.
                binding = characteristic.getAttributePresentationTypeBinding(dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.RESULT_SET);
                if (binding == null)
                {
                    writeListObjectReferences(domWriter, "ATTRIBUTE", characteristic.getResultSetAttributes());
                }
                else
                {
                    domWriter.addNodeAttribute("binding", binding.getName());
                }
                domWriter.nodeCompleted();
            }
            // A SORTING node is written when sorting is supported and sortingSerialize accepts the
            // characteristic. It is left empty when the sorting is null or has no type.
            if (characteristic.supportsResultSetSorting() && sortingSerialize(characteristic))
            {
                dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvSorting sorting = characteristic.getResultSetSorting();
                domWriter.addNode("SORTING");
                if (sorting != null && sorting.getType() != null)
                {
                    serializeQvSorting(sorting, domWriter, mode);
                }
                domWriter.nodeCompleted();
            }
            domWriter.nodeCompleted();
            // Formula nodes are written only when new formulas are supported.
            // INACTIVE_FORMULA_MEMBERS lists each disabled formula as a MEMBER node carrying its
            // name and its state string. FORMULA_MEMBERS is written even when there are no formula
            // members.
            if (characteristic.getFormulaCapabilities().supportsNewFormulas())
            {
                java.util.Map disabledFormulas = characteristic.getFormulaCapabilities().getDisabledFormulas();
                if (disabledFormulas != null && disabledFormulas.size() > 0)
                {
                    domWriter.addNode("INACTIVE_FORMULA_MEMBERS");
                    Iterator formulaNameIterator = disabledFormulas.keySet().iterator();
                    while (formulaNameIterator.hasNext())
                    {
                        string formulaName = (string)formulaNameIterator.next();
                        domWriter.addNode("MEMBER");
                        domWriter.addNodeAttribute("MEMBER", formulaName);
                        domWriter.addNodeAttribute("STATE", (string)disabledFormulas.get(formulaName));
                        domWriter.nodeCompleted();
                    }
                    domWriter.nodeCompleted();
                }
                domWriter.addNode("FORMULA_MEMBERS");
                if (characteristic.getFormulaCapabilities().hasFormulaMembers())
                {
                    java.util.List formulaMembers = (java.util.List)characteristic.getFormulaCapabilities().getFormulaMembers();
                    Iterator formulaMemberIterator = formulaMembers.iterator();
                    while (formulaMemberIterator.hasNext())
                    {
                        dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember formulaMember = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember)formulaMemberIterator.next();
                        serializeCharacteristicMember(formulaMember, domWriter, mode);
                    }
                }
                domWriter.nodeCompleted();
            }
            dramevel.ip.bi.bics.dataaccess.consumer.queryview.drillpath.IQvDrillPath drillPath = characteristic.getDrillPathForNavigation();
            // DRILL_PATH is always written, using an empty string when no navigation drill path is
            // set.
            domWriter.addElement("DRILL_PATH", drillPath != null ? drillPath.getName() : "");
            // The counter is written only for structures whose name count is above 1. For example,
            // a count of 3 writes a node with value 3, while a count of 1 writes nothing.
            if (characteristic.isStructure() && characteristic.getNameCount() - 1 > 0)
            {
                domWriter.addNode("FORMULAS_NAME_COUNTER");
                domWriter.setNodeValue((long)characteristic.getNameCount());
                domWriter.nodeCompleted();
            }
        }
    }
}
