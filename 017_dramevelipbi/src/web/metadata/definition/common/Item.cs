/*
 * Holds one metadata item, its parameter references keyed by parameter name, and a set of per-item
 * resources that are loaded on demand through ItemDataHelper. Each resource goes to the storage
 * class the metadata provider gives for the item's class. Defaults and images use the defaults
 * storage, initials and custom data use the initials storage, and transformations use their own
 * storages. Each loaded result is cached in a field, so the first getter call does the loading and
 * later calls return the cached value. getForModel and createDynamicInstance together give each
 * model its own copy of the item, which is registered in that model.
 */
using java.io;
using java.lang;
using java.util;

using org.w3c.dom;

using dramevel.ip.bi.@base.parameter;
using dramevel.ip.bi.@base.service.localization;
using dramevel.ip.bi.@base.service.logging;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.metadata;
using dramevel.ip.bi.metadata.impl;
using dramevel.ip.bi.metadata.impl.design;
using dramevel.ip.bi.util;
using dramevel.ip.bi.util.builder.bi;
using dramevel.ip.bi.web.metadata.v070;

namespace dramevel.ip.bi.web.metadata.definition.common
{
	public partial class Item : AbstractMetadataObject, IMdItem, IMdName
	{
		/// <summary>
		/// Cache of raw custom resource text keyed by extension; an empty string records that
		/// nothing was found, so that lookup is not repeated.
		/// </summary>
		private readonly HashMap custom;

		/// <summary>
		/// Parameter references keyed by parameter name, in the order they were added; filled only
		/// through addParameterReference.
		/// </summary>
		private readonly OrderedUniqueMdParameterReferenceStorage parameterReferences;

		private MdItemClass mdItemClass;

		private IParameterList defaults;

		private IParameterList initials;

		/// <summary>
		/// Parsed custom parameter list for customListExtension; rebuilt whenever getCustomList is
		/// asked for another extension.
		/// </summary>
		private IParameterList customList;

		private string customListExtension;

		private OrderedUniqueStringStorage dttTrans;

		private OrderedUniqueStringStorage valTrans;

		/// <summary>
		/// Lazily loaded image bytes; getters hand out clones, so callers cannot change the cached
		/// arrays.
		/// </summary>
		private byte[] imageSmall;

		private byte[] imageLarge;

		private string implClass;

		/// <summary>
		/// An item of the model with its texts, delivery, group and class; the references are added
		/// as addParameterReference adds them.
		/// </summary>
		public Item(IMetadataProvider mdProvider, IMdModel model, string name, string caption, string description, string caption_key, string description_key, int deliveryVersion, bool isVisible, IMdGroup mdGroup, MdItemClass mdItemClass, IMdParameterReference[] parameterReferences)
			: base(mdProvider, model, name, caption, description, caption_key, description_key, deliveryVersion, isVisible, mdGroup)
		{
			custom = new HashMap();
			this.parameterReferences = new OrderedUniqueMdParameterReferenceStorage();
			this.mdItemClass = mdItemClass;
			// A null array is accepted and leaves the item without parameter references.
			if (parameterReferences != null)
			{
				for (int i = 0; i < parameterReferences.Length; i++)
				{
					addParameterReference(parameterReferences[i]);
				}
			}
		}

		protected internal virtual void addParameterReference(IMdParameterReference parameterReference)
		{
			// With a model, a reference is kept only if both it and its parameter are delivered in
			// the model's version. Without a model, every reference is kept.
			if (getMdModel() != null)
			{
				if (parameterReference.isDelivered(getMdModel().getVersion()) && parameterReference.getParameter().isDelivered(getMdModel().getVersion()))
				{
					parameterReferences.addElement(parameterReference.getParameter().getName(), parameterReference);
				}
			}
			else
			{
				parameterReferences.addElement(parameterReference.getParameter().getName(), parameterReference);
			}
		}

		public override bool isVisible()
		{
			return base.isVisible();
		}

		public override IMdGroup getMdGroup()
		{
			return base.getMdGroup();
		}

		public virtual MdItemClass getItemClass()
		{
			return mdItemClass;
		}

		public virtual BiStringBuilder getCustomParameterAsBuilder(string extension, string parameterName)
		{
			ParameterFactory.createParameterList();
			// The builder comes from a factory pool, and the caller receives it unresolved.
			BiStringBuilder builder = BiStringBuilderFactory.getNextAvailable(getClass());
			IParameterList customParametersList = getCustomList(extension);
			// Each top-level custom parameter contributes at most one line. For example, if two
			// top-level parameters each have a child named parameterName, the builder gets both
			// child values, each ending in CRLF.
			if (!customParametersList.isEmpty())
			{
				ParameterEnumeration paramEnum = customParametersList.getParameters();
				while (paramEnum.hasMoreElements())
				{
					IParameter customParameter = paramEnum.nextElement();
					processScriptExtension(customParameter, parameterName, builder);
				}
			}
			return builder;
		}

		public virtual byte[] getImageSmall()
		{
			if (imageSmall == null)
			{
				string name = getName();
				string extension = "small";
				Class storageClass = getMdProvider().getStorageClassDefaults(getItemClass());
				imageSmall = ItemDataHelper.loadImage(name, extension, storageClass);
			}
			// Clone copies the byte array, so writes by the caller do not reach the cache.
			return (byte[])imageSmall.Clone();
		}

		public virtual byte[] getImageLarge()
		{
			if (imageLarge == null)
			{
				string name = getName();
				string extension = "large";
				Class storageClass = getMdProvider().getStorageClassDefaults(getItemClass());
				imageLarge = ItemDataHelper.loadImage(name, extension, storageClass);
			}
			return (byte[])imageLarge.Clone();
		}

		public virtual IMdParameterReference[] getParameterReferences()
		{
			// Returns a new array in insertion order; changing it does not affect the stored
			// references.
			IMdParameterReference[] refArr = new IMdParameterReference[parameterReferences.size()];
			parameterReferences.elements().toArray((object[])refArr);
			return refArr;
		}

		public virtual InputStream getCustomStream(string extension)
		{
			// Wraps the cached custom resource text for the same extension, as getCustomResource
			// returns it.
			InputStream customInputStream = StreamUtils.toInputStream(getCustomResource(extension));
			return customInputStream;
		}

		protected internal virtual IMdItem createDynamicInstance(IMetadataProvider mdProvider, IMdModel model)
		{
			// The references are passed back through the constructor, so they are filtered again
			// against the new model's version.
			return new Item(mdProvider, model, name, caption, description, caption_key, description_key, getDeliveryVersion(), isVisible(), getMdGroup(), getItemClass(), getParameterReferences());
		}

		/// <summary>
		/// Recursively turns the DOM elements under node into a child parameter list attached to
		/// parentParam. The list is attached only if node has child nodes of any kind.
		/// </summary>
		private void processNodeChildren(Node node, IParameter parentParam)
		{
			NodeList children = node.getChildNodes();
			if (children.getLength() > 0)
			{
				IParameterList childs = ParameterFactory.createParameterList();
				parentParam.setChildList(childs);
				int paramcount = 0;
				for (int j = 0; j < children.getLength(); j++)
				{
					Node childnode = children.item(j);
					// Node type 1 is an element in DOM; text, comment and other nodes are skipped.
					if (childnode.getNodeType() == 1)
					{
						string name = childnode.getNodeName();
						NamedNodeMap attributes = childnode.getAttributes();
						string value = null;
						if (attributes != null && attributes.getNamedItem("value") != null)
						{
							value = attributes.getNamedItem("value").getNodeValue();
						}
						// With hasContent, the value comes from the second child node, and only
						// when that node is a CDATA section (DOM type 4). It is trimmed and
						// replaces any value attribute.
						if (attributes != null && attributes.getNamedItem("hasContent") != null)
						{
							NodeList subnodes = childnode.getChildNodes();
							if (subnodes != null && subnodes.getLength() > 1)
							{
								Node contentnode = subnodes.item(1);
								if (contentnode.getNodeType() == 4)
								{
									value = contentnode.getNodeValue();
									if (value != null)
									{
										value = String.instancehelper_trim(value);
									}
								}
							}
						}
						IParameter param = ParameterFactory.createParameter(name, value);
						// allowMany children are set with a running index kept per list, so the
						// first gets 0 and the next 1. The others use the plain set overload.
						if (attributes != null && attributes.getNamedItem("allowMany") != null)
						{
							childs.@set(param, paramcount++);
						}
						else
						{
							childs.@set(param);
						}
						processNodeChildren(childnode, param);
					}
				}
			}
		}

		public virtual string getCustomResource(string extension)
		{
			// A cached empty string is not null, so an extension that was once not found returns
			// "" without loading again.
			if ((string)custom.get(extension) != null)
			{
				return (string)custom.get(extension);
			}
			string itemName = getName();
			Class storageClass = getMdProvider().getStorageClassInitials(getItemClass());
			string customDataXml;
			try
			{
				// The resource name is item name, dot, extension, with no ".xml" suffix, unlike
				// getCustomList.
				customDataXml = ItemDataHelper.loadDataXml(String.valueOf(itemName) + "." + extension, storageClass);
				if (customDataXml != null)
				{
					custom.put(extension, customDataXml);
				}
				else
				{
					custom.put(extension, "");
				}
			}
			catch (Exception e)
			{
				// On failure nothing is cached for the extension. The log is written in English,
				// and the final lookup returns whatever the cache holds for that extension.
				ILocalizableText mtext = LocalizationService.getInstance().getLocalization(Locale.ENGLISH).getLocalizableText(typeof(v070.Localization), "custom_resource_incorrect", new object[]{extension});
				LoggingService.getInstance().getLocation(getClass()).log(Severity.ERROR, mtext);
				LoggingService.getInstance().getLocation(getClass()).catching(e);
			}
			return (string)custom.get(extension);
		}

		public virtual IParameterList getCustomList(string extension)
		{
			// Only one list is cached, for the extension last loaded; a call with another
			// extension loads and caches that extension's list instead.
			if (customList == null || extension != customListExtension)
			{
				string itemName = getName();
				Class storageClass = getMdProvider().getStorageClassInitials(getItemClass());
				// The field is replaced with a new empty list and the extension is recorded before
				// loading. As a result, a failed load leaves a cached empty or partial list that
				// is not retried for the same extension.
				customList = ParameterFactory.createParameterList();
				customListExtension = extension;
				try
				{
					// Loads item name, dot, extension, ".xml".
					string customDataXml = ItemDataHelper.loadDataXml(String.valueOf(itemName) + "." + extension + ".xml", storageClass);
					if (customDataXml != null)
					{
						IDomReader reader = DomReaderWriterFactory.createDomReader(customDataXml, false, false, (string)null);
						int paramcount = 0;
						bool first = true;
						// The loop starts at the reader's first child and then moves to siblings
						// with next. Each visited node becomes a top-level parameter whose subtree
						// is converted by processNodeChildren.
						do
						{
							if (first)
							{
								reader.firstChild();
								first = false;
							}
							else
							{
								reader.next();
							}
							Node node = reader.getCurrentNode();
							string name = node.getNodeName();
							string value = node.getNodeValue();
							IParameter param = ParameterFactory.createParameter(name, value);
							NamedNodeMap attributes = node.getAttributes();
							if (attributes != null && attributes.getNamedItem("allowMany") != null)
							{
								customList.@set(param, paramcount++);
							}
							else
							{
								customList.@set(param);
							}
							processNodeChildren(node, param);
						}
						while (reader.hasMoreElements());
					}
				}
				catch (Exception e)
				{
					ILocalizableText mtext = LocalizationService.getInstance().getLocalization(Locale.ENGLISH).getLocalizableText(typeof(v070.Localization), "custom_parameters_incorrect", new object[]{extension});
					LoggingService.getInstance().getLocation(getClass()).log(Severity.ERROR, mtext);
					LoggingService.getInstance().getLocation(getClass()).catching(e);
				}
			}
			return customList;
		}

		public virtual OrderedUniqueStringStorage getDeployTransformations()
		{
			if (dttTrans == null)
			{
				string name = getName();
				string extension = ".dtt";
				Class storageClass = getMdProvider().getStorageClassDesignTimeTrans(getItemClass());
				// Cached only when the helper returns non-null; a null result is loaded again on
				// the next call.
				dttTrans = ItemDataHelper.loadNumberedItemDatas(name, extension, storageClass);
			}
			return dttTrans;
		}

		public virtual string[] getParameterReferenceNames()
		{
			string[] nameArr = new string[parameterReferences.size()];
			// Names come out in the same insertion order as getParameterReferences.
			parameterReferences.keys().toArray((object[])nameArr);
			return nameArr;
		}

		private void processScriptExtension(IParameter param, string parameterName, BiStringBuilder builder)
		{
			IParameterList childParams = param.getChildList();
			// Both an empty child list and a child list without parameterName leave the builder
			// unchanged.
			if (childParams.isEmpty())
			{
				return;
			}
			else
			{
				if (childParams.exists(parameterName))
				{
					IParameter childParam = childParams.getParameter(parameterName);
					string cmd = childParam.getValue();
					builder.append(cmd);
					builder.append("\r\n");
					return;
				}
			}
		}

		public virtual OrderedUniqueStringStorage getValidationTransfomations()
		{
			if (valTrans == null)
			{
				string name = getName();
				string extension = ".val";
				Class storageClass = getMdProvider().getStorageClassValidation(getItemClass());
				valTrans = ItemDataHelper.loadNumberedItemDatas(name, extension, storageClass);
			}
			return valTrans;
		}

		protected internal virtual void addParameterReference(IMdParameter parameter, bool mandatory, bool visible, int deliveryVersion)
		{
			// Wraps the parameter in a design-time reference and sends it through the same version
			// filter as the other overload.
			MdDesignParameterReference reference = new MdDesignParameterReference(parameter, mandatory, visible, deliveryVersion);
			addParameterReference(reference);
		}

		public virtual void cleanUpVersions(int maxDeliveryVersion)
		{
			// The storage itself removes references beyond maxDeliveryVersion.
			if (parameterReferences != null)
			{
				parameterReferences.cleanUpVersions(maxDeliveryVersion);
			}
		}

		public virtual string getData(string dataType)
		{
			return null;
		}

		public virtual string[] getDataTypes()
		{
			return null;
		}

		public virtual IParameterList getDefaults()
		{
			if (defaults == null)
			{
				string name = getName();
				string extension = ".defaults";
				Class storageClass = getMdProvider().getStorageClassDefaults(getItemClass());
				// Like the other lazy getters, a null load result is not cached and is loaded
				// again on the next call.
				defaults = ItemDataHelper.loadItemData(name, extension, storageClass);
			}
			return defaults;
		}

		public virtual IParameterList getInitials()
		{
			if (initials == null)
			{
				string name = getName();
				string extension = ".initials";
				Class storageClass = getMdProvider().getStorageClassInitials(getItemClass());
				initials = ItemDataHelper.loadItemData(name, extension, storageClass);
			}
			return initials;
		}

		public virtual IMdItem getForModel(IMdModel model)
		{
			// A null model returns this item itself. Otherwise the model's item of the same name
			// is reused if one exists. If not, a copy is made through the virtual
			// createDynamicInstance, so subclasses produce their own type, and the copy is added
			// to the model.
			if (model != null)
			{
				IMdItem item = model.getMdItem(getName());
				if (item != null)
				{
					return item;
				}
				item = createDynamicInstance(getMdProvider(), model);
				((MdModel)model).addMdItem(item);
				return item;
			}
			return this;
		}

		protected internal override void setMdItemGroup(IMdGroup mdItemGroup)
		{
			base.setMdItemGroup(mdItemGroup);
		}

		public virtual IMdParameterReference getParameterReference(string name)
		{
			IMdParameterReference reference = parameterReferences.getElement(name);
			if (reference == null)
			{
				return null;
			}
			return reference;
		}

		public virtual bool hasParameters()
		{
			// True once at least one reference has passed the delivery filter in
			// addParameterReference.
			if (parameterReferences.size() > 0)
			{
				return true;
			}
			return false;
		}

		public override bool isDelivered(int version)
		{
			return base.isDelivered(version);
		}

		protected internal virtual void setMdItemClass(MdItemClass mdItemClass)
		{
			this.mdItemClass = mdItemClass;
		}

		public virtual string getMimeRepositoryPathForIcon()
		{
			return null;
		}

		public virtual string getMimeRepositoryPathForPreviewIcon()
		{
			return null;
		}

		public override string ToString()
		{
			// Uses the system line separator both to join lines and to split the parameter lists'
			// own text for indenting.
			string lineSeparator = System2.getProperty("line.separator");
			BiStringBuilder builder = BiStringBuilderFactory.getNextAvailable(typeof(Item));
            builder.append("[Item]").append(lineSeparator);
            builder.append(base.ToString()).append(lineSeparator);
			string strItemClass = (mdItemClass == null) ? "[null]" : mdItemClass.ToString();
            builder.append("  [Item Class] = '").append(strItemClass).append("'").append(lineSeparator);
            builder.append("  [Parameters]");
			if (parameterReferences != null)
			{
                if (parameterReferences.isEmpty())
                {
                    builder.append(" = [empty]");
                }
                else
                {
                    for (Iterator i = parameterReferences.elements().iterator(); i.hasNext(); )
                    {
                        IMdParameterReference param = (IMdParameterReference)i.next();
                        string strParam = param.ToString();
                        builder.append(lineSeparator).append("    ").append(strParam);
                    }
                }
			}
			else
			{
                builder.append(" = '[null]'");
			}
            builder.append(lineSeparator);
            builder.append("  [Defaults]");
			// The getters are called here, so ToString can trigger loading of defaults, initials
			// and transformations.
			IParameterList defaults = getDefaults();
			if (defaults != null && !defaults.isEmpty())
			{
				// Each line of the list's text is indented by four spaces under its heading.
				for (StringTokenizer token = new StringTokenizer(defaults.ToString(), lineSeparator); token.hasMoreTokens(); )
				{
					string strToken = token.nextToken();
                    builder.append(lineSeparator).append("    ").append(strToken);
				}
			}
			else
			{
                builder.append(" = [empty]");
			}
            builder.append(lineSeparator);
            builder.append("  [Intials]");
			IParameterList initials = getInitials();
			if (initials != null && !initials.isEmpty())
			{
				for (StringTokenizer token = new StringTokenizer(initials.ToString(), lineSeparator); token.hasMoreTokens(); )
				{
					string strToken = token.nextToken();
                    builder.append(lineSeparator).append("    ").append(strToken);
				}
			}
			else
			{
                builder.append(" = [empty]");
			}
            builder.append(lineSeparator);
            builder.append("  [Validation Transform (VAL)]");
			OrderedUniqueStringStorage validationTransformations = getValidationTransfomations();
			if (validationTransformations != null)
			{
				if (validationTransformations.size() > 0)
				{
					for (Iterator i = validationTransformations.keys().iterator(); i.hasNext(); )
					{
						string strTransformation = (string)i.next();
                        builder.append(lineSeparator).append("    ").append("[Key] = '").append(strTransformation).append("' [Value] = '").append(validationTransformations.getElement(strTransformation)).append("'");
					}
				}
				else
				{
                    builder.append(" = [empty]");
				}
			}
			else
			{
                builder.append(" = [empty]");
			}
            builder.append(lineSeparator);
            builder.append("  [Deploy-Time-Transform (DTT)]");
			OrderedUniqueStringStorage deployTransformstions = getDeployTransformations();
			if (deployTransformstions != null)
			{
				if (deployTransformstions.size() > 0)
				{
					for (Iterator i = deployTransformstions.keys().iterator(); i.hasNext(); )
					{
						string strTransformation = (string)i.next();
                        builder.append(lineSeparator).append("    ").append("[Key] = '").append(strTransformation).append("', [Value] = '").append(deployTransformstions.getElement(strTransformation)).append("'");
					}
				}
				else
				{
                    builder.append(" = [empty]");
				}
			}
			else
			{
                builder.append(" = [empty]");
			}
            builder.append(lineSeparator);
			// Returns the text and releases the pooled builder; it must not be used after this
			// call.
			return builder.resolveAndRelease();
		}
	}
}
