/*
 * Answers metadata questions about a cube described by a JSON object by reading named entries from
 * it. Created and updated dates are parsed once and cached. getJsonDimensions picks the dimensions
 * named as some dimension's first group and having a BICS dimension type. getAttributeJSON
 * searches those dimensions' attributes through getDimensionDisplayAttributes, using lenient mode
 * whenever getSchemaName returns non-null.
 */
using dramevel.ip.bi.bics.dataaccess.provider.metadata;
using dramevel.ip.bi.bics.json.api;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview
{
	public class INAMetaObject : global::java.lang.Object, IProviderMetaObject, global::dramevel.ip.bi.@base.application.@base.IObject, global::dramevel.ip.bi.bics.dataaccess.@base.ILifeCycleInformation
	{
		private readonly global::dramevel.ip.bi.bics.json.api.IJsonObject jsonCube;

		private readonly string instanceId;

		/// <summary>
		/// Null until the first getter call; then it holds the cached value.
		/// </summary>
		private global::java.util.Date createdOn;

		private global::java.util.Date updatedOn;

		/// <summary>
		/// Calling both getters here fixes the dates at construction; a date missing from the JSON
		/// becomes the construction time.
		/// </summary>
		public INAMetaObject(global::dramevel.ip.bi.bics.json.api.IJsonObject jsonCube, string instanceId)
		{
			this.jsonCube = jsonCube;
			this.instanceId = instanceId;
			this.getCreatedOn();
			this.getUpdatedOn();
		}

		/// <summary>
		/// Reads the "InstanceId" entry, so jsonCube must be non-null here.
		/// </summary>
		public INAMetaObject(global::dramevel.ip.bi.bics.json.api.IJsonObject jsonCube)
			: this(jsonCube, jsonCube.getString("InstanceId"))
		{
		}

		public virtual global::java.util.Date getCreatedOn()
		{
			if (this.createdOn != null)
			{
				return this.createdOn;
			}
			// A missing or empty entry falls back to the current time; otherwise the text is
			// parsed as "yyyy-MM-dd HH:mm:ss".
			string createdOnText = this.jsonCube.getString("CreatedOn");
			if (createdOnText != null && createdOnText.Length != 0)
			{
				this.createdOn = global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.util.INAConverter.getDateForString(createdOnText, "yyyy-MM-dd HH:mm:ss");
				return this.createdOn;
			}
			this.createdOn = new global::java.util.Date();
			return this.createdOn;
		}

		public virtual global::java.util.Date getUpdatedOn()
		{
			if (this.updatedOn != null)
			{
				return this.updatedOn;
			}
			string updatedOnText = this.jsonCube.getString("LastDataUpdateOn");
			if (updatedOnText != null && updatedOnText.Length != 0)
			{
				this.updatedOn = global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.util.INAConverter.getDateForString(updatedOnText, "yyyy-MM-dd HH:mm:ss");
				return this.updatedOn;
			}
			this.updatedOn = new global::java.util.Date();
			return this.updatedOn;
		}

		public virtual string getPackageName()
		{
			return this.jsonCube.getString("CatalogPackage");
		}

		public virtual string getSchemaName()
		{
			string result = this.jsonCube.getString("CatalogSchema");
			// Empty and "_SYS_BIC" count as no schema and give null. That null makes getName skip
			// the schema prefix and selects strict mode in getAttributeJSON.
			if (result != null && result.Length != 0 && result != "_SYS_BIC")
			{
				return result;
			}
			return null;
		}

		public virtual string getViewName()
		{
			return this.jsonCube.getString("ObjectName");
		}

		/// <summary>
		/// Prefixes the view name with the package if non-empty, else with the schema. Package "p"
		/// and view "V" give "p/V"; schema "S" alone gives "S/V"; neither gives "V".
		/// </summary>
		public virtual string getName()
		{
			global::dramevel.ip.bi.util.builder.bi.BiStringBuilder biStringBuilder = global::dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory.getNextAvailable(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(INAQueryView).TypeHandle), 3);
			string packageName = this.getPackageName();
			string schemaName = this.getSchemaName();
			if (packageName != null && packageName.Length != 0)
			{
				biStringBuilder.append(packageName);
				biStringBuilder.append("/");
			}
			else if (schemaName != null)
			{
				biStringBuilder.append(schemaName);
				biStringBuilder.append("/");
			}
			biStringBuilder.append(this.getViewName());
			return biStringBuilder.resolveAndRelease();
		}

		/// <summary>
		/// The first pass adds each dimension's first group name to a set, so duplicates collapse.
		/// The second pass matches each name to the first dimension with that Name. Results follow
		/// HashSet iteration order, not the JSON order.
		/// </summary>
		public virtual global::java.util.List getJsonDimensions()
		{
			global::java.util.List list = new global::java.util.ArrayList();
			global::java.util.Set set = new global::java.util.HashSet();
			for (int i = 0; i < this.getDimensions().length(); i++)
			{
				global::dramevel.ip.bi.bics.json.api.IJsonObject dimension = (global::dramevel.ip.bi.bics.json.api.IJsonObject)this.getDimensions().get(i);
				global::dramevel.ip.bi.bics.json.api.IJsonArray dimensionGroups = dimension.getJSONArray("DimensionGroups");
				if (dimensionGroups.length() > 0)
				{
					string groupName = dimensionGroups.getString(0);
					set.add(groupName);
				}
			}
			global::java.util.Iterator iterator = set.iterator();
			while (iterator.hasNext())
			{
				string groupName = (string)iterator.next();
				for (int j = 0; j < this.getDimensions().length(); j++)
				{
					global::dramevel.ip.bi.bics.json.api.IJsonObject dimension = (global::dramevel.ip.bi.bics.json.api.IJsonObject)this.getDimensions().get(j);
					string dimensionName = dimension.getString("Name");
					if (dimensionName.Equals(groupName))
					{
						int dimensionTypeId = dimension.getInt("DimensionType");
						global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.constants.INAJsonConstants.DimensionType dimensionType = global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.constants.INAJsonConstants.DimensionType.getById(dimensionTypeId);
						// Both breaks end the search at the first name match, whether or not the
						// dimension is added.
						if (dimensionType == null || !dimensionType.isBicsDimension())
						{
							break;
						}
						list.add(dimension);
						break;
					}
				}
			}
			return list;
		}

		/// <summary>
		/// The first pass collects every DescriptionColumn value. Lenient mode keeps an attribute
		/// only if three conditions hold: getDimensionJSON of its Name is visible to
		/// INAQueryView.isVisible, its PresentationType is "Undefined", and its Name is not another
		/// attribute's description column. Strict mode keeps attributes flagged IsDisplayAttribute.
		/// </summary>
		public virtual global::java.util.List getDimensionDisplayAttributes(global::dramevel.ip.bi.bics.json.api.IJsonArray dimAttributesJSON, bool isLenient)
		{
			global::java.util.List list = new global::java.util.ArrayList();
			global::java.util.Set set = new global::java.util.HashSet();
			global::java.util.Iterator iterator = dimAttributesJSON.iterator();
			while (iterator.hasNext())
			{
				global::dramevel.ip.bi.bics.json.api.IJsonObject attribute = (global::dramevel.ip.bi.bics.json.api.IJsonObject)iterator.next();
				string descriptionColumn = attribute.getString("DescriptionColumn");
				if (descriptionColumn != null && descriptionColumn.Length != 0)
				{
					set.add(descriptionColumn);
				}
			}
			iterator = dimAttributesJSON.iterator();
			while (iterator.hasNext())
			{
				global::dramevel.ip.bi.bics.json.api.IJsonObject attribute = (global::dramevel.ip.bi.bics.json.api.IJsonObject)iterator.next();
				if (isLenient)
				{
					if (INAQueryView.isVisible(this.getDimensionJSON(attribute.getString("Name"))) && attribute.getString("PresentationType").Equals("Undefined") && !set.contains(attribute.getString("Name")))
					{
						list.add(attribute);
					}
				}
				else if (attribute.getBoolean("IsDisplayAttribute"))
				{
					list.add(attribute);
				}
			}
			return list;
		}

		public virtual global::dramevel.ip.bi.bics.json.api.IJsonObject getDimensionJSON(string dimName)
		{
			return this.jsonCube.getJSONArray("Dimensions").getJSONObjectWithEntry("Name", dimName);
		}

		public virtual global::dramevel.ip.bi.bics.json.api.IJsonArray getDimensions()
		{
			return this.jsonCube.getJSONArray("Dimensions");
		}

		/// <summary>
		/// No alternative name: this returns false and getAlternativeName returns null.
		/// </summary>
		public virtual bool hasAlternativeName()
		{
			return false;
		}

		public virtual string getAlternativeName()
		{
			return null;
		}

		/// <summary>
		/// Falls back to getName when Description is missing or empty.
		/// </summary>
		public virtual string getText()
		{
			string description = this.jsonCube.getString("Description");
			if (description != null && description.Length != 0)
			{
				return description;
			}
			return this.getName();
		}

		public virtual string getUpdatedBy()
		{
			return this.jsonCube.getString("LastDataUpdateBy");
		}

		public virtual string getCreatedBy()
		{
			return this.jsonCube.getString("CreatedBy");
		}

		public virtual global::dramevel.ip.bi.km.@base.MetaObjectType getType()
		{
			return global::dramevel.ip.bi.km.@base.MetaObjectType.INFOCUBE;
		}

		public virtual string getInstanceId()
		{
			return this.instanceId;
		}

		public virtual string getCatalogType()
		{
			return this.jsonCube.getString("CatalogType");
		}

		/// <summary>
		/// Null when the cube or its "FixedFilter" entry is absent.
		/// </summary>
		public virtual global::dramevel.ip.bi.bics.json.api.IJsonObject getFixedFilterJSON()
		{
			if (this.jsonCube == null)
			{
				return null;
			}
			if (this.jsonCube.has("FixedFilter"))
			{
				global::dramevel.ip.bi.bics.json.api.IJsonObject jsonObject = this.jsonCube.getJSONObject("FixedFilter");
				return jsonObject;
			}
			return null;
		}

		/// <summary>
		/// Null when there is no "Variables" entry.
		/// </summary>
		public virtual global::dramevel.ip.bi.bics.json.api.IJsonArray getVariablesJSON()
		{
			if (this.jsonCube.has("Variables"))
			{
				global::dramevel.ip.bi.bics.json.api.IJsonArray jsonArray = this.jsonCube.getJSONArray("Variables");
				return jsonArray;
			}
			return null;
		}

		/// <summary>
		/// Rebuilds the dimension and attribute lists on each call. Returns the first attribute
		/// whose Name matches, in getJsonDimensions order, or null.
		/// </summary>
		public virtual global::dramevel.ip.bi.bics.json.api.IJsonObject getAttributeJSON(string attrName)
		{
			global::java.util.Iterator iterator = this.getJsonDimensions().iterator();
			while (iterator.hasNext())
			{
				global::dramevel.ip.bi.bics.json.api.IJsonObject dimension = (global::dramevel.ip.bi.bics.json.api.IJsonObject)iterator.next();
				global::dramevel.ip.bi.bics.json.api.IJsonArray attributes = dimension.getJSONArray("Attributes");
				global::java.util.List dimensionDisplayAttributes = this.getDimensionDisplayAttributes(attributes, this.getSchemaName() != null);
				global::java.util.Iterator attributeIterator = dimensionDisplayAttributes.iterator();
				while (attributeIterator.hasNext())
				{
					global::dramevel.ip.bi.bics.json.api.IJsonObject attribute = (global::dramevel.ip.bi.bics.json.api.IJsonObject)attributeIterator.next();
					if (attribute.getString("Name").Equals(attrName))
					{
						return attribute;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Returns the wrapped JSON object itself.
		/// </summary>
		public global::dramevel.ip.bi.bics.json.api.IJsonObject getJSONCube()
		{
			return this.jsonCube;
		}
	}
}
