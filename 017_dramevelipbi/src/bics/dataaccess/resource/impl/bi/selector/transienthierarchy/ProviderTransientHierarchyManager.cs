/*
 * Manages transient hierarchies for one ProviderCharacteristic by calling backend RFC function
 * modules that create, update, delete and read regular hierarchy definitions. A consumer
 * definition is first converted by ProviderRegularTransientHierarchyDefinition, and its nodes are
 * sent as rows of I_T_NODES. On success the returned catalog entry is registered with the
 * characteristic and cached in providerTransientMdHierarchy. When activation is requested, the
 * entry also becomes the characteristic's hierarchy and a STATE_CHANGED event is raised. Only
 * REGULAR definitions are handled; other types yield false or null.
 */
using System;
using System.Runtime.CompilerServices;
using java;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies;
using dramevel.ip.bi.bics.dataaccess.provider.metadata.optional;
using dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.hierarchy;
using dramevel.ip.bi.@base.application.message;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using IKVM.Attributes;
using IKVM.Runtime;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.transienthierarchy
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderTransientHierarchyManager" })]
	public class ProviderTransientHierarchyManager : java.lang.Object, IProviderTransientHierarchyManager
	{
		// Holds just REGULAR, is filled once in the static constructor, and is shared by all
		// instances. getSupportedTransientHierarchyDefinitions returns this same list object.
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/metadata/transienthierarchies/TransientHierarchyDefinitionType;>;"), Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static java.util.List SUPPORTED_DEFINITION_TYPES;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IServiceBase service;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private ProviderCharacteristic characteristic;

		// Last hierarchy created or updated through this manager. A successful delete sets it to
		// null.
		internal IProviderMdHierarchy providerTransientMdHierarchy;

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 13, 104, 103, 103 })]
		private ProviderTransientHierarchyManager(IServiceBase service, ProviderCharacteristic characteristic)
		{
			this.service = service;
			this.characteristic = characteristic;
		}

		// Shared by both addTransientHierarchy overloads. It returns true only when execute
		// reports no error, the message manager holds no ERROR or ABEND message, and the backend
		// says the hierarchy did not already exist. Each of these checks returns false before the
		// characteristic or the cached field is changed.
		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
		{
			159, 121, 70, 112, 130, 135, 108, 135, 109, 110,
			105, 119, 119, 114, 114, 114, 113, 141, 113, 173,
			110, 127, 1, 105, 115, 115, 115, 115, 115, 233,
			57, 236, 74, 105, 103, 162, 114, 101, 105, 105,
			127, 3, 226, 60, 233, 72, 115, 103, 226, 69,
			125, 147, 134, 127, 6, 114, 210, 125, 125, 181,
			176
		})]
		private bool createTransientHierarchy(ITransientHierarchyDefinition definition, bool setHierarchy, bool allowOverwrite)
		{
			int setActive;
		    setActive = (setHierarchy ? 1 : 0);
		    int overwrite;
		    overwrite = (allowOverwrite ? 1 : 0);
		    if (definition.getTransientHierarchyDefinitionType() != TransientHierarchyDefinitionType.REGULAR)
			{
				return false;
			}
			IRegularTransientHierarchyDefinition regularTransientHierarchyDefinition = (IRegularTransientHierarchyDefinition)(object)definition;
			// processConsumerDefinition must run before the name, type, text and nodes are read
			// from the provider definition below.
			ProviderRegularTransientHierarchyDefinition providerRegularTransientHierarchyDefinition = ProviderRegularTransientHierarchyDefinition.getInstance(characteristic);
			providerRegularTransientHierarchyDefinition.processConsumerDefinition(regularTransientHierarchyDefinition);
			IRfcProxy rfcProxy = characteristic.getRfcProxy();
			// Unlike getAdHocDefinition, the function returned here is used without a null check.
			IRfcFunction rfcFunction = rfcProxy.createFunctionWithoutGracefulFailure("BICS_PROV_CREATE_HIERARCHY");
			IRfcStructure importingParameters = rfcFunction.getImportingParameters();
			importingParameters.set("I_HIERARCHY_TYPE", providerRegularTransientHierarchyDefinition.getHierarchyType().name());
			importingParameters.set("I_CHARACTERISTIC_NAME", characteristic.getName());
			importingParameters.set("I_NAME", providerRegularTransientHierarchyDefinition.getName());
			importingParameters.set("I_DESCRIPTION", providerRegularTransientHierarchyDefinition.getText());
			importingParameters.set("I_NO_RESTNODES", providerRegularTransientHierarchyDefinition.isNoRestNodes());
			// Both optional flags are set only when the function's importing parameters declare
			// them. This lets the same call work against a signature that lacks these fields.
			if (importingParameters.hasField("I_SET_HIERARCHY"))
			{
				importingParameters.set("I_SET_HIERARCHY", setActive != 0);
			}
			if (importingParameters.hasField("I_ALLOW_OVERWRITE"))
			{
				importingParameters.set("I_ALLOW_OVERWRITE", overwrite != 0);
			}
			// Adds one table row per node, in iteration order, carrying its id, parent id, value,
			// node type and level.
			IRfcTable table = importingParameters.getTable("I_T_NODES");
			java.util.Iterator iterator = providerRegularTransientHierarchyDefinition.getNodes().iterator();
			while (iterator.hasNext())
			{
				IProviderRegularTransientHierarchyNode providerRegularTransientHierarchyNode = (IProviderRegularTransientHierarchyNode)(object)iterator.next();
				IRfcStructure rfcStructure = table.createNewStructureOfTableRowType();
				rfcStructure.set("NODE_ID", providerRegularTransientHierarchyNode.getId());
				rfcStructure.set("PARENT_ID", providerRegularTransientHierarchyNode.getParent_id());
				rfcStructure.set("CHAVL", providerRegularTransientHierarchyNode.getChavl());
				rfcStructure.set("NODE_TYPE", providerRegularTransientHierarchyNode.getNode_type_id());
				rfcStructure.set("LEVEL", providerRegularTransientHierarchyNode.getLevel());
				table.appendRow(rfcStructure);
			}
			// A non-null error string means the call failed. The method then returns false without
			// reading any exporting parameters.
			string error = rfcFunction.execute();
			if (error != null)
			{
				return false;
			}
			// Checks every message the service's message manager currently holds. Any message at
			// ERROR or ABEND level makes the create count as failed.
			MessageEnumeration messages = service.getMessageManager().getMessages();
			while (messages.hasMoreElements())
			{
				IMessage message = messages.nextElement();
				Level level = message.getLevel();
				if (level.equals(Level.ERROR) || level.equals(Level.ABEND))
				{
					return false;
				}
			}
			int exists;
		    // If the backend reports the hierarchy as already existing, the method returns false
		    // and nothing is registered.
		    exists = ((rfcFunction.getExportingParameters().getBoolean("E_EXISTS_ALREADY")) ? 1 : 0);
		    if (exists != 0)
			{
				return false;
			}
			IRfcStructure structure = rfcFunction.getExportingParameters().getStructure("E_S_HIERARCHY").getStructure("CATALOG_ENTRY");
			// The catalog entry is registered and cached even when setHierarchy is false. Only the
			// activation steps below depend on that flag.
			providerTransientMdHierarchy = characteristic.addMdHierarchy(structure);
			if (setActive != 0)
			{
				// Unregisters the characteristic from the STATE_CHANGED events of the hierarchy
				// being replaced. This happens only when that hierarchy is a ProviderHierarchy.
				if (characteristic.isHierarchyAssigned() && characteristic.getHierarchy() is ProviderHierarchy)
				{
					ProviderHierarchy providerHierarchy = (ProviderHierarchy)(object)characteristic.getHierarchy();
					providerHierarchy.unregisterEventListener(EventTypes.STATE_CHANGED, characteristic);
				}
				IRfcStructure structure2 = rfcFunction.getExportingParameters().getStructure("E_S_HIERARCHY").getStructure("META");
				IRfcStructure structure3 = rfcFunction.getExportingParameters().getStructure("E_S_HIERARCHY").getStructure("STATE");
				// The META and STATE substructures of the same export initialise the new active
				// hierarchy. The event is raised after setHierarchy, so listeners see the new
				// state.
				characteristic.setHierarchy(providerTransientMdHierarchy, structure2, structure3);
				characteristic.raiseEvent(EventTypes.STATE_CHANGED);
			}
			return true;
		}

		[LineNumberTable(new byte[] { 159, 185, 107, 112 })]
		static ProviderTransientHierarchyManager()
		{
			// Capacity 1 matches the single entry added next.
			SUPPORTED_DEFINITION_TYPES = new java.util.ArrayList(1);
			SUPPORTED_DEFINITION_TYPES.add(TransientHierarchyDefinitionType.REGULAR);
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(60)]
		public static ProviderTransientHierarchyManager getInstance(IServiceBase service, ProviderCharacteristic characteristic)
		{
			// Every call creates a new manager bound to the given service and characteristic.
			// Nothing is cached across calls.
			return new ProviderTransientHierarchyManager(service, characteristic);
		}

		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/metadata/transienthierarchies/TransientHierarchyDefinitionType;>;")]
		public virtual java.util.List getSupportedTransientHierarchyDefinitions()
		{
			return SUPPORTED_DEFINITION_TYPES;
		}

		public virtual bool supportsTransientHierarchies()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(166)]
		public virtual bool addTransientHierarchy(ITransientHierarchyDefinition definition, bool setHierarchy)
		{
			int setActive;
		    setActive = (setHierarchy ? 1 : 0);
		    // This overload always passes allowOverwrite as true.
		    return createTransientHierarchy(definition, setActive != 0, true);
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 125, 108, 108, 135, 118, 140, 135, 146, 109, 103, 162 })]
		public virtual bool deleteTransientHierarchy(string name)
		{
			IRfcProxy rfcProxy = characteristic.getRfcProxy();
			IRfcFunction rfcFunction = rfcProxy.createFunctionWithoutGracefulFailure("BICS_PROV_DELETE_HIERARCHY");
			IRfcStructure importingParameters = rfcFunction.getImportingParameters();
			// The delete is keyed by the base InfoObject name, while create and update send the
			// characteristic name.
			importingParameters.set("I_BASE_CHARACTERISTIC_NAME", characteristic.getBaseInfoObjectName());
			importingParameters.set("I_NAME", name);
			string error = rfcFunction.execute();
			int notFound;
		    // E_NOT_FOUND is read even when execute returned an error.
		    notFound = ((rfcFunction.getExportingParameters().getBoolean("E_NOT_FOUND")) ? 1 : 0);
		    // Success requires no error and E_NOT_FOUND false. The cached hierarchy is then
		    // cleared whether or not its name matches the one deleted.
		    if (error == null && notFound == 0)
			{
				providerTransientMdHierarchy = null;
				return true;
			}
			return false;
		}

		// Returns the hierarchy name from the newly registered catalog entry, or null for a
		// non-REGULAR definition or a failed execute. Unlike createTransientHierarchy, it does not
		// scan the message manager or check for an existing hierarchy.
		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
		{
			159, 93, 166, 112, 130, 135, 108, 135, 109, 110,
			105, 114, 119, 109, 113, 145, 113, 141, 113, 173,
			110, 127, 1, 105, 115, 115, 115, 115, 115, 233,
			57, 236, 74, 169, 167, 189, 179, 140, 127, 6,
			114, 210, 125, 125, 181, 176, 174
		})]
		public virtual string updateTransientHierarchy(ITransientHierarchyDefinition _definition, bool setHierarchy, bool changingActiveHierarchy)
		{
			int setActive;
		    setActive = (setHierarchy ? 1 : 0);
		    int updateActive;
		    updateActive = (changingActiveHierarchy ? 1 : 0);
		    if (_definition.getTransientHierarchyDefinitionType() != TransientHierarchyDefinitionType.REGULAR)
			{
				return null;
			}
			IRegularTransientHierarchyDefinition definition = (IRegularTransientHierarchyDefinition)(object)_definition;
			ProviderRegularTransientHierarchyDefinition providerRegularTransientHierarchyDefinition = ProviderRegularTransientHierarchyDefinition.getInstance(characteristic);
			providerRegularTransientHierarchyDefinition.processConsumerDefinition(definition);
			IRfcProxy rfcProxy = characteristic.getRfcProxy();
			IRfcFunction rfcFunction = rfcProxy.createFunctionWithoutGracefulFailure("BICS_PROV_UPDATE_HIERARCHY");
			IRfcStructure importingParameters = rfcFunction.getImportingParameters();
			importingParameters.set("I_NAME", providerRegularTransientHierarchyDefinition.getName());
			importingParameters.set("I_CHARACTERISTIC_NAME", characteristic.getName());
			// Here I_SET_HIERARCHY is always sent, while the create path sets it only when the
			// field exists.
			importingParameters.set("I_SET_HIERARCHY", setActive != 0);
			if (importingParameters.hasField("I_UPDATE_TYPE"))
			{
				importingParameters.set("I_UPDATE_TYPE", "F");
			}
			// The remaining fields are optional and are set only when the function declares them.
			// I_USE_SAME_NAME is always true when it is present.
			if (importingParameters.hasField("I_UPDATE_ACTIVE_HIERARCHY"))
			{
				importingParameters.set("I_UPDATE_ACTIVE_HIERARCHY", updateActive != 0);
			}
			if (importingParameters.hasField("I_USE_SAME_NAME"))
			{
				importingParameters.set("I_USE_SAME_NAME", true);
			}
			IRfcTable table = importingParameters.getTable("I_T_NODES");
			java.util.Iterator iterator = providerRegularTransientHierarchyDefinition.getNodes().iterator();
			while (iterator.hasNext())
			{
				IProviderRegularTransientHierarchyNode providerRegularTransientHierarchyNode = (IProviderRegularTransientHierarchyNode)(object)iterator.next();
				IRfcStructure rfcStructure = table.createNewStructureOfTableRowType();
				rfcStructure.set("NODE_ID", providerRegularTransientHierarchyNode.getId());
				rfcStructure.set("PARENT_ID", providerRegularTransientHierarchyNode.getParent_id());
				rfcStructure.set("CHAVL", providerRegularTransientHierarchyNode.getChavl());
				rfcStructure.set("NODE_TYPE", providerRegularTransientHierarchyNode.getNode_type_id());
				rfcStructure.set("LEVEL", providerRegularTransientHierarchyNode.getLevel());
				table.appendRow(rfcStructure);
			}
			string error = rfcFunction.execute();
			if (error == null)
			{
				IRfcStructure structure = rfcFunction.getExportingParameters().getStructure("E_S_HIERARCHY").getStructure("CATALOG_ENTRY");
				providerTransientMdHierarchy = characteristic.addMdHierarchy(structure);
				// Either flag triggers activation. For example, setHierarchy false with
				// changingActiveHierarchy true still replaces the characteristic's hierarchy and
				// raises STATE_CHANGED.
				if (setActive != 0 || updateActive != 0)
				{
					if (characteristic.isHierarchyAssigned() && characteristic.getHierarchy() is ProviderHierarchy)
					{
						ProviderHierarchy providerHierarchy = (ProviderHierarchy)(object)characteristic.getHierarchy();
						providerHierarchy.unregisterEventListener(EventTypes.STATE_CHANGED, characteristic);
					}
					IRfcStructure structure2 = rfcFunction.getExportingParameters().getStructure("E_S_HIERARCHY").getStructure("META");
					IRfcStructure structure3 = rfcFunction.getExportingParameters().getStructure("E_S_HIERARCHY").getStructure("STATE");
					characteristic.setHierarchy(providerTransientMdHierarchy, structure2, structure3);
					characteristic.raiseEvent(EventTypes.STATE_CHANGED);
				}
				// The name comes from the entry just registered from the export, not from the
				// definition that was sent.
				return providerTransientMdHierarchy.getHierarchyName();
			}
			return null;
		}

		public virtual IProviderMdHierarchy getProviderTransientHierarchy()
		{
			return providerTransientMdHierarchy;
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 159, 74, 163, 108 })]
		public virtual void setAllHierarchiesLoaded(bool loaded)
		{
			int isLoaded;
		    isLoaded = (loaded ? 1 : 0);
		    // Forwards the flag to the characteristic unchanged.
		    characteristic.setAllHierarchiesLoaded(isLoaded != 0);
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(280)]
		public virtual bool addTransientHierarchy(ITransientHierarchyDefinition definition, bool setHierarchy, bool allowOverwrite)
		{
			int setActive;
		    setActive = (setHierarchy ? 1 : 0);
		    int overwrite;
		    overwrite = (allowOverwrite ? 1 : 0);
		    // Passes allowOverwrite through, unlike the two-argument overload, which always sends
		    // true.
		    return createTransientHierarchy(definition, setActive != 0, overwrite != 0);
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 160, 173, 108, 108, 102, 144, 103, 108, 150, 135, 103, 109, 114, 141, 109, 142 })]
		public virtual IRegularTransientHierarchyDefinition getAdHocDefinition(string hierarchyName)
		{
			IRfcProxy rfcProxy = characteristic.getRfcProxy();
			// The graceful variant can return null. A null result is turned into an
			// IllegalArgumentException before any parameters are set.
			IRfcFunction rfcFunction = rfcProxy.createFunctionWithGracefulFailure("BICS_PROV_GET_HIER_DEF");
			if (rfcFunction == null)
			{
				throw java.lang.Throwable.__unmap(new java.lang.IllegalArgumentException("Function module BICS_PROV_GET_HIER_DEF is missing. Please implement note \"2471298 - BICS: AdHoc hierarchy may get applied unintentionally (ABAP)\"!"));
			}
			IRfcStructure importingParameters = rfcFunction.getImportingParameters();
			importingParameters.set("I_NAME", hierarchyName);
			importingParameters.set("I_CHARACTERISTIC_NAME", characteristic.getName());
			// The error string from execute is ignored here, and the exporting parameters are read
			// regardless.
			rfcFunction.execute();
			IRfcStructure exportingParameters = rfcFunction.getExportingParameters();
			string @string = exportingParameters.getString("E_DESCRIPTION");
			java.lang.Boolean boolean = java.lang.Boolean.valueOf(exportingParameters.getBoolean("E_NO_RESTNODES"));
			IRfcTable table = exportingParameters.getTable("E_T_NODES");
			ProviderRegularTransientHierarchyDefinition providerRegularTransientHierarchyDefinition = ProviderRegularTransientHierarchyDefinition.getInstance(characteristic);
			// Rebuilds a provider definition from the name, description, no-rest-nodes flag and
			// node table, then converts it to the consumer form that is returned.
			providerRegularTransientHierarchyDefinition.regenerateDefinition(hierarchyName, @string, boolean, table);
			return providerRegularTransientHierarchyDefinition.toConsumerDefinition();
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(311)]
		public virtual bool removeHierarchy(string hierarchyName)
		{
			// Delegates to the characteristic and leaves the cached providerTransientMdHierarchy
			// untouched.
			return characteristic.removeHierarchy(hierarchyName);
		}
	}
}
