/*
 * Reads, caches, saves and deletes variants for one context, identified by a context type and a
 * context name, through remote function calls. The catalog function's rows are split into a user
 * list and a public list. These lists are fetched lazily and kept locked, except while this class
 * edits them. Setting either list field to null drops the cache; setContextType, setContextName
 * and notifyVariantListChange do this, and the next getter fetches the catalog again. The order of
 * calls matters: isApplicable copies the context and variable processor from the service
 * description, initialization registers with a variant catalog manager, and destroy unregisters
 * from it again.
 */
using java;
using IKVM.Attributes;
using System;
using System.Runtime.CompilerServices;
using ikvm.runtime;



namespace dramevel.ip.bi.bics.variantcatalog.impl.directcalls
{
	[Implements(new String[]
	{
		"dramevel.ip.bi.base.application.variableprocessor.variants.IVariantCatalogService", 
		"dramevel.ip.bi.base.application.variableprocessor.variants.IVariantLifeCycleManager"
	})]
    [Signature("Lcom/sap/ip/bi/base/application/service/RfcService<Lcom/sap/ip/bi/base/application/variableprocessor/variants/IVariantCatalogService;>;Lcom/sap/ip/bi/base/application/variableprocessor/variants/IVariantCatalogService;Lcom/sap/ip/bi/base/application/variableprocessor/variants/IVariantLifeCycleManager;") ]
	public class VariantCatalogService : dramevel.ip.bi.@base.application.service.RfcService,
		dramevel.ip.bi.@base.application.variableprocessor.variants.IVariantCatalogService,
		dramevel.ip.bi.@base.application.service.ISystemService,
		dramevel.ip.bi.@base.application.service.IServiceBase,
		dramevel.ip.bi.@base.application.service.IService,
		dramevel.ip.bi.@base.service.session.ISessionBoundObject,
		dramevel.ip.bi.@base.application.variableprocessor.variants.IVariantCatalog,
		dramevel.ip.bi.@base.application.variableprocessor.variants.IVariantLifeCycleManager
	{
		
		// Taken from the service description in isApplicable and handed to every variant that
		// createVariant builds.
		private dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor variableProcessor;
		
		// Null means not loaded or invalidated. It is always set and cleared together with
		// publicVariants, which is why code that tests only this field also uses publicVariants.
		[Signature("Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/base/application/variableprocessor/variants/IVariant;>;")]
		private dramevel.ip.bi.@base.application.@base.IModifiableListBase userVariants = null;
		
		[Signature("Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/base/application/variableprocessor/variants/IVariant;>;")]
		private dramevel.ip.bi.@base.application.@base.IModifiableListBase publicVariants = null;
		
		// Shared empty list that both getters return when loadVariants reports false.
		[Signature("Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/base/application/variableprocessor/variants/IVariant;>;"), Modifiers(Modifiers.Private | Modifiers.Final | Modifiers.Static)]
		private static dramevel.ip.bi.@base.application.@base.IModifiableListBase EMPTY_UNMODIFIABLE_LIST;
		
		// Created and registered in initialization. addVariant, deleteVariant and destroy call it,
		// so initialization has to run before any of them.
		private IVariantCatalogManager variantCatalogManager;
		
		private dramevel.ip.bi.@base.application.variableprocessor.variants.VariantContextType contextType;
		
		private String contextName;


		public virtual String getContextName()
		{
			return contextName;
		}


		public virtual dramevel.ip.bi.@base.application.variableprocessor.variants.VariantContextType getContextType()
		{
			return contextType;
		}


		// Dropping both lists forces the next getter to run the catalog function again with the
		// current context.
		internal virtual void  notifyVariantListChange()
		{
			userVariants = null;
			publicVariants = null;
		}


		// Only the two AO document context types depend on the backend capability, and a missing
		// capability service counts as unsupported for them; every other type is accepted.
		[LineNumberTable(new byte[]{23, 118, 108, 102, 152, 130}), MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual bool supportsVariantContextType(dramevel.ip.bi.@base.application.variableprocessor.variants.VariantContextType type)
		{
			if (type == dramevel.ip.bi.@base.application.variableprocessor.variants.VariantContextType.AO_DOCUMENT_MERGED || type == dramevel.ip.bi.@base.application.variableprocessor.variants.VariantContextType.AO_DOCUMENT_UNMERGED)
			{
				dramevel.ip.bi.@base.application.environment.ICapabilityService cService = getSystemDescription().getCapabilityService();
				return cService != null && getSystemDescription().getCapabilityService().isSupported(dramevel.ip.bi.bics.dataaccess.resource.bi.@base.BWProviderCapability.VARIANT_CONTEXT_AO_DOCUMENT);
			}
			return true;
		}


		// On a cold cache it runs the catalog function for the current context code and name, then
		// sorts each row into the user or public list by its user flag. On a warm cache it makes
		// no remote call and only prunes variants flagged as deleted. It returns whether
		// userVariants is non-null afterwards.
		[Signature("()Z"), LineNumberTable(new byte[]{62, 107, 113, 103, 118, 113, 103, 113, 113, 113, 166, 101, 109, 107, 109, 101, 237, 59, 
232, 73, 108, 108, 133, 108, 108, 173, 101, 110, 108, 231, 61, 233, 71, 141, 101, 142, 108, 231, 
60, 233, 72, 108, 172}), MethodImpl(MethodImplOptions.NoInlining)]
		private bool loadVariants()
		{
			if (userVariants == null)
			{
				// Unlike the probe in isApplicable, the function returned here is used without a
				// null check.
				dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction rfcFunc = getRfcProxy().createFunctionWithoutGracefulFailure("BICS_PROV_VARIANT_GET_CATALOG");
				dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure importParams = rfcFunc.getImportingParameters();
				importParams.set("I_TYPE", contextType.getCode());
				importParams.set("I_APPNM", contextName);
				rfcFunc.execute();
				dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable returnTable = rfcFunc.getTablesParameters().getTable("E_T_CATALOG");
				userVariants = dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList(getSessionAnchor());
				publicVariants = dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList(getSessionAnchor());
				// Resets the cursor, so nextRow visits every catalog row starting from the first
				// one.
				returnTable.beforeFirstRow();
				while (returnTable.nextRow())
				{
					dramevel.ip.bi.@base.application.variableprocessor.variants.IVariant newVariant = createVariant((dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure) returnTable.getTableRow());
					if (newVariant.isUserVariant())
					{
						((dramevel.ip.bi.@base.application.@base.IModifiableList) userVariants).add((dramevel.ip.bi.@base.application.variableprocessor.variants.IVariant) newVariant);
					}
					else
					{
						((dramevel.ip.bi.@base.application.@base.IModifiableList) publicVariants).add((dramevel.ip.bi.@base.application.variableprocessor.variants.IVariant) newVariant);
					}
				}
				// The lists stay locked between calls; every method that edits them unlocks first
				// and locks again afterwards.
				userVariants.setLocked(true);
				publicVariants.setLocked(true);
			}
			else
			{
				// Warm path: the lists are unlocked, variants marked deleted are removed through
				// the iterator so the loop can keep going, and then the lists are locked again.
				userVariants.setLocked(false);
				publicVariants.setLocked(false);
				java.util.Iterator iterator = ((java.util.List) userVariants).iterator();
				while (iterator.hasNext())
				{
					dramevel.ip.bi.@base.application.variableprocessor.variants.IVariant variant = (dramevel.ip.bi.@base.application.variableprocessor.variants.IVariant) iterator.next();
					if (variant.isDeleted())
					{
						iterator.remove();
					}
				}
				iterator = ((java.util.List) publicVariants).iterator();
				while (iterator.hasNext())
				{
					dramevel.ip.bi.@base.application.variableprocessor.variants.IVariant variant = (dramevel.ip.bi.@base.application.variableprocessor.variants.IVariant) iterator.next();
					if (variant.isDeleted())
					{
						iterator.remove();
					}
				}
				userVariants.setLocked(true);
				publicVariants.setLocked(true);
			}
			if (userVariants != null)
			{
				return true;
			}
			else
			{
				return false;
			}
		}


		// Maps one catalog row onto a new variant: PERSONAL decides user or public, PARAMNM gives
		// the name, TXTLG the text and START_VARIANT the default flag.
		[LineNumberTable(new byte[]{117, 114, 113, 113, 113}), MethodImpl(MethodImplOptions.NoInlining)]
		private dramevel.ip.bi.@base.application.variableprocessor.variants.IVariant createVariant(dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure row)
		{
			dramevel.ip.bi.@base.application.variableprocessor.variants.IVariant variant = createVariant(
				row.getBoolean("PERSONAL")
			);
			variant.setName(row.getString("PARAMNM"));
			variant.setText(row.getString("TXTLG"));
			variant.setDefaultVariant(row.getBoolean("START_VARIANT"));
			return variant;
		}


		// Builds a variant service description that links back to this object as both catalog and
		// lifecycle manager and carries the variable processor, then has the object factory
		// instantiate it in the current session. The flag only passes through an int, for example
		// true becomes 1 and then true again.
		[Signature("(Z)Lcom/sap/ip/bi/base/application/variableprocessor/variants/IVariant;"), LineNumberTable(new byte[]{159, 98, 67, 118, 108, 103, 103, 103, 120}), MethodImpl(MethodImplOptions.NoInlining)]
		private dramevel.ip.bi.@base.application.variableprocessor.variants.IVariant createVariant(bool personal)
		{
			int isUserVariant = personal ? 1 : 0;
			dramevel.ip.bi.@base.application.variableprocessor.variants.IVariantObjectDescription variantServiceDescription = (dramevel.ip.bi.@base.application.variableprocessor.variants.IVariantObjectDescription)
				dramevel.ip.bi.@base.application.variableprocessor.variants.IVariant.VARIANT_OBJECT_TYPE.createServiceDescription(getSessionAnchor());
			variantServiceDescription.setVariableProcessor(variableProcessor);
			variantServiceDescription.setVariantCatalog(this);
			variantServiceDescription.setUserVariant(isUserVariant != 0);
			variantServiceDescription.setVariantLifeCycleManager(this);
			dramevel.ip.bi.@base.application.variableprocessor.variants.IVariant variant = (dramevel.ip.bi.@base.application.variableprocessor.variants.IVariant)
				dramevel.ip.bi.@base.service.objectfactory.ObjectFactoryService.getInstance(
				).instantiateObject(getSessionAnchor(), variantServiceDescription, true);
			return variant;
		}


		// Clears the default flag on every variant from the iterator that has it, except the one
		// equal to def. For example, if A is the default and B is saved as default, A loses the
		// flag and B keeps it.
		[Signature("(Lcom/sap/ip/bi/base/application/variableprocessor/variants/IVariant;Ljava/util/Iterator<Lcom/sap/ip/bi/base/application/variableprocessor/variants/IVariant;>;)V"), LineNumberTable(new byte[]{160, 192, 101, 108, 119, 231, 61, 232, 70}), MethodImpl(MethodImplOptions.NoInlining)]
		private void  updateDefaultVariant(dramevel.ip.bi.@base.application.variableprocessor.variants.IVariant def, java.util.Iterator iter)
		{
			while (iter.hasNext())
			{
				dramevel.ip.bi.@base.application.variableprocessor.variants.IVariant v = (dramevel.ip.bi.@base.application.variableprocessor.variants.IVariant) iter.next();
				if (v.isDefaultVariant() && !v.Equals(def))
				{
					v.setDefaultVariant(false);
				}
			}
		}


		// Loads the catalog first so that the lists exist, then adds a variant to its list only if
		// the list does not already contain it. A public variant first displaces any entry with
		// the same name, so saving again under an existing name replaces that entry. User variants
		// are added without a name check. The manager is told about the change afterwards.
		[LineNumberTable(new byte[]{160, 72, 107, 118, 113, 108, 118, 146, 109, 172, 118, 113, 108, 109, 
172, 140}), MethodImpl(MethodImplOptions.NoInlining)]
		private void  addVariant(dramevel.ip.bi.@base.application.variableprocessor.variants.IVariant aVar)
		{
			if (loadVariants())
			{
				if (publicVariants != null && !aVar.isUserVariant() && !((java.util.List) publicVariants).contains((dramevel.ip.bi.@base.application.variableprocessor.variants.IVariant) aVar))
				{
					publicVariants.setLocked(false);
					if (((dramevel.ip.bi.@base.application.@base.IUnmodifiableList) publicVariants).get(aVar.getName()) != null)
						((dramevel.ip.bi.@base.application.@base.IModifiableList) publicVariants).remove(aVar.getName());
					((dramevel.ip.bi.@base.application.@base.IModifiableList) publicVariants).add((dramevel.ip.bi.@base.application.variableprocessor.variants.IVariant) aVar);
					publicVariants.setLocked(true);
				}
				if (userVariants != null && aVar.isUserVariant() && !((java.util.List) userVariants).contains((dramevel.ip.bi.@base.application.variableprocessor.variants.IVariant) aVar))
				{
					userVariants.setLocked(false);
					((dramevel.ip.bi.@base.application.@base.IModifiableList) userVariants).add((dramevel.ip.bi.@base.application.variableprocessor.variants.IVariant) aVar);
					userVariants.setLocked(true);
				}
				variantCatalogManager.notifyVariantListChange(this);
			}
		}


		// Does nothing when the catalog is not loaded. Otherwise both lists are unlocked, so that
		// a default variant in either list is cleared in favour of def.
		[LineNumberTable(new byte[]{160, 173, 171, 108, 108, 108, 136, 108, 136, 108, 140}), MethodImpl(MethodImplOptions.NoInlining)]
		private void  updateDefaultVariant(dramevel.ip.bi.@base.application.variableprocessor.variants.IVariant def)
		{
			if (userVariants != null)
			{
				userVariants.setLocked(false);
				publicVariants.setLocked(false);
				java.util.Iterator iter = ((java.util.List) userVariants).iterator();
				updateDefaultVariant(def, iter);
				iter = ((java.util.List) publicVariants).iterator();
				updateDefaultVariant(def, iter);
				userVariants.setLocked(true);
				publicVariants.setLocked(true);
			}
		}

        [LineNumberTable(29)]
        static VariantCatalogService()
        {
            EMPTY_UNMODIFIABLE_LIST = dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createEmptyUnmodifiableList();
        }


        [LineNumberTable(27), MethodImpl(MethodImplOptions.NoInlining)]
		public VariantCatalogService()
		{
		}


		// Reports the service as shareable.
		public override bool isShareable()
		{
			return true;
		}


		// Drops the cached state and unregisters from the manager before the base teardown runs.
		[LineNumberTable(new byte[]{0, 103, 103, 103, 108, 102}), MethodImpl(MethodImplOptions.NoInlining)]
		public override void  destroy()
		{
			variableProcessor = null;
			userVariants = null;
			publicVariants = null;
			variantCatalogManager.unregisterVariantCatalogService(this);
			base.destroy();
		}


		// An unsupported type throws before any field changes, which leaves the old type and its
		// cache in place. A supported type clears the cache, so the next getter loads the catalog
		// for the new type.
		[LineNumberTable(new byte[]{14, 108, 159, 16, 103, 103, 103}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void  setContextType(dramevel.ip.bi.@base.application.variableprocessor.variants.VariantContextType contextType)
		{
			if (!supportsVariantContextType(contextType))
			{
				throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException(new java.lang.StringBuilder("Context type ").append(contextType.getName()).append(" not supported!").ToString()));
			}
			this.contextType = contextType;
			userVariants = null;
			publicVariants = null;
		}


		// No check happens here; a null or empty name is only rejected by isApplicable.
		public virtual void  setContextName(String contextName)
		{
			this.contextName = contextName;
			userVariants = null;
			publicVariants = null;
		}


		// Loads the catalog if needed; if loading reports false, the shared empty list is returned
		// instead.
		[Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/base/application/variableprocessor/variants/IVariant;>;"), LineNumberTable(new byte[]{47, 107, 134}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.@base.application.@base.IUnmodifiableList getUserVariants()
		{
			if (!loadVariants())
			return EMPTY_UNMODIFIABLE_LIST;
			return userVariants;
		}


		// Same lazy loading and fallback as getUserVariants, but for the public list.
		[Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/base/application/variableprocessor/variants/IVariant;>;"), LineNumberTable(new byte[]{55, 107, 134}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.@base.application.@base.IUnmodifiableList getPublicVariants()
		{
			if (!loadVariants())
			return EMPTY_UNMODIFIABLE_LIST;
			return publicVariants;
		}


		// The row is only a local structure with PERSONAL set and no PARAMNM. The variant reaches
		// the catalog only after saveVariant succeeds, and that call may assign a name from
		// E_PARAMNM.
		[LineNumberTable(new byte[]{160, 96, 113, 108, 108, 104}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.@base.application.variableprocessor.variants.IVariant createUserVariant(String description)
		{
			dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure row = getRfcProxy().createStructure("RSR_S_PARA_CATALOG");
			row.set("PERSONAL", true);
			row.set("TXTLG", description);
			dramevel.ip.bi.@base.application.variableprocessor.variants.IVariant variant = createVariant(row);
			return variant;
		}


		// Sets the name and text on a local row. As with user variants, nothing reaches the
		// backend or the cached lists until saveVariant runs.
		[LineNumberTable(new byte[]{160, 105, 113, 108, 108, 104}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.@base.application.variableprocessor.variants.IVariant createPublicVariant(String name, String description)
		{
			dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure row = getRfcProxy().createStructure("RSR_S_PARA_CATALOG");
			row.set("PARAMNM", name);
			row.set("TXTLG", description);
			dramevel.ip.bi.@base.application.variableprocessor.variants.IVariant variant = createVariant(row);
			return variant;
		}


		// Probes for the catalog function with graceful failure, where a null result means it is
		// unavailable. If the stored context already matches the description, it returns true
		// straight away. Otherwise it copies the name and type from the description, and these
		// fields stay overwritten even when a later check returns false. It then rejects a null or
		// empty name, a null type or an unsupported type. The variable processor is picked up only
		// when name and type both pass.
		[LineNumberTable(new byte[]{160, 115, 107, 194, 117, 194, 108, 118, 127, 13, 194, 108, 108, 123, 130, 107, 162, 140, 113, 162}), MethodImpl(MethodImplOptions.NoInlining)]
		public override bool isApplicable()
		{
			if (!base.isApplicable())
			{
				return false;
			}
			dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction dummyFunction = getRfcProxy().createFunctionWithGracefulFailure("BICS_PROV_VARIANT_GET_CATALOG");
			if (dummyFunction == null)
			{
				return false;
			}
			dramevel.ip.bi.@base.application.variableprocessor.variants.IVariantCatalogServiceDescription serviceDescription = (dramevel.ip.bi.@base.application.variableprocessor.variants.IVariantCatalogServiceDescription) getServiceDescription();
			if ((String) contextName != null && (dramevel.ip.bi.@base.application.variableprocessor.variants.VariantContextType) contextType != null
				 && contextName.Equals(serviceDescription.getContextName()) && contextType.Equals(serviceDescription.getContextType()))
			{
				return true;
			}
			contextName = serviceDescription.getContextName();
			contextType = serviceDescription.getContextType();
			if ((contextName == null) || contextName.Length == 0)
			{
				return false;
			}
			if (contextType == null)
			{
				return false;
			}
			variableProcessor = serviceDescription.getVariableProcessor();
			if (!supportsVariantContextType(contextType))
			{
				return false;
			}
			return true;
		}


		// Base initialization runs first; the manager is then created from the session's service
		// manager and this service registers itself with it.
		[LineNumberTable(new byte[]{160, 152, 134, 118, 125, 108}), MethodImpl(MethodImplOptions.NoInlining)]
		public override void  initialization()
		{
			base.initialization();
			IVariantCatalogManagerServiceDescription serviceDescription = (IVariantCatalogManagerServiceDescription) IVariantCatalogManager.SERVICE_TYPE.createServiceDescription(getSessionAnchor());
			variantCatalogManager = (IVariantCatalogManager) ((dramevel.ip.bi.@base.application.service.IServiceDescription) serviceDescription).createService(getServiceManager(), getServiceManager());
			variantCatalogManager.registerVariantCatalogService(this);
		}


		// Adds the context code and name only to functions whose importing structure declares
		// I_APPTYPE or I_APPNAME; functions without these fields pass through unchanged.
		[LineNumberTable(new byte[]{160, 161, 135, 103, 112, 150, 112, 145}), MethodImpl(MethodImplOptions.NoInlining)]
		public override void  doPreProcessing(dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction function)
		{
			base.doPreProcessing(function);
			dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure importingParameters = function.getImportingParameters();
			if (importingParameters.hasField("I_APPTYPE"))
			{
				importingParameters.set("I_APPTYPE", contextType.getCode());
			}
			if (importingParameters.hasField("I_APPNAME"))
			{
				importingParameters.set("I_APPNAME", contextName);
			}
		}


		// A null or empty name returns an empty string without any remote call. In the content
		// that comes back, each exact <MEMBER name="#" is rewritten to <MEMBER name="", while a
		// name such as "#A" is left as it is.
		[LineNumberTable(new byte[]{160, 208, 103, 114, 113, 113, 103, 177, 147}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual String getVariantContent(dramevel.ip.bi.@base.application.variableprocessor.variants.IVariant variant)
		{
			String name = variant.getName();
			if ((String) name != null && ((String) name).Length > 0)
			{
				dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction rfcFunc = getRfcProxy().createFunctionWithoutGracefulFailure("BICS_PROV_VARIANT_GET_CONTENT");
				rfcFunc.getImportingParameters().set("I_NAME", name);
				rfcFunc.execute();
				String content = rfcFunc.getExportingParameters().getString("E_CONTENT");
				return content.Replace("<MEMBER name=\"#\"", "<MEMBER name=\"\"");
			}
			return "";
		}


		[LineNumberTable(new byte[]{160, 224, 103, 107, 144, 102, 113, 103, 113, 113, 108, 113, 140, 103, 
117, 113, 114, 135, 167, 107, 167, 162}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool saveVariant(dramevel.ip.bi.@base.application.variableprocessor.variants.IVariant variant, String variantXml)
		{
			loadVariants();
			if (variant.isDeleted())
			{
				throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException("Variant already deleted!"));
			}
			if ((String) variantXml != null)
			{
				dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction rfcFunc = getRfcProxy().createFunctionWithoutGracefulFailure("BICS_PROV_VARIANT_SET_VARIANT");
				dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure importParams = rfcFunc.getImportingParameters();
				importParams.set("I_PARAMNM", variant.getName());
				importParams.set("I_DESCRIPTION", variant.getText());
				importParams.set("I_CONTENT", variantXml);
				importParams.set("I_START_VARIANT", variant.isDefaultVariant());
				importParams.set("I_OVERWRITE", true);
				rfcFunc.execute();
				if (rfcFunc.getExportingParameters().getInt("E_SUBRC") == 0)
				{
					String changeInName = rfcFunc.getExportingParameters().getString("E_PARAMNM");
					if ((String) changeInName != null && ((String) changeInName).Length > 0)
					{
						variant.setName(changeInName);
					}
					addVariant(variant);
					if (variant.isDefaultVariant())
					{
						updateDefaultVariant(variant);
					}
					return true;
				}
			}
			return false;
		}


		// Deletes the variant on the backend by name. On success this method leaves the cached
		// lists alone and only notifies the manager; a non-zero E_SUBRC returns false.
		[LineNumberTable(new byte[]{161, 2, 113, 118, 103, 117, 108, 162}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool deleteVariant(dramevel.ip.bi.@base.application.variableprocessor.variants.IVariant variant)
		{
			dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction rfcFunc = getRfcProxy().createFunctionWithoutGracefulFailure("BICS_PROV_VARIANT_DELETE");
			rfcFunc.getImportingParameters().set("I_NAME", variant.getName());
			rfcFunc.execute();
			if (rfcFunc.getExportingParameters().getInt("E_SUBRC") == 0)
			{
				variantCatalogManager.notifyVariantListChange(this);
				return true;
			}
			return false;
		}


		// Satisfies IService.getApplication by casting the inherited getApplication result to
		// IApplication.
		[HideFromJava]
		dramevel.ip.bi.@base.application.IApplication dramevel.ip.bi.@base.application.service.IService.getApplication()
		{
			return (global::dramevel.ip.bi.@base.application.IApplication)getApplication();
		}
	}
}
