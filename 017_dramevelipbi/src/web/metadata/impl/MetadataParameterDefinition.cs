/*
 * Describes parameter metadata for web items. Static factories build validated root definitions,
 * and each one registers itself by name in a static map that all instances share.
 * createSpecialized and createItemParameter wrap an existing definition as an origin. The wrapper
 * keeps its own node type, existence, default and reusability, and forwards type, category,
 * children, child and F4 values to the origin. Every default is stored as a string: "X" or "" for
 * booleans and decimal text for integers. The typed getDefault accessors convert it back, and the
 * model and delivery-version operations throw instead of acting.
 */
using ikvm.runtime;
using IKVM.Attributes;
using dramevel.ip.bi.@base.exception;
using dramevel.ip.bi.metadata;
using dramevel.ip.bi.web.metadata;
using dramevel.ip.bi.web.metadata.v070;
using dramevel.ip.bi.web.metadata.definition;

namespace dramevel.ip.bi.web.metadata.impl
{
	[Implements(new string[]{
	                        "dramevel.ip.bi.web.metadata.IMetadataItemParameter"})]
	public partial class MetadataParameterDefinition : MetadataGroupBoundedElement, IMetadataItemParameter
	{
		// Registry of every definition built through the validating constructor, keyed by name.
		// HashMap.put lets a later definition with the same name replace the earlier entry, and
		// wrappers built by the specializing constructors are never added.
		[Signature("Ljava/util/HashMap<Ljava/lang/String;Lcom/sap/ip/bi/web/metadata/impl/MetadataParameterDefinition;>;")]
		private static java.util.HashMap s_allMetadata;
		// Existence of this node. It is never forwarded to the origin, so a wrapper can be
		// mandatory while its origin is optional.
		private MdParameterExistence m_existence;
		// Category of a root definition. Wrappers keep the ATOMIC start value here, and
		// getCategory reads the origin instead.
		private MdParameterCategory m_type;
		[Signature("Ljava/util/Map<Ljava/lang/Integer;Lcom/sap/ip/bi/web/metadata/IMetadataParameter;>;")]
		private java.util.Map m_children;
		private bool m_isReuseable;
		// Default kept as a string for every type: "X" or "" for booleans, decimal digits for
		// integers, and a child or F4 entry name for choices.
		private string m_defaultValue;
		// Definition this instance specializes. It is null for definitions from the static
		// factories and set for anything made by createSpecialized or createItemParameter.
		private IMetadataParameter m_origin;
		private MdParameterNodeType m_nodeType;
		// Null only on wrappers built without an F4 argument, in which case getF4Type falls back
		// to the origin.
		private MdParameterF4Type m_f4Type;
		private MdParameterType m_parameterType;
		// F4 value help. For a non-boolean choice with children, setChildren rebuilds it from
		// those children and overrides any array given to the constructor.
		private IMetadataF4[] m_f4ValueHelp;
		// Element definition of an ordered or unordered list, set by setChildren. It stays null
		// for every other category.
		private IMetadataParameter m_child;
		
		static MetadataParameterDefinition()
		{
			// Created once for the type, so every factory call and getByName use the same
			// registry.
			MetadataParameterDefinition.s_allMetadata = new java.util.HashMap();
		}
		
		// The default is the name of the given F4 entry, so defaultValue must not be null. The f4
		// array is stored as given and handed out as a clone by getF4Values.
		public static MetadataParameterDefinition createChoiceTechnicalName(string name, string localizationName, string localizationDescriptionName, IMetadataParameterGroup group, IMetadataF4[] f4, IMetadataF4 defaultValue)
		{
			MetadataParameterDefinition result = new MetadataParameterDefinition(name, Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), localizationName, localizationDescriptionName, MdParameterCategory.ATOMIC, MdParameterType.TECHNICAL_NAME, MdParameterF4Type.LIST, f4, defaultValue.getName(), group, (IMetadataParameter[])null, true);
			return result;
		}
		
		// Leaves the default null. Reference F4 types such as ITEM_REFERENCE pass the constructor
		// checks only because the parameter type here is TECHNICAL_NAME.
		public static MetadataParameterDefinition createTechnicalName(string name, string localizationName, string localizationDescriptionName, MdParameterF4Type f4type, IMetadataParameterGroup group)
		{
			MetadataParameterDefinition result = new MetadataParameterDefinition(name, Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), localizationName, localizationDescriptionName, MdParameterCategory.ATOMIC, MdParameterType.TECHNICAL_NAME, f4type, (IMetadataF4[])null, (string)null, group, (IMetadataParameter[])null, true);
			return result;
		}
		
		// Technical text with STANDARD F4 help and a null default, which getDefaultString returns
		// as is.
		public static MetadataParameterDefinition createTechnicalText(string name, string localizationName, string localizationDescriptionName, IMetadataParameterGroup group)
		{
			MetadataParameterDefinition result = new MetadataParameterDefinition(name, Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), localizationName, localizationDescriptionName, MdParameterCategory.ATOMIC, MdParameterType.TECHNICAL_TEXT, MdParameterF4Type.STANDARD, (IMetadataF4[])null, (string)null, group, (IMetadataParameter[])null, true);
			return result;
		}
		
		// Hidden parameters are accepted by getDefaultBoolean, getDefaultString and
		// getDefaultInteger alike, so this one string default can be read in any of those forms.
		public static MetadataParameterDefinition createHidden(string name, string localizationName, string localizationDescriptionName, IMetadataParameterGroup group, string defaultValue)
		{
			MetadataParameterDefinition result = new MetadataParameterDefinition(name, Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), localizationName, localizationDescriptionName, MdParameterCategory.ATOMIC, MdParameterType.HIDDEN, MdParameterF4Type.STANDARD, (IMetadataF4[])null, defaultValue, group, (IMetadataParameter[])null, true);
			return result;
		}
		
		// Free text gets no F4 help (NONE), and the default is stored exactly as passed, null
		// included.
		public static MetadataParameterDefinition createText(string name, string localizationName, string localizationDescriptionName, IMetadataParameterGroup group, string defaultValue)
		{
			MetadataParameterDefinition result = new MetadataParameterDefinition(name, Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), localizationName, localizationDescriptionName, MdParameterCategory.ATOMIC, MdParameterType.TEXT, MdParameterF4Type.NONE, (IMetadataF4[])null, defaultValue, group, (IMetadataParameter[])null, true);
			return result;
		}
		
		// true is stored as "X" and false as "". getDefaultBoolean turns these back into true and
		// false after lowercasing.
		public static MetadataParameterDefinition createBoolean(string name, string localizationName, string localizationDescriptionName, IMetadataParameterGroup group, bool defaultValue)
		{
			MetadataParameterDefinition result = new MetadataParameterDefinition(name, Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), localizationName, localizationDescriptionName, MdParameterCategory.ATOMIC, MdParameterType.BOOL, MdParameterF4Type.NONE, (IMetadataF4[])null, convertBoolean(defaultValue), group, (IMetadataParameter[])null, true);
			return result;
		}
		
		// Example: 42 is stored as "42" and -7 as "-7". getDefaultInteger parses both back.
		public static MetadataParameterDefinition createInteger(string name, string localizationName, string localizationDescriptionName, IMetadataParameterGroup group, int defaultValue)
		{
			MetadataParameterDefinition result = new MetadataParameterDefinition(name, Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), localizationName, localizationDescriptionName, MdParameterCategory.ATOMIC, MdParameterType.INTEGER, MdParameterF4Type.NONE, (IMetadataF4[])null, global::java.lang.Integer.ToString(defaultValue), group, (IMetadataParameter[])null, true);
			return result;
		}
		
		// All given children are kept under indexes 0 to n-1. The parameter type is NONE, so none
		// of the typed default getters accept a collection.
		public static MetadataParameterDefinition createCollection(string name, string localizationName, string localizationDescriptionName, IMetadataParameterGroup group, IMetadataParameter[] children)
		{
			MetadataParameterDefinition result = new MetadataParameterDefinition(name, Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), localizationName, localizationDescriptionName, MdParameterCategory.COLLECTION, MdParameterType.NONE, MdParameterF4Type.NONE, (IMetadataF4[])null, (string)null, group, children, true);
			return result;
		}
		
		// The single child is wrapped in an array to pass the choice check. The STANDARD F4 type
		// given here is replaced by NONE in the constructor because the choice is boolean.
		public static MetadataParameterDefinition createBooleanChoice(string name, string localizationName, string localizationDescriptionName, IMetadataParameterGroup group, IMetadataParameter child, bool defaultValue)
		{
			MetadataParameterDefinition result = new MetadataParameterDefinition(name, Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), localizationName, localizationDescriptionName, MdParameterCategory.CHOICE, MdParameterType.BOOL, MdParameterF4Type.STANDARD, (IMetadataF4[])null, convertBoolean(defaultValue), group, new IMetadataParameter[]{
	        child}, true);
			return result;
		}
		
		// Empty default. The URN type is accepted by none of the typed default getters, so the
		// default is read through getDefaultValue.
		public static MetadataParameterDefinition createImageURN(string name, string localizationName, string localizationDescriptionName, IMetadataParameterGroup group)
		{
			MetadataParameterDefinition result = new MetadataParameterDefinition(name, Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), localizationName, localizationDescriptionName, MdParameterCategory.ATOMIC, MdParameterType.URN, MdParameterF4Type.NONE, (IMetadataF4[])null, "", group, (IMetadataParameter[])null, true);
			return result;
		}
		
		// The only factory where the caller picks the parameter type and reusability. The
		// constructor checks still apply, so for example TEXT with an ITEM_REFERENCE F4 type
		// throws.
		public static MetadataParameterDefinition createAtomic(string name, string localizationName, string localizationDescriptionName, MdParameterType parameterType, MdParameterF4Type f4type, IMetadataParameterGroup group, bool isReuseable)
		{
			MetadataParameterDefinition result = new MetadataParameterDefinition(name, Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), localizationName, localizationDescriptionName, MdParameterCategory.ATOMIC, parameterType, f4type, (IMetadataF4[])null, (string)null, group, (IMetadataParameter[])null, isReuseable);
			return result;
		}
		
		// Passes exactly one child, the only count setChildren accepts for list categories.
		public static MetadataParameterDefinition createUnorderedList(string name, string localizationName, string localizationDescriptionName, IMetadataParameterGroup group, IMetadataParameter child)
		{
			MetadataParameterDefinition result = new MetadataParameterDefinition(name, Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), localizationName, localizationDescriptionName, MdParameterCategory.UNORDERED_LIST, MdParameterType.NONE, MdParameterF4Type.NONE, (IMetadataF4[])null, (string)null, group, new IMetadataParameter[]{
	        child}, true);
			return result;
		}
		
		// The children become the F4 value list in setChildren. With an empty children array the
		// LIST type stays but the value help remains null. defaultValue must not be null, because
		// its name becomes the default.
		public static MetadataParameterDefinition createChoice(string name, string localizationName, string localizationDescriptionName, IMetadataParameterGroup group, IMetadataParameter[] children, IMetadataParameter defaultValue)
		{
			MetadataParameterDefinition result = new MetadataParameterDefinition(name, Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), localizationName, localizationDescriptionName, MdParameterCategory.CHOICE, MdParameterType.TECHNICAL_TEXT, MdParameterF4Type.LIST, (IMetadataF4[])null, defaultValue.getName(), group, children, true);
			return result;
		}
		
		// getDefaultString rejects MIXED_CASE_TECHNICAL_TEXT, so this default can only be read
		// through getDefaultValue.
		public static MetadataParameterDefinition createTechnicalTextMixedCase(string name, string localizationName, string localizationDescriptionName, MdParameterF4Type f4type, IMetadataParameterGroup group)
		{
			MetadataParameterDefinition result = new MetadataParameterDefinition(name, Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), localizationName, localizationDescriptionName, MdParameterCategory.ATOMIC, MdParameterType.MIXED_CASE_TECHNICAL_TEXT, f4type, (IMetadataF4[])null, (string)null, group, (IMetadataParameter[])null, true);
			return result;
		}
		
		// Like the unordered variant, this needs exactly one child, which getChild later returns.
		public static MetadataParameterDefinition createOrderedList(string name, string localizationName, string localizationDescriptionName, IMetadataParameterGroup group, IMetadataParameter child)
		{
			MetadataParameterDefinition result = new MetadataParameterDefinition(name, Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), localizationName, localizationDescriptionName, MdParameterCategory.ORDERED_LIST, MdParameterType.NONE, MdParameterF4Type.NONE, (IMetadataF4[])null, (string)null, group, new IMetadataParameter[]{
	        child}, true);
			return result;
		}
		
		// Date with an empty default and STANDARD F4 help. No typed default getter accepts DATE.
		public static MetadataParameterDefinition createDate(string name, string localizationName, string localizationDescriptionName, IMetadataParameterGroup group)
		{
			MetadataParameterDefinition result = new MetadataParameterDefinition(name, Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), localizationName, localizationDescriptionName, MdParameterCategory.ATOMIC, MdParameterType.DATE, MdParameterF4Type.STANDARD, (IMetadataF4[])null, "", group, (IMetadataParameter[])null, true);
			return result;
		}
		
		// The default is stored like an integer, e.g. 10 becomes "10". getDefaultInteger accepts
		// only INTEGER and HIDDEN, though, so a NUMBER default is read through getDefaultValue.
		public static MetadataParameterDefinition createNumber(string name, string localizationName, string localizationDescriptionName, IMetadataParameterGroup group, int defaultValue)
		{
			MetadataParameterDefinition result = new MetadataParameterDefinition(name, Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), localizationName, localizationDescriptionName, MdParameterCategory.ATOMIC, MdParameterType.NUMBER, MdParameterF4Type.STANDARD, (IMetadataF4[])null, global::java.lang.Integer.ToString(defaultValue), group, (IMetadataParameter[])null, true);
			return result;
		}
		
		// Returns null for unknown names. For a name registered twice it returns the most recently
		// constructed definition.
		public static IMetadataParameter getByName(string name)
		{
			return (IMetadataParameter)MetadataParameterDefinition.s_allMetadata.get(name);
		}
		
		// Base definitions made by the create methods are root nodes and optional.
		private MetadataParameterDefinition(string name, global::java.lang.Class localizationClass, string localizationName, string localizationDescriptionName, MdParameterCategory type, MdParameterType parameterType, MdParameterF4Type f4type, IMetadataF4[] f4Values, string defaultValue, IMetadataParameterGroup group, IMetadataParameter[] children, bool isReuseable)
			: this(name, localizationClass, localizationName, localizationDescriptionName, type, parameterType, f4type, f4Values, defaultValue, group, children, isReuseable, MdParameterNodeType.ROOT, MdParameterExistence.OPTIONAL)
		{
		}

		// All checks run before any state is assigned or anything is registered. A rejected
		// combination throws RuntimeException with the name appended and leaves the registry
		// untouched.
		private MetadataParameterDefinition(string name, global::java.lang.Class localizationClass, string localizationName, string localizationDescriptionName, MdParameterCategory type, MdParameterType parameterType, MdParameterF4Type f4type, IMetadataF4[] f4Values, string defaultValue, IMetadataParameterGroup group, IMetadataParameter[] children, bool isReuseable, MdParameterNodeType nodeType, MdParameterExistence existenceFlag) :
			base(name, localizationClass, localizationName, localizationDescriptionName, (IMetadataGroup)group)
		{
			// Start values for the fields. They are overwritten below once validation passes.
			this.m_existence = MdParameterExistence.OPTIONAL;
			this.m_type = MdParameterCategory.ATOMIC;
			this.m_children = new global::java.util.TreeMap();
			this.m_isReuseable = true;
			if (type == null)
			{
				throw new global::java.lang.RuntimeException(new global::java.lang.StringBuilder("type == null: ").append(name).ToString());
			}
			if (parameterType == null)
			{
				throw new global::java.lang.RuntimeException(new global::java.lang.StringBuilder("parameterType == null: ").append(name).ToString());
			}
			if (f4type == null)
			{
				throw new global::java.lang.RuntimeException(new global::java.lang.StringBuilder("f4type == null: ").append(name).ToString());
			}
			if (group == null)
			{
				throw new global::java.lang.RuntimeException(new global::java.lang.StringBuilder("group == null: ").append(name).ToString());
			}
			// Only a null array fails here. An empty array passes, and setChildren then builds no
			// value help.
			if (type == MdParameterCategory.CHOICE && children == null)
			{
				throw new global::java.lang.RuntimeException(new global::java.lang.StringBuilder("Choice parameter needs children: ").append(name).ToString());
			}
			// A choice must be technical text or boolean. For example, CHOICE with INTEGER throws
			// here.
			if (type == MdParameterCategory.CHOICE && parameterType != MdParameterType.TECHNICAL_TEXT && parameterType != MdParameterType.BOOL)
			{
				throw new global::java.lang.RuntimeException(new global::java.lang.StringBuilder("Choice parameter always needs technical text or boolean: ").append(name).ToString());
			}
			// Both reference F4 kinds require TECHNICAL_NAME. For example, createAtomic with TEXT
			// and ITEM_REFERENCE throws here.
			if (f4type == MdParameterF4Type.ITEM_REFERENCE && parameterType != MdParameterType.TECHNICAL_NAME)
			{
				throw new global::java.lang.RuntimeException(new global::java.lang.StringBuilder("Item reference always needs technical name: ").append(name).ToString());
			}
			if (f4type == MdParameterF4Type.DATAPROVIDER_REFERENCE && parameterType != MdParameterType.TECHNICAL_NAME)
			{
				throw new global::java.lang.RuntimeException(new global::java.lang.StringBuilder("Dataprovider reference always needs techname: ").append(name).ToString());
			}
			// Category and parameter type are assigned before setChildren because it branches on
			// both.
			this.m_type = type;
			this.m_parameterType = parameterType;
			this.m_defaultValue = defaultValue;
			this.m_nodeType = nodeType;
			this.m_existence = existenceFlag;
			this.m_f4Type = f4type;
			this.m_f4ValueHelp = f4Values;
			this.m_isReuseable = isReuseable;
			// setChildren may replace m_f4Type and m_f4ValueHelp for non-boolean choices, so the
			// assignments above are provisional.
			this.setChildren(children);
			// Runs after setChildren so that a boolean choice always ends with F4 type NONE and no
			// value help, whatever the caller passed.
			if (this.m_type == MdParameterCategory.CHOICE && parameterType == MdParameterType.BOOL)
			{
				this.m_f4Type = MdParameterF4Type.NONE;
				this.m_f4ValueHelp = null;
			}
			// Registered last, only after every check has passed. The key is the raw name, so
			// definitions with the same name overwrite each other.
			MetadataParameterDefinition.s_allMetadata.put(name, this);
		}
		
		// Public and callable again after construction. Entries are written by index without
		// clearing the map, so a shorter second array leaves the old entries at higher indexes in
		// place. A null array changes nothing.
		public virtual void setChildren(IMetadataParameter[] children)
		{
			if (children != null)
			{
				for (int i = 0; i < children.Length; i++)
				{
					// Boxed index key: three children get keys 0, 1 and 2.
					global::java.lang.Integer integer = new global::java.lang.Integer(i);
					object key = integer;
					object value = children[i];
					this.m_children.put(key, value);
				}
				// For choices, the children also serve as the selectable F4 values.
				if (this.m_type == MdParameterCategory.CHOICE)
				{
					// Boolean choices keep their children only as map entries. The constructor
					// clears their F4 help afterwards.
					if (this.m_parameterType != MdParameterType.BOOL && children.Length > 0)
					{
						this.m_f4Type = MdParameterF4Type.LIST;
						global::java.util.ArrayList arrayList = new global::java.util.ArrayList();
						IMetadataParameter[] array = children;
						for (int i = 0; i < array.Length; i++)
						{
							IMetadataParameter child = array[i];
							// Each child yields one F4 entry made from its name, caption and
							// description, with null as the second argument.
							MetadataF4 metadataF4 = new MetadataF4(child.getName(), null, child.getCaption(), child.getDescription());
							arrayList.add(metadataF4);
						}
						// Replaces any value help given to the constructor. For example, children
						// named A and B give a two-entry list whose names are A and B.
						this.m_f4ValueHelp = (IMetadataF4[])arrayList.toArray(new IMetadataF4[0]);
					}
				}
				else
				{
					if (this.m_type == MdParameterCategory.ORDERED_LIST || this.m_type == MdParameterCategory.UNORDERED_LIST)
					{
						// Ordered and unordered lists both need exactly one element definition.
						// Collections and atomic categories accept any count and never set
						// m_child.
						if (children.Length != 1)
						{
							throw new global::java.lang.RuntimeException("An ordered list must have exactly one child.");
						}
						this.m_child = children[0];
					}
				}
			}
		}
		
		// Wrappers report their origin's type. For chains of wrappers the recursion ends at a
		// definition without an origin.
		public virtual MdParameterType getType()
		{
			if (this.m_origin != null)
			{
				return this.m_origin.getType();
			}
			return this.m_parameterType;
		}
		
		// Builds the name, a space, then bracketed category, parameter type, default and F4 type,
		// each only when non-null. A text parameter with a null default, for example, has no
		// Default part. The typed default getters put this text in their exception messages.
		public override string ToString()
		{
			string result = new global::java.lang.StringBuilder(global::java.lang.String.valueOf((object)((MetadataCaption)this).getName())).append(" ").ToString();
			if (this.getCategory() != null)
			{
				result = new global::java.lang.StringBuilder(global::java.lang.String.valueOf((object)result)).append("[Type: ").append(this.getCategory().ToString()).append("]")
					.ToString();
			}
			if (this.getType() != null)
			{
				result = new global::java.lang.StringBuilder(global::java.lang.String.valueOf((object)result)).append("[ParameterType: ").append(this.getType().ToString()).append("]")
					.ToString();
			}
			if (this.getDefaultValue() != null)
			{
				result = new global::java.lang.StringBuilder(global::java.lang.String.valueOf((object)result)).append("[Default: ").append(this.getDefaultValue()).append("]")
					.ToString();
			}
			if (this.getF4Type() != null)
			{
				result = new global::java.lang.StringBuilder(global::java.lang.String.valueOf((object)result)).append("[F4Type: ").append(this.getF4Type().ToString()).append("]")
					.ToString();
			}
			return result;
		}
		
		public string getDefaultValue()
		{
			return this.m_defaultValue;
		}
		
		// Case-sensitive: only exactly "x" or "true" give true, so callers lowercase first. A null
		// argument gives false because equals returns false for null.
		private static bool convertBoolean(string original)
		{
			if (!global::java.lang.String.instancehelper_equals("x", (object)original) && !global::java.lang.String.instancehelper_equals("true", (object)original))
			{
				return false;
			}
			return true;
		}
		
		// Wrappers forward to the origin because their own m_type is never set past ATOMIC.
		public virtual MdParameterCategory getCategory()
		{
			if (this.m_origin != null)
			{
				return this.m_origin.getCategory();
			}
			return this.m_type;
		}
		
		// Unlike the other getters, the node's own F4 type wins over the origin's. Root
		// definitions never reach the fallback, because the constructor rejects a null f4type and
		// setChildren only sets LIST.
		public virtual MdParameterF4Type getF4Type()
		{
			if (this.m_f4Type != null)
			{
				return this.m_f4Type;
			}
			if (this.m_origin != null)
			{
				return this.m_origin.getF4Type();
			}
			return null;
		}
		
		// Wrapper constructor used by createSpecialized. It skips all validation and registration,
		// and a null default falls back to the origin's default.
		private MetadataParameterDefinition(IMetadataParameter method, bool isRoot, MdParameterExistence existenceFlag, string defaultValue) :
			base((IMetadataGroupBoundedElement)method)
		{
			this.m_existence = MdParameterExistence.OPTIONAL;
			this.m_type = MdParameterCategory.ATOMIC;
			this.m_children = new global::java.util.TreeMap();
			this.m_isReuseable = true;
			if (defaultValue != null)
			{
				this.m_defaultValue = defaultValue;
			} else
			{
				this.m_defaultValue = method.getDefaultValue();
			}
			this.m_origin = method;
			// true gives ROOT and false gives NESTED. createSpecialized always passes false.
			if (isRoot)
			{
				this.m_nodeType = MdParameterNodeType.ROOT;
			} else
			{
				this.m_nodeType = MdParameterNodeType.NESTED;
			}
			this.m_existence = existenceFlag;
		}
		
		// Counterpart of the string overload: true becomes "X" and false becomes "".
		// getDefaultBoolean lowercases "X" to "x" before matching it.
		private static string convertBoolean(bool value)
		{
			string result;
			if (!value)
			{
				result = "";
			}
			else
			{
				result = "X";
			}
			return result;
		}
		
		// Same as the previous wrapper constructor but with an explicit node type. m_f4Type stays
		// null, so the F4 type is inherited from the origin.
		private MetadataParameterDefinition(IMetadataParameter parameter, MdParameterNodeType nodeType, MdParameterExistence existenceFlag, string defaultValue)
			: base((IMetadataGroupBoundedElement)parameter)
		{
			this.m_existence = MdParameterExistence.OPTIONAL;
			this.m_type = MdParameterCategory.ATOMIC;
			this.m_children = new global::java.util.TreeMap();
			this.m_isReuseable = true;
			if (defaultValue != null)
			{
				this.m_defaultValue = defaultValue;
			}
			else
			{
				this.m_defaultValue = parameter.getDefaultValue();
			}
			this.m_origin = parameter;
			this.m_nodeType = nodeType;
			this.m_existence = existenceFlag;
		}
		
		// Also sets the wrapper's own F4 type, which getF4Type prefers over the origin's. Passing
		// null falls back to the origin.
		private MetadataParameterDefinition(IMetadataParameter method, MdParameterNodeType nodeType, MdParameterExistence existenceFlag, string defaultValue, MdParameterF4Type f4type) :
			base((IMetadataGroupBoundedElement)method)
		{
			this.m_existence = MdParameterExistence.OPTIONAL;
			this.m_type = MdParameterCategory.ATOMIC;
			this.m_children = new global::java.util.TreeMap();
			this.m_isReuseable = true;
			if (defaultValue != null)
			{
				this.m_defaultValue = defaultValue;
			}
			else
			{
				this.m_defaultValue = method.getDefaultValue();
			}
			this.m_origin = method;
			this.m_nodeType = nodeType;
			this.m_existence = existenceFlag;
			this.m_f4Type = f4type;
		}
		
		// Returns the live registry, not a copy. A put or remove through it changes what getByName
		// finds.
		[Signature("()Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/web/metadata/impl/MetadataParameterDefinition;>;")]
		public static global::java.util.Map getAllAsMap()
		{
			return MetadataParameterDefinition.s_allMetadata;
		}
		
		// Never forwarded, so each wrapper reports the existence it was built with.
		public virtual MdParameterExistence getExistence()
		{
			return this.m_existence;
		}
		
		// Accepts only BOOL and HIDDEN. Lowercasing with the English locale makes "X", "x", "TRUE"
		// and "true" all give true. Anything else, "" included, gives false.
		public bool getDefaultBoolean()
		{
			if (this.getType() != MdParameterType.BOOL && this.getType() != MdParameterType.HIDDEN)
			{
				throw new global::java.lang.UnsupportedOperationException(new global::java.lang.StringBuilder("The parameter ").append(this.ToString()).append(" is not a boolean.").ToString());
			}
			string param = global::java.lang.String.instancehelper_toLowerCase(this.getDefaultValue(), global::java.util.Locale.ENGLISH);
			return MetadataParameterDefinition.convertBoolean(param);
		}
		
		// Returns the stored string unchanged for the text-like and hidden types. Other types,
		// MIXED_CASE_TECHNICAL_TEXT among them, throw UnsupportedOperationException.
		public string getDefaultString()
		{
			if (this.getType() != MdParameterType.TEXT && this.getType() != MdParameterType.TECHNICAL_NAME && this.getType() != MdParameterType.TECHNICAL_TEXT && this.getType() != MdParameterType.HIDDEN)
			{
				throw new global::java.lang.UnsupportedOperationException(new global::java.lang.StringBuilder("The parameter ").append(this.ToString()).append(" is not a string.").ToString());
			}
			return this.getDefaultValue();
		}
		
		// An empty default means 0; for example "42" returns 42. Non-numeric text such as the
		// boolean "X" of a hidden parameter makes parseInt throw NumberFormatException.
		public int getDefaultInteger()
		{
			if (this.getType() != MdParameterType.INTEGER && this.getType() != MdParameterType.HIDDEN)
			{
				throw new global::java.lang.UnsupportedOperationException(new global::java.lang.StringBuilder("The parameter ").append(this.ToString()).append(" is not an integer.").ToString());
			}
			if (global::java.lang.String.instancehelper_equals("", (object)this.getDefaultValue()))
			{
				return 0;
			}
			return global::java.lang.Integer.parseInt(this.getDefaultValue());
		}
		
		// Wrappers return their origin's map itself. Later setChildren calls on the origin show
		// through, and a wrapper's own map stays empty.
		[Signature("()Ljava/util/Map<Ljava/lang/Integer;Lcom/sap/ip/bi/web/metadata/IMetadataParameter;>;")]
		public virtual global::java.util.Map getChildren()
		{
			if (this.m_origin != null)
			{
				return this.m_origin.getChildren();
			}
			return this.m_children;
		}
		
		// Only ROOT counts. NESTED and any other node type give false.
		public virtual bool isRoot()
		{
			return this.m_nodeType == MdParameterNodeType.ROOT;
		}
		
		// The origin's help is preferred here, whereas getF4Type prefers the node's own value. A
		// wrapper built with an explicit F4 type therefore still lists the origin's values. The
		// array is returned as a shallow copy, so callers cannot replace the stored entries.
		public virtual IMetadataF4[] getF4Values()
		{
			if (this.m_origin != null)
			{
				return this.m_origin.getF4Values();
			}
			if (this.m_f4ValueHelp == null)
			{
				return null;
			}
			return (IMetadataF4[])global::java.lang.Object.instancehelper_clone((object)this.m_f4ValueHelp);
		}
		
		public virtual MdParameterNodeType getNodeType()
		{
			return this.m_nodeType;
		}
		
		// Root definitions of non-list categories throw RuntimeException. Wrappers forward, so the
		// check is made on the origin.
		public virtual IMetadataParameter getChild()
		{
			if (this.m_origin != null)
			{
				return this.m_origin.getChild();
			}
			if (this.m_type != MdParameterCategory.ORDERED_LIST && this.m_type != MdParameterCategory.UNORDERED_LIST)
			{
				throw new global::java.lang.RuntimeException("Method not supported for non-list types.");
			}
			return this.m_child;
		}
		
		// Wraps this definition as a NESTED node with the given existence and its current default.
		// The result is not registered, and it shares type, children and F4 values with this one.
		public virtual IMetadataParameter createSpecialized(MdParameterExistence existenceFlag)
		{
			return new MetadataParameterDefinition((IMetadataParameter)this, false, existenceFlag, this.getDefaultValue());
		}
		
		// Not forwarded: wrappers start at true whatever their origin says.
		public virtual bool isReusable()
		{
			return this.m_isReuseable;
		}
		
		public virtual void setIsReuseable(bool isReuseable)
		{
			this.m_isReuseable = isReuseable;
		}
		
		// The integer default is stored as decimal text, e.g. 3 becomes "3".
		public virtual IMetadataItemParameter createItemParameter(MdParameterNodeType nodeType, MdParameterExistence existence, int defaultValue)
		{
			MetadataParameterDefinition result = new MetadataParameterDefinition((IMetadataParameter)this, nodeType, existence, global::java.lang.Integer.ToString(defaultValue));
			return result;
		}
		
		public virtual IMetadataItemParameter createItemParameter(MdParameterNodeType nodeType, MdParameterExistence existence, string defaultValue)
		{
			MetadataParameterDefinition result = new MetadataParameterDefinition((IMetadataParameter)this, nodeType, existence, defaultValue);
			return result;
		}
		
		// Passing null for f4type leaves the wrapper inheriting the origin's F4 type.
		public virtual IMetadataItemParameter createItemParameter(MdParameterNodeType nodeType, MdParameterExistence existence, string defaultValue, MdParameterF4Type f4type)
		{
			MetadataParameterDefinition result = new MetadataParameterDefinition((IMetadataParameter)this, nodeType, existence, defaultValue, f4type);
			return result;
		}
		
		// true is stored as "X" and false as "", the same encoding as createBoolean.
		public virtual IMetadataItemParameter createItemParameter(MdParameterNodeType nodeType, MdParameterExistence existence, bool defaultValue)
		{
			MetadataParameterDefinition result = new MetadataParameterDefinition((IMetadataParameter)this, nodeType, existence, MetadataParameterDefinition.convertBoolean(defaultValue));
			return result;
		}
		
		// Root, optional wrapper that takes over the origin's default because null is passed.
		public virtual IMetadataItemParameter createItemParameter()
		{
			MetadataParameterDefinition result = new MetadataParameterDefinition((IMetadataParameter)this, MdParameterNodeType.ROOT, MdParameterExistence.OPTIONAL, (string)null);
			return result;
		}
		
		// A null default here also falls back to the origin's default.
		public virtual IMetadataItemParameter createItemParameter(MdParameterNodeType nodeType, MdParameterExistence existence)
		{
			MetadataParameterDefinition result = new MetadataParameterDefinition((IMetadataParameter)this, nodeType, existence, (string)null);
			return result;
		}
		
		// Definitions are not bound to a model group. This getter and the value and reference
		// lookups below report nothing.
		public virtual IMdGroup getMdGroup()
		{
			return null;
		}
		
		public virtual IMdParameterValue[] getParameterValues()
		{
			return null;
		}
		
		public virtual string[] getParameterValueNames()
		{
			return null;
		}
		
		public virtual IMdParameterValue getParameterValue(string name)
		{
			return null;
		}
		
		public virtual IMdParameterReference[] getParameterReferences()
		{
			return null;
		}
		
		public virtual string[] getParameterReferencesNames()
		{
			return null;
		}
		
		public virtual IMdParameterReference getParameterReference(string name)
		{
			return null;
		}
		
		// Agrees with the value and reference getters above, which return null.
		public virtual bool hasParameters()
		{
			return false;
		}
		
		// Always null, independent of the F4 type that getF4Type reports.
		public virtual MdParameterF4Type getF4Name()
		{
			return null;
		}
		
		// Only MANDATORY counts. Every other existence value gives false.
		public virtual bool isMandatory()
		{
			return this.m_existence == MdParameterExistence.MANDATORY;
		}
		
		// Null for definitions made by the static factories.
		public virtual IMetadataParameter getOrigin()
		{
			return this.m_origin;
		}
		
		// Delivery-version handling and model lookup are not available on definitions. Each of
		// these calls throws BIBaseRuntimeException.
		public virtual void cleanUpVersions(int maxDeliveryVersion)
		{
			throw new BIBaseRuntimeException("Not supported function.");
		}
		
		public virtual void setDeliveryVersion(int version)
		{
			throw new BIBaseRuntimeException("Not supported function.");
		}
		
		public virtual bool isDelivered(int maxVersion)
		{
			throw new BIBaseRuntimeException("Not supported function.");
		}
		
		public virtual IMdParameter getForModel(IMdModel model)
		{
			throw new BIBaseRuntimeException("Not supported function.");
		}
		
		// Every definition and wrapper reports itself as visible.
		public virtual bool isVisible()
		{
			return true;
		}
		
		// Adding references or values throws as well, matching the empty lookups above.
		public virtual void addParameterReference(IMetadataProvider mdProvider, IMdParameterReference parameterReference)
		{
			throw new BIBaseRuntimeException("Not supported function.");
		}
		
		public virtual void addParameterValue(IMetadataProvider mdProvider, IMdParameterValue parameterValue)
		{
			throw new BIBaseRuntimeException("Not supported function.");
		}
	}
}
