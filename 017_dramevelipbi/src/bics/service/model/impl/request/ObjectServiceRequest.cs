/*
 * Builds an analytics catalog request that lists views or packages. The search mode chooses the
 * row dimensions, and the filter is built from the caller's selection, a data category and the
 * package name. The constructor stores the mode, filter, leaf type and package name, adds three
 * server capabilities and fills the dimension list. getRequestJson joins getDataSource,
 * getCapabilitiesJson and getDefinition into the request body. getDefinition adds the dimensions,
 * a Filter built by createWrapperForOSNodeType and its helpers (left out in PACKAGES mode), and
 * the result-set feature request. getResponseJson posts the request and returns the ROWS axis of
 * the first grid.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.constants;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.util;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.objectservices.generic;
using dramevel.ip.bi.bics.service.connection.ina.impl;
using dramevel.ip.bi.bics.service.generic;
using dramevel.ip.bi.@base.application;

namespace dramevel.ip.bi.bics.service.model.impl.request
{
	[SourceFile("ObjectServiceRequest.java")]
	public class ObjectServiceRequest : INARequest
	{
		// Has no body; calling it runs this class's static initialization first.
		internal static void cvp()
		{
		}


        [ModifiersAttribute(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        [ConstantValueAttribute("DataCategory")]
        public const string DATA_CATEGORY = "DataCategory";

        [ModifiersAttribute(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        [ConstantValueAttribute("PackageName")]
        public const string PACKAGE_NAME = "PackageName";

        [ModifiersAttribute(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        [ConstantValueAttribute("ObjectName")]
        public const string OBJECT_NAME = "ObjectName";

        [ModifiersAttribute(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        [ConstantValueAttribute("TextObjectName")]
        public const string TEXT_OBJECT_NAME = "TextObjectName";

        [ModifiersAttribute(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        [ConstantValueAttribute("CUBE")]
        public const string DATA_CATEGORY_CUBE = "CUBE";

        [ModifiersAttribute(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        [ConstantValueAttribute("DIMENSION")]
        public const string DATA_CATEGORY_DIMENSION = "DIMENSION";

        /// <summary>
        /// Holds the literal "KeyPackageName", set in the constructor. KEY_PACKAGE_NAME reads it,
        /// and same-assembly code can replace it.
        /// </summary>
        [ConstantValueAttribute("KeyPackageName")]
        internal string keyPackageName;

        [ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
        [ConstantValueAttribute("$$DataSource$$")]
        private string VIRTUAL_DATA_SOURCE;

        [ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
        [ConstantValueAttribute("CatalogView")]
        private string CATALOG_VIEW;

        /// <summary>
        /// Names of the row dimensions requested, in order. The constructor fills this from the
        /// search mode, and getDimensionsArray turns each name into a Rows-axis entry.
        /// </summary>
        [SignatureAttribute("Ljava/util/ArrayList<Ljava/lang/String;>;")]
        [ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
        private java.util.ArrayList dimensions;

        /// <summary>
        /// Decides which dimensions are requested, whether a Filter is sent, and whether a package
        /// name is matched as a prefix.
        /// </summary>
        [ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
        private SEARCH_MODE searchMode;

        /// <summary>
        /// The caller's own selection. It becomes the first sub-selection of the And operator, or
        /// it is sent alone when the leaf type is none of the three handled types.
        /// </summary>
        [ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
        private IJsonObject filterOperator;

        /// <summary>
        /// May be null. Null means "no package": the package filter then excludes the empty package
        /// name instead of matching a given one.
        /// </summary>
        [ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
        private string packageName;

        /// <summary>
        /// Compared by reference against three leaf-type constants to pick the selection wrapper.
        /// </summary>
        [ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
        private OsNodeType leafType;

        /// <summary>
        /// Three modes with ordinals ALL=0, PACKAGES=1, VIEWS=2, set in its static constructor.
        /// </summary>
        [SourceFile("ObjectServiceRequest.java")]
        [InnerClass((string)null, Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        [SignatureAttribute("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/service/model/impl/request/ObjectServiceRequest$SEARCH_MODE;>;")]
        [ModifiersAttribute(Modifiers.Final | Modifiers.Public | Modifiers.Super | Modifiers.Enum)]
        public sealed class SEARCH_MODE : java.lang.Enum
        {

            [ModifiersAttribute(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
            private static SEARCH_MODE[] enumValues;

            /// <summary>
            /// Returns a new copy of the constant array, so callers that change the result cannot
            /// change the enum's own list.
            /// </summary>
            [LineNumberTable((ushort)1), MethodImpl(MethodImplOptions.NoInlining)]
            public static SEARCH_MODE[] values()
            {
                SEARCH_MODE[] allValues = SEARCH_MODE.enumValues;
                SEARCH_MODE[] array = allValues;
                int srcOffset = 0;
                int length;
                SEARCH_MODE[] array2 = new SEARCH_MODE[length = array.Length];
                SEARCH_MODE[] result = array2;
                java.lang.System2.arraycopy((object)allValues, srcOffset, (object)array2, 0, length);
                return result;
            }

            [LineNumberTable((ushort)1), MethodImpl(MethodImplOptions.NoInlining)]
            public static SEARCH_MODE valueOf(string s)
            {
                // Looks the constant up by its exact name, for example "VIEWS".
                return (SEARCH_MODE)(object)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(SEARCH_MODE).TypeHandle), s);
            }

            public static SEARCH_MODE ALL
            {
                [HideFromJava]
                [ModifiersAttribute(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
                get
                {
                    return SEARCH_MODE.allValue;
                }
            }

            public static SEARCH_MODE VIEWS
            {
                [HideFromJava]
                [ModifiersAttribute(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
                get
                {
                    return SEARCH_MODE.viewsValue;
                }
            }

            public static SEARCH_MODE PACKAGES
            {
                [HideFromJava]
                [ModifiersAttribute(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
                get
                {
                    return SEARCH_MODE.packagesValue;
                }
            }

            internal static SEARCH_MODE allValue;

            internal static SEARCH_MODE viewsValue;

            internal static SEARCH_MODE packagesValue;

            /// <summary>
            /// A plain enum mirror with the same three names, for code that uses a native enum.
            /// </summary>
            [Serializable]
            [HideFromJava]
            public enum __Enum
            {
                                ALL,
                                PACKAGES,
                                VIEWS
            }

            [LineNumberTable(29), MethodImpl(MethodImplOptions.NoInlining)]
            private SEARCH_MODE(string name, int ordinal)
                : base(name, ordinal)
            {

            }

            [LineNumberTable(new byte[]
			{
				159, 172, 112, 112, 
				240, 61
			})]
            static SEARCH_MODE()
            {
                // The ordinals passed here (0, 1, 2) are what ordinal() returns, and they are the
                // indexes getSearchModeSwitchMap uses.
                ObjectServiceRequest.SEARCH_MODE.allValue = new ObjectServiceRequest.SEARCH_MODE("ALL", 0);
                ObjectServiceRequest.SEARCH_MODE.packagesValue = new ObjectServiceRequest.SEARCH_MODE("PACKAGES", 1);
                ObjectServiceRequest.SEARCH_MODE.viewsValue = new ObjectServiceRequest.SEARCH_MODE("VIEWS", 2);
                ObjectServiceRequest.SEARCH_MODE.enumValues = new ObjectServiceRequest.SEARCH_MODE[]
				{
					ObjectServiceRequest.SEARCH_MODE.ALL,
					ObjectServiceRequest.SEARCH_MODE.PACKAGES,
					ObjectServiceRequest.SEARCH_MODE.VIEWS
				};
            }
        }

		/// <summary>
		/// searchMode must not be null, because the switch below calls its ordinal().
		/// filterOperator and packageName may be null.
		/// </summary>
		[IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/service/generic/IHttpConnection;Lcom/sap/ip/bi/base/application/IApplication;Lcom/sap/ip/bi/bics/service/model/impl/request/ObjectServiceRequest$SEARCH_MODE;Lcom/sap/ip/bi/bics/json/api/IJsonObject;Lcom/sap/ip/bi/bics/objectservices/generic/OsNodeType;Ljava/lang/String;)V")]
		[LineNumberTable(new byte[]
		{
			20, 234, 41, 139, 139, 235, 
			84, 107, 103, 104, 113, 113, 
			113, 104, 104, 159, 5, 113, 
			133, 113, 113, 133, 113, 113, 
			145
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public ObjectServiceRequest(IHttpConnection inaConnection, IApplication application, SEARCH_MODE searchMode, IJsonObject filterOperator, OsNodeType leafType, string packageName) : base(inaConnection, application)
		{
			this.keyPackageName = "KeyPackageName";
			this.VIRTUAL_DATA_SOURCE = "$$DataSource$$";
			this.CATALOG_VIEW = "CatalogView";
			this.dimensions = new java.util.ArrayList();
			this.searchMode = searchMode;
			this.filterOperator = filterOperator;
			// These capabilities are added to the inherited list before any request is built. The
			// wrappers and the result-set request later ask whether the connection supports two of
			// them.
			this.capabilities.add((object)INAServerCapability.CAPABILITY_RS_ENCODED_RESULT_SET);
			this.capabilities.add((object)INAServerCapability.CAPABILITY_RS_SET_OPERAND);
			this.capabilities.add((object)INAServerCapability.CAPABILITY_DATA_CATEGORY);
			this.packageName = packageName;
			this.leafType = leafType;
			// The map turns an ordinal into a case number: ALL is 1, PACKAGES is 2, VIEWS is 3. So
			// ALL asks for ObjectName, TextObjectName and PackageName, PACKAGES only PackageName,
			// and VIEWS ObjectName and TextObjectName.
			switch (ObjectServiceRequest.getSearchModeSwitchMap()[searchMode.ordinal()])
			{
			case 2:
				this.dimensions.add((object)"PackageName");
				break;
			case 3:
				this.dimensions.add((object)"ObjectName");
				this.dimensions.add((object)"TextObjectName");
				break;
			case 1:
				this.dimensions.add((object)"ObjectName");
				this.dimensions.add((object)"TextObjectName");
				this.dimensions.add((object)"PackageName");
				break;
			}
		}

		/// <summary>
		/// Exposes the keyPackageName field. Only code in the same assembly can set it.
		/// </summary>
		public string KEY_PACKAGE_NAME
		{
			[IKVM.Attributes.Signature("()Ljava/lang/String;")]
			[HideFromJava]
			get
			{
				return this.keyPackageName;
			}
			[IKVM.Attributes.Signature("(Ljava/lang/String;)V")]
			internal set
			{
				this.keyPackageName = value;
			}
		}

		[LineNumberTable(new byte[]
		{
			51, 103, 102, 130, 108, 114, 
			113
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override IJsonObject getResponseJson()
		{
			// A null reply from postRequest is passed on as null, with no parsing.
			IJsonObject requestJson = this.postRequest();
			if (requestJson == null)
			{
				return null;
			}
			// Reads the first grid's axes and returns the one whose Name is "ROWS". The catalog
			// rows come back on that axis because every dimension was placed on Rows.
			IJsonArray jSONArray = requestJson.getJSONArray("Grids");
			IJsonArray jSONArray2 = jSONArray.getJSONObject(0).getJSONArray("Axes");
			IJsonObject result = JSONUtil.getExistingJSONObjectWithEntry(jSONArray2, "Name", "ROWS");
			return result;
		}

		[LineNumberTable(23), MethodImpl(MethodImplOptions.NoInlining)]
		[ModifiersAttribute(Modifiers.Static | Modifiers.Synthetic)]
		internal static int[] getSearchModeSwitchMap()
		{
			// The map is built on the first call and cached in searchModeSwitchMap. Later calls
			// return the same array.
			int[] array = ObjectServiceRequest.searchModeSwitchMap;
			if (array != null)
			{
				return array;
			}
			// Sized to the number of constants, three. A slot left at 0 matches no case in the
			// constructor's switch, so no dimensions would be added for that mode.
			int[] array2 = new int[ObjectServiceRequest.SEARCH_MODE.values().Length];
			try
			{
				array2[ObjectServiceRequest.SEARCH_MODE.ALL.ordinal()] = 1;
			}
			catch (java.lang.NoSuchFieldError)
			{
			}
			try
			{
				array2[ObjectServiceRequest.SEARCH_MODE.PACKAGES.ordinal()] = 2;
			}
			catch (java.lang.NoSuchFieldError)
			{
			}
			try
			{
				array2[ObjectServiceRequest.SEARCH_MODE.VIEWS.ordinal()] = 3;
			}
			catch (java.lang.NoSuchFieldError)
			{
			}
			// Stores the map and returns it in one step. If two threads both build it, they store
			// equal arrays.
			return ObjectServiceRequest.searchModeSwitchMap = array2;
		}

		[LineNumberTable(new byte[]
		{
			101, 102, 113, 113
		}), MethodImpl(MethodImplOptions.NoInlining)]
		private IJsonObject getDataSource()
		{
			// Uses the literals also held in VIRTUAL_DATA_SOURCE and CATALOG_VIEW, so the request
			// names a catalog view as its data source.
			IJsonObject iJsonObject = JsonService.newJsonObject();
			iJsonObject.put("ObjectName", "$$DataSource$$");
			iJsonObject.put("Type", "CatalogView");
			return iJsonObject;
		}

		[IKVM.Attributes.Signature("()Lcom/sap/ip/bi/bics/json/api/IJsonObject;")]
		[LineNumberTable(new byte[]
		{
			109, 230, 69, 242, 69, 112, 
			242, 69, 146
		}), MethodImpl(MethodImplOptions.NoInlining)]
		private IJsonObject getDefinition()
		{
			IJsonObject iJsonObject = JsonService.newJsonObject();
			iJsonObject.put("Dimensions", this.getDimensionsArray());
			// In PACKAGES mode no Filter is sent, so every package row is returned. ALL and VIEWS
			// always include the selection built from the leaf type.
			if (this.searchMode != ObjectServiceRequest.SEARCH_MODE.PACKAGES)
			{
				iJsonObject.put("Filter", this.getSelectionJSON());
			}
			iJsonObject.put("ResultSetFeatureRequest", this.getResultSetFeatureRequestJson());
			return iJsonObject;
		}

		[LineNumberTable(new byte[]
		{
			160, 67, 102, 125, 102, 109, 
			113, 232, 60, 232, 70
		}), MethodImpl(MethodImplOptions.NoInlining)]
		private IJsonArray getDimensionsArray()
		{
			// Keeps the order of the dimensions list. For ALL this gives three entries, each with
			// Axis "Rows".
			IJsonArray iJsonArray = JsonService.newJsonArray();
			java.util.Iterator iterator = this.dimensions.iterator();
			while (iterator.hasNext())
			{
				string value = (string)iterator.next();
				IJsonObject iJsonObject = JsonService.newJsonObject();
				iJsonObject.put("Name", value);
				iJsonObject.put("Axis", "Rows");
				iJsonArray.put(iJsonObject);
			}
			return iJsonArray;
		}

		[LineNumberTable(new byte[]
		{
			160, 83, 102, 120
		}), MethodImpl(MethodImplOptions.NoInlining)]
		private IJsonObject getSelectionJSON()
		{
			IJsonObject iJsonObject = JsonService.newJsonObject();
			// Wraps the caller's filter in the operator for the leaf type and puts it under
			// "Selection".
			iJsonObject.put("Selection", this.createWrapperForOSNodeType(this.filterOperator));
			return iJsonObject;
		}

		[LineNumberTable(new byte[]
		{
			63, 103, 117, 145
		}), MethodImpl(MethodImplOptions.NoInlining)]
		internal override IJsonObject getResultSetFeatureRequestJson()
		{
			IJsonObject resultSetFeatureRequestJson = base.getResultSetFeatureRequestJson();
			// Asks for automatic result encoding only when the connection reports support for the
			// encoded-result-set capability, even though the constructor always requests that
			// capability.
			if (this.getConnection().supportsServerCapability(INAServerCapability.CAPABILITY_RS_ENCODED_RESULT_SET))
			{
				resultSetFeatureRequestJson.put("ResultEncoding", "Auto");
			}
			return resultSetFeatureRequestJson;
		}

		[LineNumberTable(new byte[]
		{
			160, 143, 112, 138, 112, 138, 
			112, 138
		}), MethodImpl(MethodImplOptions.NoInlining)]
		private IJsonObject createWrapperForOSNodeType(IJsonObject leafSelection)
		{
			// Leaf types are compared by reference. Cubes get the CUBE category, and both kinds of
			// view get DIMENSION.
			if ((object)this.leafType == (object)OsNodeTypeLeaf.HANA_CUBE)
			{
				return this.createCubeSelectionWrapper(leafSelection);
			}
			if ((object)this.leafType == (object)OsNodeTypeLeaf.HANA_DIMENSION_VIEW)
			{
				return this.createDimensionViewsSelectionWrapper(leafSelection);
			}
			if ((object)this.leafType == (object)OsNodeTypeLeaf.HANA_ATTRIBUTE_VIEW)
			{
				return this.createAttributeViewsSelectionWrapper(leafSelection);
			}
			// Any other leaf type, including null, sends the caller's filter unchanged, which may
			// itself be null.
			return leafSelection;
		}

		[LineNumberTable(new byte[]
		{
			159, 90, 131, 102, 102, 102, 
			141, 102, 124, 102, 156, 109, 
			109, 200, 103, 114, 110, 103, 
			143
		}), MethodImpl(MethodImplOptions.NoInlining)]
		private IJsonObject createPackagesSelection(string packageName, bool isExcluding)
		{
			// IsExcluding is written only when true. An including element leaves the key out.
			int excluding = isExcluding ? 1 : 0;
			IJsonArray iJsonArray = JsonService.newJsonArray();
			IJsonObject iJsonObject = JsonService.newJsonObject();
			if (excluding != 0)
			{
				iJsonObject.put("IsExcluding", excluding != 0);
			}
			string comparison = "=";
			// Only in ALL mode with a non-empty name is the name matched as a prefix. For example,
			// "pkg" becomes Comparison "MATCH" with Low "pkg*". In other modes, or with an empty
			// name, Comparison stays "=".
			if (this.searchMode == ObjectServiceRequest.SEARCH_MODE.ALL && java.lang.String.instancehelper_length(packageName) > 0)
			{
				comparison = "MATCH";
				packageName = new java.lang.StringBuilder(java.lang.String.valueOf((object)packageName)).append("*").ToString();
			}
			iJsonObject.put("Comparison", comparison);
			iJsonObject.put("Low", packageName);
			iJsonArray.put(iJsonObject);
			IJsonObject iJsonObject2 = JsonService.newJsonObject();
			// The result has the shape SetOperand { FieldName: PackageName, Elements: [ element ]
			// }, the same shape used for the data category and object-name filters.
			iJsonObject2.put("FieldName", "PackageName");
			iJsonObject2.put("Elements", iJsonArray);
			IJsonObject iJsonObject3 = JsonService.newJsonObject();
			iJsonObject3.put("SetOperand", iJsonObject2);
			return iJsonObject3;
		}

		[LineNumberTable(new byte[]
		{
			160, 166, 102, 102, 102, 102, 
			136, 117, 146, 142, 113, 109, 
			109
		}), MethodImpl(MethodImplOptions.NoInlining)]
		private IJsonObject createCubeSelectionWrapper(IJsonObject leafSelection)
		{
			// Builds an And of the caller's selection (if any), the CUBE data category (if the
			// server supports it) and the package selection.
			IJsonObject iJsonObject = JsonService.newJsonObject();
			IJsonObject iJsonObject2 = JsonService.newJsonObject();
			IJsonArray iJsonArray = JsonService.newJsonArray();
			if (leafSelection != null)
			{
				iJsonArray.put(leafSelection);
			}
			// Servers without the data-category capability get no category filter. The And then
			// has only the selection and the package part.
			if (this.getConnection().supportsServerCapability(INAServerCapability.CAPABILITY_DATA_CATEGORY))
			{
				iJsonArray.put(this.createDataCategorySelection("CUBE"));
			}
			// With no package name this excludes the empty package name. With one, it matches that
			// package.
			iJsonArray.put(this.getPackageSelection(true));
			iJsonObject2.put("Code", "And");
			iJsonObject2.put("SubSelections", iJsonArray);
			iJsonObject.put("Operator", iJsonObject2);
			return iJsonObject;
		}

		[LineNumberTable(new byte[]
		{
			160, 188, 102, 102, 102, 102, 
			136, 117, 146, 142, 113, 109, 
			109
		}), MethodImpl(MethodImplOptions.NoInlining)]
		private IJsonObject createDimensionViewsSelectionWrapper(IJsonObject leafSelection)
		{
			// The same as the cube wrapper, except the data category is DIMENSION.
			IJsonObject iJsonObject = JsonService.newJsonObject();
			IJsonObject iJsonObject2 = JsonService.newJsonObject();
			IJsonArray iJsonArray = JsonService.newJsonArray();
			if (leafSelection != null)
			{
				iJsonArray.put(leafSelection);
			}
			if (this.getConnection().supportsServerCapability(INAServerCapability.CAPABILITY_DATA_CATEGORY))
			{
				iJsonArray.put(this.createDataCategorySelection("DIMENSION"));
			}
			iJsonArray.put(this.getPackageSelection(true));
			iJsonObject2.put("Code", "And");
			iJsonObject2.put("SubSelections", iJsonArray);
			iJsonObject.put("Operator", iJsonObject2);
			return iJsonObject;
		}

		[LineNumberTable(new byte[]
		{
			160, 210, 102, 102, 102, 102, 
			136, 117, 146, 139, 109, 101, 
			179, 113, 109, 109
		}), MethodImpl(MethodImplOptions.NoInlining)]
		private IJsonObject createAttributeViewsSelectionWrapper(IJsonObject leafSelection)
		{
			IJsonObject iJsonObject = JsonService.newJsonObject();
			IJsonObject iJsonObject2 = JsonService.newJsonObject();
			IJsonArray iJsonArray = JsonService.newJsonArray();
			if (leafSelection != null)
			{
				iJsonArray.put(leafSelection);
			}
			if (this.getConnection().supportsServerCapability(INAServerCapability.CAPABILITY_DATA_CATEGORY))
			{
				iJsonArray.put(this.createDataCategorySelection("DIMENSION"));
			}
			// With a package name, attribute views are found by object-name prefix rather than by
			// the PackageName field. Without one, the empty package name is excluded.
			if (this.packageName != null)
			{
				iJsonArray.put(this.getAttributeViewNameFromPackageSelection());
			}
			else
			{
				iJsonArray.put(this.createPackagesSelection("", true));
			}
			iJsonObject2.put("Code", "And");
			iJsonObject2.put("SubSelections", iJsonArray);
			iJsonObject.put("Operator", iJsonObject2);
			return iJsonObject;
		}

		[IKVM.Attributes.Signature("(Ljava/lang/String;)Lcom/sap/ip/bi/bics/json/api/IJsonObject;")]
		[LineNumberTable(new byte[]
		{
			160, 122, 102, 102, 113, 109, 
			200, 102, 113, 109, 102, 141
		}), MethodImpl(MethodImplOptions.NoInlining)]
		private IJsonObject createDataCategorySelection(string dataCategory)
		{
			// Builds a single equality element on the DataCategory field, for example DataCategory
			// = "CUBE".
			IJsonArray iJsonArray = JsonService.newJsonArray();
			IJsonObject iJsonObject = JsonService.newJsonObject();
			iJsonObject.put("Comparison", "=");
			iJsonObject.put("Low", dataCategory);
			iJsonArray.put(iJsonObject);
			IJsonObject iJsonObject2 = JsonService.newJsonObject();
			iJsonObject2.put("FieldName", "DataCategory");
			iJsonObject2.put("Elements", iJsonArray);
			IJsonObject iJsonObject3 = JsonService.newJsonObject();
			iJsonObject3.put("SetOperand", iJsonObject2);
			return iJsonObject3;
		}

		[LineNumberTable(new byte[]
		{
			159, 92, 163, 107, 143
		}), MethodImpl(MethodImplOptions.NoInlining)]
		private IJsonObject getPackageSelection(bool isExcluding)
		{
			int isExcluding2 = isExcluding ? 1 : 0;
			// With no package name, the isExcluding argument is passed on. With a package name,
			// the element is always including, whatever the argument.
			if (this.packageName == null)
			{
				return this.createPackagesSelection("", isExcluding2 != 0);
			}
			return this.createPackagesSelection(this.packageName, false);
		}

		[LineNumberTable(new byte[]
		{
			160, 234, 102, 102, 113, 127, 
			12, 200, 102, 113, 109, 102, 
			141
		}), MethodImpl(MethodImplOptions.NoInlining)]
		private IJsonObject getAttributeViewNameFromPackageSelection()
		{
			IJsonArray iJsonArray = JsonService.newJsonArray();
			IJsonObject iJsonObject = JsonService.newJsonObject();
			iJsonObject.put("Comparison", "MATCH");
			iJsonObject.put("Low", new java.lang.StringBuilder(java.lang.String.valueOf((object)this.packageName)).append("/*").ToString());
			iJsonArray.put(iJsonObject);
			IJsonObject iJsonObject2 = JsonService.newJsonObject();
			iJsonObject2.put("FieldName", "ObjectName");
			iJsonObject2.put("Elements", iJsonArray);
			IJsonObject iJsonObject3 = JsonService.newJsonObject();
			iJsonObject3.put("SetOperand", iJsonObject2);
			return iJsonObject3;
		}

		[LineNumberTable(96), MethodImpl(MethodImplOptions.NoInlining)]
		internal override INARequestType getType()
		{
			// Reports the operation-services analytics type, while getRequestJson places the body
			// under the plain analytics key.
			return INARequestType.OSANALYTICS;
		}

		[LineNumberTable(new byte[]
		{
			72, 102, 230, 69, 242, 69, 242, 
			73, 146, 114, 119
		}), MethodImpl(MethodImplOptions.NoInlining)]
		internal override IJsonObject getRequestJson()
		{
			IJsonObject iJsonObject = JsonService.newJsonObject();
			IJsonObject iJsonObject2 = JsonService.newJsonObject();
			iJsonObject2.put("DataSource", this.getDataSource());
			iJsonObject2.put("Capabilities", this.getCapabilitiesJson());
			iJsonObject2.put("Definition", this.getDefinition());
			// The whole request body sits under the analytics type's key, next to a Description.
			iJsonObject.put(INARequestType.ANALYTICS.getValue(), iJsonObject2);
			// Description holds this object's simple class name, such as "ObjectServiceRequest" or
			// a subclass's name.
			iJsonObject.put("Description", base.getClass().getSimpleName());
			return iJsonObject;
		}

        [HideFromJava]
        static ObjectServiceRequest()
        {
            // Runs the base class's static initialization before this class is used.
            INARequest.pb();
        }

        /// <summary>
        /// Cache for getSearchModeSwitchMap. It stays null until that method first runs.
        /// </summary>
        [ModifiersAttribute(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static int[] searchModeSwitchMap;
    }
}
