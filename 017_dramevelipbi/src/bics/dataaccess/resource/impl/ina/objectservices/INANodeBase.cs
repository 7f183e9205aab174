/*
 * Base for object-services nodes that search a server with object-service requests and turn the
 * tabular answers into info-provider nodes. search checks the leaf type and converts each search
 * expression into a JSON filter through getExpressionFilterJSON, which builds its pieces with
 * getMatchExpression, createSetOperand and createOperator. It then ORs the filters together and
 * sends one request scoped to a folder or to the whole server. createProviderNodes walks the
 * response's row axis and builds one node per tuple; INAGenericFolderNode reuses it for its own
 * requests.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.objectservices.generic;
using dramevel.ip.bi.bics.objectservices.provider;
using dramevel.ip.bi.bics.objectservices.search;
using dramevel.ip.bi.bics.service.connection.ina.impl;
using dramevel.ip.bi.bics.service.generic;
using dramevel.ip.bi.bics.service.model.impl.request;
using dramevel.ip.bi.bics.service.model.impl.response.encoding;
using dramevel.ip.bi.@base.application;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.objectservices
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.objectservices.provider.IOsProviderNode"
	})]
	public abstract class INANodeBase : OsProviderNode, IOsProviderNode, IOsNode, IOsSearch, IOsProviderSearch
	{
		protected internal IApplicationBase application;

		internal OsNodeType nodeTypeValue;

		protected internal IHttpConnection httpConnection;

		private string alternativeName;

		[Signature("Ljava/util/List<[Ljava/lang/String;>;")]
		protected internal List packageNameList;

		protected internal OsNodeType nodeType
		{
			[HideFromJava]
			get { return this.nodeTypeValue; }
			internal set { this.nodeTypeValue = value; }
		}

		[LineNumberTable(212)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool isSimpleSearchSupported(OsNodeTypeLeaf leafType)
		{
			// Only the three HANA view types take part in search. Any other leaf type makes search
			// return an empty result.
			if (leafType != OsNodeTypeLeaf.HANA_ATTRIBUTE_VIEW && leafType != OsNodeTypeLeaf.HANA_CUBE && leafType != OsNodeTypeLeaf.HANA_DIMENSION_VIEW)
			{
				return false;
			}
			return true;
		}

		[LineNumberTable(new byte[]
		{
			79, 103, 107, 191, 1, 135, 102, 135,
			118, 162, 136, 203, 98, 99, 103, 255,
			4, 69, 103, 115, 148, 223, 9, 228,
			70, 197, 103, 100, 164, 103, 191, 0,
			103, 255, 0, 69, 140, 107, 187
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private IJsonObject getExpressionFilterJSON(IOsSearchExpression expression)
		{
			// Builds the filter for one expression. Only EQUAL is accepted, and an absent or empty
			// low value yields null, which search skips.
			global::dramevel.ip.bi.bics.objectservices.search.IOsSearchExpression.Operator @operator = expression.getOperator();
			if (@operator != IOsSearchExpression.Operator.EQUAL)
			{
				throw global::java.lang.Throwable.__unmap(new global::java.lang.IllegalArgumentException(new java.lang.StringBuilder("Illegal search operator ").append(@operator).ToString()));
			}
			global::dramevel.ip.bi.bics.objectservices.generic.OsAttributeType @osAttributeType = expression.getAttribute();
			ArrayList arrayList = new ArrayList();
			object lowValue = expression.getLowValue();
			if (lowValue == null || java.lang.String.instancehelper_isEmpty(((java.lang.Object)lowValue).ToString()))
			{
				return null;
			}
			string value = ((java.lang.Object)lowValue).ToString();
			// For NAME the value is split into package and object parts, and each part is matched
			// with wildcards.
			if ((object)@osAttributeType == OsAttributeType.NAME)
			{
				string objectName = null;
				string operatorCode = "Or";
				string searchValue = value;
				object separator = "/";
				java.lang.CharSequence separatorSequence;
				separatorSequence.__ref = separator;
				string packageName;
				// A slash separates the package from the object, cut at the first slash.
				// "a.b/Cube" gives And(PackageName MATCH *a.b*, ObjectName MATCH *Cube*), and
				// "a/b/c" gives package "a" and object "b/c".
				if (java.lang.String.instancehelper_contains(searchValue, separatorSequence))
				{
					operatorCode = "And";
					packageName = java.lang.String.instancehelper_substring(value, 0, java.lang.String.instancehelper_indexOf(value, 47));
					objectName = java.lang.String.instancehelper_substring(value, java.lang.String.instancehelper_indexOf(value, 47) + 1);
				}
				else
				{
					string dottedValue = value;
					separator = ".";
					separatorSequence.__ref = separator;
					// A dot without a slash is taken as a package path only, so the Or holds just
					// the PackageName operand.
					if (java.lang.String.instancehelper_contains(dottedValue, separatorSequence))
					{
						packageName = value;
					}
					else
					{
						// A plain word may be either a package or an object name, so both fields
						// are matched with it under Or.
						operatorCode = "Or";
						packageName = value;
						objectName = value;
					}
				}
				if (packageName != null)
				{
					arrayList.add(createSetOperand("PackageName", getMatchExpression(packageName), "MATCH"));
				}
				if (objectName != null)
				{
					arrayList.add(createSetOperand("ObjectName", getMatchExpression(objectName), "MATCH"));
				}
				return createOperator(operatorCode, arrayList);
			}
			// TITLE filters on the text field with a bare SetOperand that is not wrapped in an
			// operator. Any other attribute throws.
			if ((object)osAttributeType == OsAttributeType.TITLE)
			{
				return createSetOperand("TextObjectName", getMatchExpression(value), "MATCH");
			}
			throw java.lang.Throwable.__unmap(new java.lang.IllegalArgumentException(new java.lang.StringBuilder("Argument type ").append(osAttributeType.getName()).append(" is not allowed.").ToString()));
		}

		[Signature("(Ljava/lang/String;Ljava/util/ArrayList<Lcom/sap/ip/bi/bics/json/api/IJsonObject;>;)Lcom/sap/ip/bi/bics/json/api/IJsonObject;")]
		[LineNumberTable(new byte[]
		{
			160, 219, 102, 102, 120, 40, 168, 109,
			141, 102, 109
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual IJsonObject createOperator(string operatorCode, ArrayList subSelections)
		{
			// Produces {"Operator":{"Code":code,"SubSelections":[...]}} with the sub-selections in
			// list order; an empty list gives an empty array.
			IJsonObject jsonObject = JsonService.newJsonObject();
			IJsonArray jsonArray = JsonService.newJsonArray();
			global::java.util.Iterator iterator = subSelections.iterator();
			while (iterator.hasNext())
			{
				IJsonObject value = (IJsonObject)iterator.next();
				jsonArray.put(value);
			}
			jsonObject.put("Code", operatorCode);
			jsonObject.put("SubSelections", jsonArray);
			IJsonObject jsonObject2 = JsonService.newJsonObject();
			jsonObject2.put("Operator", jsonObject);
			return jsonObject2;
		}

		[LineNumberTable(86)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string getName()
		{
			// A node's default name is its connection's server. Folders override this with their
			// full name, and search relies on that.
			return this.httpConnection.getServer();
		}

		[Signature("(Lcom/sap/ip/bi/bics/json/api/IJsonObject;Ljava/lang/String;Lcom/sap/ip/bi/bics/objectservices/generic/OsNodeType;)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/objectservices/INAInfoProviderNode;>;")]
		[LineNumberTable(new byte[]
		{
			160, 119, 102, 232, 71, 102, 108, 108,
			159, 5, 104, 137, 125, 158, 105, 105,
			127, 57, 115, 179, 99, 99, 102, 105,
			126, 105, 147, 119, 109, 104, 122, 122,
			99, 110, 218, 110, 104, 108, 173, 122,
			233, 48, 239, 85
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual List createProviderNodes(IJsonObject rowAxis, string packageName, OsNodeType leafType)
		{
			// Reads the row axis of an object-service response. With no row axis the result is an
			// immutable empty list. Otherwise a mutable list is returned, and it stays empty if
			// there are fewer than two dimensions or tuples or the member indexes are missing.
			if (rowAxis == null)
			{
				return global::java.util.Collections.emptyList();
			}
			ArrayList arrayList = new ArrayList();
			IJsonArray jSONArray = rowAxis.getJSONArray("Dimensions");
			IJsonArray jSONArray2 = rowAxis.getJSONArray("Tuples");
			if (jSONArray != null && jSONArray.length() >= 2 && jSONArray2 != null && jSONArray2.length() >= 2)
			{
				// Dimension 0 supplies object names and dimension 1 the second name value; each
				// keeps its distinct values in its first attribute.
				IJsonObject jSONObject = jSONArray.getJSONObject(0);
				IJsonObject jSONObject2 = jSONArray.getJSONObject(1);
				IJsonArray jSONArray3 = jSONObject.getJSONArray("Attributes").getJSONObject(0).getJSONArray("Values");
				IJsonArray jSONArray4 = jSONObject2.getJSONArray("Attributes").getJSONObject(0).getJSONArray("Values");
				IJsonObject jSONObject3 = jSONArray2.getJSONObject(0);
				IJsonObject jSONObject4 = jSONArray2.getJSONObject(1);
				if (jSONObject3.has("MemberIndexes") && jSONObject3.getJSONObject("MemberIndexes").has("Values") && jSONObject4.has("MemberIndexes") && jSONObject4.getJSONObject("MemberIndexes").has("Values"))
				{
					// For each dimension, tuples store encoded indexes into those value arrays.
					// The helper iterators yield them as Integer in row order, and every iterator
					// advances once per row.
					global::java.util.Iterator encodedValuesIterator = INAResultEncodingHelper.getEncodedValuesIterator(jSONObject3.getJSONObject("MemberIndexes"));
					global::java.util.Iterator encodedValuesIterator2 = INAResultEncodingHelper.getEncodedValuesIterator(jSONObject4.getJSONObject("MemberIndexes"));
					global::java.util.Iterator iterator = null;
					IJsonArray array = null;
					// Without a package from the caller, a third dimension and tuple give each row
					// its own package.
					if (packageName == null)
					{
						IJsonObject jSONObject5 = jSONArray.getJSONObject(2);
						array = jSONObject5.getJSONArray("Attributes").getJSONObject(0).getJSONArray("Values");
						IJsonObject jSONObject6 = jSONArray2.getJSONObject(2);
						iterator = INAResultEncodingHelper.getEncodedValuesIterator(jSONObject6.getJSONObject("MemberIndexes"));
					}
					jSONObject4.getJSONObject("MemberIndexes").getJSONArray("Values");
					int @int = rowAxis.getInt("TupleCount");
					// TupleCount sets the number of nodes. Row i takes the i-th index from each
					// iterator, so indexes 3 and 0 select the fourth object name and the first
					// name value.
					for (int i = 0; i < @int; i++)
					{
						string objectName = jSONArray3.getString(((Integer)encodedValuesIterator.next()).intValue());
						string name = jSONArray4.getString(((Integer)encodedValuesIterator2.next()).intValue());
						string package = packageName;
						if (array != null && iterator != null)
						{
							package = array.getString(((Integer)iterator.next()).intValue());
						}
						// An object name containing a slash carries its own package, which
						// overrides both other sources: "fin/Cube1" gives package "fin" and object
						// "Cube1".
						int slashIndex = java.lang.String.instancehelper_indexOf(objectName, "/");
						if (slashIndex >= 0)
						{
							package = java.lang.String.instancehelper_substring(objectName, 0, slashIndex);
							objectName = java.lang.String.instancehelper_substring(objectName, slashIndex + 1);
						}
						INAInfoProviderNode providerNode = new INAInfoProviderNode(this.httpConnection, this.application, package, objectName, name, leafType);
						arrayList.add(providerNode);
					}
				}
			}
			return arrayList;
		}

		[LineNumberTable(new byte[]
		{
			160, 86, 107, 134, 127, 1, 191, 3
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string getMatchExpression(string expression)
		{
			// Empty input becomes "*", which matches anything. Text with no asterisk is wrapped as
			// a contains pattern, so "abc" becomes "*abc*", while text that already holds an
			// asterisk, such as "ab*", is used as given.
			if (java.lang.String.instancehelper_isEmpty(expression))
			{
				return "*";
			}
			string searchValue = expression;
			object wildcard = "*";
			java.lang.CharSequence wildcardSequence;
			wildcardSequence.__ref = wildcard;
			if (!java.lang.String.instancehelper_contains(searchValue, wildcardSequence))
			{
				return new java.lang.StringBuilder("*").append(expression).append("*").ToString();
			}
			return expression;
		}

		[LineNumberTable(new byte[]
		{
			160, 187, 102, 105
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual IJsonObject createSetOperand(string fieldName, string expression, string @operator)
		{
			// A one-entry map, so the result has exactly one element.
			HashMap hashMap = new HashMap();
			hashMap.put(expression, @operator);
			return this.createSetOperand(fieldName, hashMap);
		}

		[Signature("(Ljava/lang/String;Ljava/util/HashMap<Ljava/lang/String;Ljava/lang/String;>;)Lcom/sap/ip/bi/bics/json/api/IJsonObject;")]
		[LineNumberTable(new byte[]
		{
			160, 196, 102, 102, 125, 103, 110, 153,
			233, 59, 232, 71, 109, 109, 103, 110
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual IJsonObject createSetOperand(string fieldName, HashMap lowToComparison)
		{
			// Produces
			// {"SetOperand":{"FieldName":name,"Elements":[{"Low":value,"Comparison":op},...]}}.
			// Elements follow the map's key order, which a HashMap does not define, and each low
			// value appears only once.
			IJsonObject jsonObject = JsonService.newJsonObject();
			IJsonArray jsonArray = JsonService.newJsonArray();
			global::java.util.Iterator iterator = lowToComparison.keySet().iterator();
			while (iterator.hasNext())
			{
				string low = (string)iterator.next();
				IJsonObject jsonObject2 = JsonService.newJsonObject();
				jsonObject2.put("Low", low);
				jsonObject2.put("Comparison", (string)lowToComparison.get(low));
				jsonArray.put(jsonObject2);
			}
			jsonObject.put("Elements", jsonArray);
			jsonObject.put("FieldName", fieldName);
			IJsonObject jsonObject3 = JsonService.newJsonObject();
			jsonObject3.put("SetOperand", jsonObject);
			return jsonObject3;
		}

		[LineNumberTable(new byte[]
		{
			18, 105, 103, 103, 103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public INANodeBase(IHttpConnection httpConnection, IApplicationBase applicationBase, OsNodeType nodeType) : base(applicationBase)
		{
			// The application is kept here as well as passed to the base, because the requests
			// built by this class and its subclasses need it.
			this.application = applicationBase;
			this.nodeType = nodeType;
			this.httpConnection = httpConnection;
		}

		public override OsNodeType getType()
		{
			return this.nodeType;
		}

		public override OsNodeType getIconType()
		{
			// The icon type is the same as the node type.
			return this.nodeType;
		}

		[LineNumberTable(new byte[]
		{
			47, 102, 103, 108, 162, 103, 102, 123,
			106, 103, 233, 61, 233, 71, 99, 108,
			110, 113, 142, 126, 127, 3, 105, 140,
			126
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IOsProviderSearchResult search(IOsSearchCriteria searchCriteria)
		{
			OsProviderSearchResult osProviderSearchResult = new OsProviderSearchResult();
			OsNodeTypeLeaf leafType = searchCriteria.getLeafType();
			// Unsupported leaf types get an empty result and no request is sent.
			if (!this.isSimpleSearchSupported(leafType))
			{
				return osProviderSearchResult;
			}
			List expressionList = searchCriteria.getExpressionList();
			ArrayList arrayList = new ArrayList();
			global::java.util.Iterator iterator = expressionList.iterator();
			while (iterator.hasNext())
			{
				IOsSearchExpression search = (IOsSearchExpression)iterator.next();
				IJsonObject expressionFilterJSON = this.getExpressionFilterJSON(search);
				if (expressionFilterJSON != null)
				{
					arrayList.add(expressionFilterJSON);
				}
			}
			IJsonObject searchFilter = null;
			// Several filters are ORed, so a node matching any expression is returned. A single
			// filter is used as it is, and none leaves the filter null.
			if (arrayList.size() > 1)
			{
				searchFilter = this.createOperator("Or", arrayList);
			}
			else
			{
				if (arrayList.size() == 1)
				{
					searchFilter = (IJsonObject)arrayList.get(0);
				}
			}
			// A folder node limits the search to its own name as package; any other node searches
			// the whole server.
			string searchPackage = (!object.ReferenceEquals(this.nodeType, OsNodeTypeLeaf.FOLDER)) ? null : this.getName();
			ObjectServiceRequest.cvp();
			ObjectServiceRequest objectServiceRequest = new ObjectServiceRequest(this.httpConnection, this.application, ObjectServiceRequest.SEARCH_MODE.ALL, searchFilter, leafType, searchPackage);
			IJsonObject responseJson = objectServiceRequest.getResponseJson();
			// No package is passed, so each node's package comes from the response's third
			// dimension or from a slash in its object name.
			List list = this.createProviderNodes(responseJson, null, leafType);
			osProviderSearchResult.setResult((IOsProviderNode[])list.toArray(new OsProviderNode[list.size()]));
			return osProviderSearchResult;
		}

		[LineNumberTable(217)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string getTechnicalName()
		{
			// Same as getName: the server for a plain node and the full name for a folder.
			return this.getName();
		}

		public override string getAlternativeName()
		{
			return this.alternativeName;
		}
	}
}
