using System;

namespace dramevel.ip.bi.metadata.impl
{
	using dramevel.ip.bi.@base.exception;
	using dramevel.ip.bi.@base.parameter;
	using Locale = java.util.Locale;
	using Map = java.util.Map;
	using HashMap = java.util.HashMap;
	using MapEntry = java.util.MapEntry;
	using Iterator = java.util.Iterator;
	using StringTokenizer = java.util.StringTokenizer;
	using StringBuilder = java.lang.StringBuilder;
	using BiStringBuilder = dramevel.ip.bi.util.builder.bi.BiStringBuilder;
	using BiStringBuilderFactory = dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory;
	using StringUtil = dramevel.ip.bi.util.StringUtils;
	using UniqueStringStorage = dramevel.ip.bi.util.UniqueStringStorage;
	using OrderedUniqueStringStorage = dramevel.ip.bi.util.OrderedUniqueStringStorage;
	using IMetadataProvider = dramevel.ip.bi.web.metadata.definition.IMetadataProvider;
	/// 
	/// <summary>
	/// The metadata model contains all objects (parameters, groups, items) and 
	/// the meta information (valid-from and valid-till version) of one parameter, group, item.
	/// </summary>
	sealed public class MdModel : IMdModel
	{
		public void addMdItem(IMdItem mdItem)
		{
			string name = mdItem.getName();
			itemStorage.addElement(name, mdItem);
		}
		public void addMdParameter(IMdParameter mdParameter)
		{
			string name = mdParameter.getName();
			parameterStorage.addElement(name, mdParameter);
		}

		private readonly OrderedUniqueMdGroupStorage groupStorage;

		private readonly OrderedUniqueMdItemStorage itemStorage;

		private readonly OrderedUniqueMdParameterStorage parameterStorage;

		/// <summary>
		/// A storage for all defaults.
		/// </summary>
		private readonly UniqueParameterListStorage defaults;

		/// <summary>
		/// A storage for all initials.
		/// </summary>
		private readonly UniqueParameterListStorage initials;

		/// <summary>
		/// The DeployTime-Transformations( per item ).
		/// The map is of form(natnumber, map(itemname, dttString))
		/// </summary>
		private readonly Map dttTransformations;

		/// <summary>
		/// The validation formulas( per item ).
		/// The map is of form (natnumber, map(itemname, dttString))
		/// </summary>
		private readonly Map valTransformations;

		/// <summary>
		/// Datastorage for
		/// </summary>
		private readonly Map datas;

		/*
		 * Map containing all metadata provider which were registered for this 
		 * data container
		 */

		private readonly Map mdProviders;

		/// <summary>
		/// For internal use only
		/// </summary>
		private bool valid;

		/// <summary>
		/// The language of this metadata.
		/// </summary>
		private Locale locale;

		/// <summary>
		/// The metadataversion of this model.
		/// </summary>
		private int version;

		public MdModel()
		{
			groupStorage = new OrderedUniqueMdGroupStorage();
			itemStorage = new OrderedUniqueMdItemStorage();
			parameterStorage = new OrderedUniqueMdParameterStorage();
			defaults = new UniqueParameterListStorage();
			initials = new UniqueParameterListStorage();
			dttTransformations = new HashMap();
			valTransformations = new HashMap();
			datas = new HashMap();
			mdProviders = new HashMap();
			valid = true;
		}

		/// <summary>
		/// Adds the data.
		/// </summary>
		/// <param name="name">The name.</param>
		/// <param name="type">The type.</param>
		/// <param name="data">The data.</param>
		/// <param name="naturalNumber">The natural number.</param>
		public void addData(string name, string type, string data, string naturalNumber)
		{
			UniqueStringStorage ust = (UniqueStringStorage) this.datas.get(name);

			if (ust == null)
			{
				ust = new UniqueStringStorage();
				datas.put(name, ust);
			}

			// Entries of one name are keyed by type and natural number joined with a dash, so type
			// "A" and number "3" give "A-3"; a second value under the same key is rejected.
			if (ust.putElement(new StringBuilder().append(type).append("-").append(naturalNumber).ToString(), data) != null)
			{
				// Every add method throws the same message key on a duplicate, so the exception
				// alone does not tell which kind of entry clashed.
				BIBaseRuntimeException.ne();
				throw new BIBaseRuntimeException(ikvm.runtime.Util.getClassFromTypeHandle(typeof(MdModel).TypeHandle), "MdModel_0001");
			}
		}

		/// <summary>
		/// Adds the default.
		/// </summary>
		/// <param name="name">The name.</param>
		/// <param name="defaults">The defaults.</param>
		public void addDefault(string name, IParameterList defaults)
		{

			if (this.defaults.putElement(name, defaults) != null)
			{
				BIBaseRuntimeException.ne();
				throw new BIBaseRuntimeException(ikvm.runtime.Util.getClassFromTypeHandle(typeof(MdModel).TypeHandle), "MdModel_0001");
			}
		}

		/// <summary>
		/// Adds the initital.
		/// </summary>
		/// <param name="name">The name.</param>
		/// <param name="initials">The initials.</param>
		public void addInitial(string name, IParameterList initials)
		{

			if (this.initials.putElement(name, initials) != null)
			{
				BIBaseRuntimeException.ne();
				throw new BIBaseRuntimeException(ikvm.runtime.Util.getClassFromTypeHandle(typeof(MdModel).TypeHandle), "MdModel_0001");
			}
		}

		/// <summary>
		/// Adds the deploy time transformation.
		/// </summary>
		/// <param name="mdItemName">Name of the md item.</param>
		/// <param name="dttString">The formula which should be stored in</param>
		/// <param name="naturalNumber">The natural number.</param>
		public void addDeployTimeTransformation(string mdItemName, string dttString, string naturalNumber)
		{
			Map dtt;

			// Outer key is the natural number, inner key the item name, so an item may hold one
			// formula per natural number but not two under the same number.
			if (dttTransformations.containsKey(naturalNumber) == true)
			{
				dtt = (Map) this.dttTransformations.get(naturalNumber);
			}
			else
			{
				dtt = new HashMap();
			}

			// A duplicate is detected only after put has already replaced the old formula; when
			// the inner map was already registered, the new formula stays in place even though the
			// call throws.
			if (dtt.put(mdItemName, dttString) != null)
			{
				BIBaseRuntimeException.ne();
				throw new BIBaseRuntimeException(ikvm.runtime.Util.getClassFromTypeHandle(typeof(MdModel).TypeHandle), "MdModel_0001");
			}

			// Needed for a natural number seen for the first time, because the new inner map is
			// not yet in the outer map; for a known number it re-puts the same map.
			this.dttTransformations.put(naturalNumber, dtt);
		}

		/// <summary>
		/// Adds the validation transformation.
		/// </summary>
		/// <param name="mdItemName">Name of the md item.</param>
		/// <param name="dttString">The dtt string.</param>
		/// <param name="naturalNumber">The natural number.</param>
		public void addValidationTransformation(string mdItemName, string dttString, string naturalNumber)
		{
			Map val;

			if (this.valTransformations.containsKey(naturalNumber))
			{
				val = (Map) this.valTransformations.get(naturalNumber);
			}
			else
			{
				val = new HashMap();
			}

			// Same rule as for deploy time transformations: one formula per item and natural
			// number, and a rejected duplicate has already overwritten the stored one.
			if (val.put(mdItemName, dttString) != null)
			{
				BIBaseRuntimeException.ne();
				throw new BIBaseRuntimeException(ikvm.runtime.Util.getClassFromTypeHandle(typeof(MdModel).TypeHandle), "MdModel_0001");
			}

			this.valTransformations.put(naturalNumber, val);
		}

		public IMdParameter[] getMdParameters()
		{
			return parameterStorage.toArray();
		}

		public IMdGroup getMdGroup(string name)
		{
			return groupStorage.getElement(name);
		}

		public void setVersion(int version)
		{
			this.version = version;
		}

		public void setLocale(Locale locale)
		{
			this.locale = locale;
		}

		/// <summary>
		/// Puts all
		/// <code>IMdItem</code>s,
		/// <code>IMdParameter</code>s and <code>InMdGroup</code>s into the
		/// metadata model.
		/// This method fills the given mdItem
		/// with transformations, values, inits, defaults.
		/// </summary>
		/// <param name="mdItem"> The metadataitem.</param>
		/// <param name="fillData"> if true model get filled with data initital defaults transformation, etc</param>
		public void addMdItem(MdItem mdItem, bool fillData)
		{

			// With fillData false the item is stored as it came, keeping its current group and
			// with no defaults, initials, formulas or data attached.
			if (fillData)
			{
				string groupName = mdItem.getMdGroup().getName();
				//			Mgroup belongs to MdItem which is stored in globalmdmodel
				//			must be set to datacontainer version
				IMdGroup group = getMdGroup(groupName);
				// The group is swapped for the one held by this model under the same name; if this
				// model has no such group, getMdGroup returns whatever the storage returns for a
				// missing name and that is what gets set.
				mdItem.setMdGroup(group);
			}

			string name = mdItem.getName();

			if (fillData)
			{
				//			 add defaults
				IParameterList defaults = this.defaults.getElement(name);
				// The defaults, initials and data storage may be absent for this name; whatever
				// the lookup returns is passed on unchanged.
				mdItem.setMdItemDefaults(defaults);
				//			 add inits
				IParameterList initials = this.initials.getElement(name);
				mdItem.setMdItemInitials(initials);

				//			 add dtts
				OrderedUniqueStringStorage dtts = new OrderedUniqueStringStorage();
				Iterator iter = this.dttTransformations.entrySet().iterator();

				while (iter.hasNext())
				{
					MapEntry entry = (MapEntry) iter.next();
					Map thisDttMap = (Map) entry.getValue();
					
					Iterator iter2 = thisDttMap.entrySet().iterator();

					while (iter2.hasNext())
					{
						MapEntry entry2 = (MapEntry) iter2.next();

						// An item's formulas are spread over one inner map per natural number, so
						// every inner map is scanned and the hits are collected keyed by that
						// number; an item with no formula gets an empty storage, never null.
						if (((string) entry2.getKey()).Equals(mdItem.getName()))
						{
							dtts.addElement((string) entry.getKey(), (string) entry2.getValue());
						}
					}
				}

				mdItem.setMdItemDtts(dtts);

				//			add vals
				dtts = new OrderedUniqueStringStorage();
				iter = this.valTransformations.entrySet().iterator();

				while (iter.hasNext())
				{
					MapEntry entry = (MapEntry) iter.next();
					Map thisValMap = (Map) entry.getValue();

					Iterator iter2 = thisValMap.entrySet().iterator();

					while (iter2.hasNext())
					{
						MapEntry entry2 = (MapEntry) iter2.next();

						if (((string) entry2.getKey()).Equals(mdItem.getName()))
						{
							dtts.addElement((string) entry.getKey(), (string) entry2.getValue());
						}
					}
				}

				mdItem.setMdItemVals(dtts);

				//          add data
				UniqueStringStorage moStor = (UniqueStringStorage) this.datas.get(name);
				mdItem.setDatas(moStor);
			}

			//		add mditem to md model
			addMdItem(mdItem);
		}

		public void addMdGroup(IMdGroup mdGroup)
		{
			// add Group
			string name = mdGroup.getName();
			groupStorage.addElement(name, mdGroup);
		}

		private void fillMetadataFromArrays(int maxDeliveryVersion, IMdItem[] items, IMdParameter[] parameters, IMdGroup[] groups)
		{

			foreach (IMdGroup element in groups)
			{

				// Only objects delivered up to maxDeliveryVersion enter the model, and each one is
				// replaced by its getForModel copy for this model, so the shared input objects are
				// never stored themselves.
				if (element.isDelivered(maxDeliveryVersion))
				{
					/*
					 * get group for data container
					 * adjust for data container version and filter metadata objects
					 * which are valid for data container version
					 */
					IMdGroup localMdGroup = element.getForModel(this);

					// The check compares the adjusted object, not the name, so the same object
					// reached twice is stored once; a second, different object under an existing
					// name still goes to addElement.
					if (groupStorage.containsValue(localMdGroup) == false)
					{
						groupStorage.addElement(element.getName(), localMdGroup);
					}
				}
			}

			foreach (IMdParameter element in parameters)
			{

				if (element.isDelivered(maxDeliveryVersion))
				{
					IMdParameter localMdParameter = element.getForModel(this);

					if (parameterStorage.containsValue(localMdParameter) == false)
					{
						parameterStorage.addElement(element.getName(), localMdParameter);
					}
				}
			}

			foreach (IMdItem element in items)
			{

				if (element.isDelivered(maxDeliveryVersion))
				{
					IMdItem localMdItem = element.getForModel(this);

					if (itemStorage.containsValue(localMdItem) == false)
					{
						itemStorage.addElement(element.getName(), localMdItem);
					}
				}
			}
		}

		private void cleanUpVersions(int version)
		{

			if (parameterStorage != null)
			{
				parameterStorage.cleanUpVersions(version);
			}

			if (groupStorage != null)
			{
				groupStorage.cleanUpVersions(version);
			}

			if (itemStorage != null)
			{
				itemStorage.cleanUpVersions(version);
			}
		}

		public void close()
		{
			// Sorting is done once after filling; items added later through addMdItem are not
			// sorted until close is called again.
			itemStorage.sort();
			parameterStorage.sort();
			groupStorage.sort();
		}

		private void checkConsistency()
		{
		}

		//Flat-Model constructor
		public MdModel(Locale locale, int maxDeliveryVersion, IMdItem[] items, IMdParameter[] parameters, IMdGroup[] groups)
		{
			/*
			 * Do not use generator of metadata provider but hand code here because we would either need to
			 * 1.) Introduce a close method directly after the constructor in every call of the constructor (does not happen
			 *     consistently for every call and is error prone) or do close at the end of the constructor
			 * 2.) Call the deserialize method of the generator at any point at which performance is an issue
			 *     (this could easily be forgotten)
			 */

			groupStorage = new OrderedUniqueMdGroupStorage();
			// Built exactly like the parameterless constructor so both leave every storage
			// non-null and valid set to true; the steps after this rely on that state.
			itemStorage = new OrderedUniqueMdItemStorage();
			parameterStorage = new OrderedUniqueMdParameterStorage();
			defaults = new UniqueParameterListStorage();
			initials = new UniqueParameterListStorage();
			dttTransformations = new HashMap();
			valTransformations = new HashMap();
			datas = new HashMap();
			mdProviders = new HashMap();
			valid = true;
			/*
			 * ende generator handling
			 */

			this.locale = locale;
			this.version = maxDeliveryVersion;
			// Order matters here: storages are filled first, then versions are cleaned up for the
			// same delivery version, then close sorts them, so the lists handed out by the getters
			// are already trimmed and sorted.
			fillMetadataFromArrays(maxDeliveryVersion, items, parameters, groups);
			cleanUpVersions(maxDeliveryVersion);
			/*
			 * use close without serialization
			 */
			close();
			checkConsistency();
		}

		/// <summary>
		/// The localization of this data container.
		/// </summary>
		public Locale getLocale()
		{
			return locale;
		}

		public int getVersion()
		{
			return version;
		}

		/// <summary>
		/// Gets all
		/// <code>IMDGroupNames</code>s
		/// </summary>
		/// <returns> The groupnames as String[]</returns>
		public string[] getMdGroupNames()
		{
			int size = this.groupStorage.size();
			string[] ret = new string[size];
			// The array is sized to the current count so toKeyArray can fill it in place; the
			// names follow the storage's order, which is sorted once close has run.
			ret = (string[]) this.groupStorage.toKeyArray(ret);
			return ret;
		}

		/// <summary>
		/// Gets all
		/// <code>IMdGroup</code>s
		/// </summary>
		/// <returns> An Array(Object[]) of all <code>IMdGroup</code>s.</returns>
		public IMdGroup[] getMdGroups()
		{
			return groupStorage.toArray();
		}

		/// <summary>
		/// Gets all
		/// <code>IMdItem</code>s
		/// </summary>
		/// <returns> An Array(Object[]) of all <code>IMdItem</code>s.</returns>
		public IMdItem[] getMdItems()
		{
			return itemStorage.toArray();
		}

		/// <summary>
		/// Gets all md items names(item identifier)
		/// <code>IMdItem</code>s
		/// </summary>
		/// <returns>The names as string array</returns>
		public string[] getMdItemNames()
		{
			int size = this.itemStorage.size();
			string[] ret = new string[size];
			ret = (string[]) this.itemStorage.toKeyArray(ret);
			return ret;
		}

		/// <summary>
		/// Gets the
		/// <code>IMdItem</code> with the specified name.
		/// </summary>
		/// <returns>This
		/// <code>IMdItem</code> </returns>
		public IMdItem getMdItem(string name)
		{
			return itemStorage.getElement(name);
		}

		/// <summary>
		/// Gets the
		/// <code>IMdParameter</code> with the specified name.
		/// </summary>
		/// <returns>This
		/// <code>IMdParameter</code> </returns>
		public IMdParameter getMdParameter(string name)
		{
			// Parameter lookups ignore the case of the argument only when the stored key is upper
			// case; this method upper-cases the name but getMdItem and getMdGroup do not.
			string uppercasename = StringUtil.toUpperCase(name);
			return parameterStorage.getElement(uppercasename);
		}

		/// <summary>
		/// Gets all
		/// <code>IMDParameterNames</code>s
		/// </summary>
		/// <returns> The parameternames as Strings</returns>
		public string[] getMdParameterNames()
		{
			int size = this.parameterStorage.size();
			string[] ret = new string[size];
			ret = (string[]) this.parameterStorage.toKeyArray(ret);
			return ret;
		}

		/// <summary>
		/// Returns this DataContainrs state as human-readable
		/// <code>String</code>.
		/// </summary>
		/// <returns> This
		/// <code>String</code> as human-readable </returns>
		public override string ToString()
		{
			string eol = java.lang.System2.getProperty("line.separator");

			BiStringBuilder buffer = BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(MdModel).TypeHandle));
			buffer.append("[Version] = '").append(this.version).append("'").append(eol);
			// Throws when no locale was ever set, as the parameterless constructor leaves it null.
			buffer.append("[Language] = '").append(this.locale.ToString()).append("'").append(eol);


			buffer.append("[Parameters]");
			if (this.parameterStorage != null)
			{
				// Each storage dump is split into lines so that every line can be indented by two
				// spaces under its heading.
				StringTokenizer slt = new StringTokenizer(this.parameterStorage.ToString(), eol);
				while (slt.hasMoreTokens())
				{
					string tmp = slt.nextToken();
					buffer.append(eol).append("  ").append(tmp);
				}
			}
			else
			{
				buffer.append(" = '[null]'");
			}

			buffer.append(eol);


			buffer.append("[Items]");
			if (this.itemStorage != null)
			{
				StringTokenizer slt = new StringTokenizer(this.itemStorage.ToString(), eol);
				while (slt.hasMoreTokens())
				{
					string tmp = slt.nextToken();
					buffer.append(eol).append("  ").append(tmp);
				}
			}
			else
			{
				buffer.append(" = '[null]'");
			}

			buffer.append(eol);


			buffer.append("[Groups]");
			if (this.groupStorage != null)
			{
				StringTokenizer slt = new StringTokenizer(this.groupStorage.ToString(), eol);
				while (slt.hasMoreTokens())
				{
					string tmp = slt.nextToken();
					buffer.append(eol).append("  ").append(tmp);
				}
			}
			else
			{
				buffer.append(" = '[null]'");
			}

			buffer.append(eol);

			// The pooled builder is released here, so it must not be used after this call.
			return buffer.resolveAndRelease();
		}

		//Registration of metadata providers which might be used to fill  this data container
		/// <summary>
		/// Register a list of metadata provider which can be used to fill this container
		/// </summary>
		/// <param name="mdProviders"> List of IMetadataProvider </param>
		public void registerProviders(java.util.List mdProviders)
		{
			Iterator e = mdProviders.iterator();

			while (e.hasNext())
			{
				IMetadataProvider p = (IMetadataProvider) e.next();
				// Providers are keyed by their class's canonical name, so two providers of the
				// same class keep only the last one registered.
				this.mdProviders.put(java.lang.Object.instancehelper_getClass(p).getCanonicalName(), p);
			}
		}

		/// <summary>
		/// Returns all providers that are registered to this container
		/// </summary>
		/// <returns> The providers by class name </returns>
		public Map getMdProviders()
		{
			// The live map is returned, so callers see later registrations and the clear done by
			// setInvalid.
			return mdProviders;
		}

		/// <summary>
		/// This method is used to set a datacontainer object as invalid by removing all providers that have been
		/// registered to this container.
		/// </summary>
		public void setInvalid()
		{
			// Clearing the providers means an invalid model can no longer supply further metadata,
			// while the objects it already holds remain readable.
			this.valid = false;
			/*
			 * A datacontainer objects is invalid if
			 * it can not provide any additional metadata.
			 * However it is still in the cache of IServerDatabase and a client might get a datacontainer object with the given name and version
			 */
			this.mdProviders.clear();
		}

		/// <summary>
		/// </summary>
		/// <returns>false if there is a problem with the metadta.</returns>
		public bool isValid()
		{
			return valid;
		}
	}
}
