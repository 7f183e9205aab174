/*
 * Builds and posts an analytics request that reads hierarchy-level metadata for a query view,
 * restricted to a given set of hierarchy names. The constructor captures the view, the names, and
 * the package and view names, and adds a capability when the view's catalog type is "INAMODEL".
 * getRequestJson assembles three parts under the request type's key: the view's data source JSON
 * redirected to "$$HierarchyLevels$$", the capabilities, and a definition. The definition holds a
 * read mode, feature flags, an And filter, six row dimensions and any variables. getResponseJson
 * posts this request and reduces the reply to its row axis.
 */
using System;
using System.ComponentModel;
using IKVM.Attributes;
using IKVM.Runtime;

namespace dramevel.ip.bi.bics.service.model.impl.request
{
	#pragma warning disable 1591

	public class HierarchyLevelRequest : INARequest
	{
		// Has no body; calling it runs this class's static initialization first.
		internal static void geh()
		{
		}


	/// <summary>
	/// Supplies the connection and application for the base constructor, the data source JSON, the
	/// catalog type and the variables, and is the single entry in getCancellableInstanceIds.
	/// </summary>
	[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
	private global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQueryView queryView;

	/// <summary>
	/// Iterated anew each time createFilter runs; every name becomes one equality element under
	/// KeyName, and an empty iterable yields an empty Elements array.
	/// </summary>
	[global::IKVM.Attributes.SignatureAttribute("Ljava/lang/Iterable<Ljava/lang/String;>;")]
	[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
	private global::java.lang.Iterable hierarchyNames;

	/// <summary>
	/// Read once in the constructor from the view's info provider, so later changes there are not
	/// reflected; sent as the CatalogName member operand.
	/// </summary>
	[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
	private global::System.String packageName;

	/// <summary>
	/// Captured at construction and sent as the ObjectName member operand, because getDataSource
	/// overwrites the data source's own ObjectName.
	/// </summary>
	[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
	private global::System.String viewName;

	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[global::System.Runtime.CompilerServices.SpecialName]
	public static void initializeClass()
	{
	}

	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {30, 113, 113, 108, 112, 140, 108})]
	private global::dramevel.ip.bi.bics.json.api.IJsonObject getDataSource()
	{
		// The edits below are applied to the object that getJson returns; this method is called
		// three times per request (once in getRequestJson and up to twice in createFilter), and
		// each call repeats the same edits.
		global::dramevel.ip.bi.bics.json.api.IJsonObject dataSource = queryView.getDataSource().getJson();
		// Points the data source at the hierarchy-level object; the view's real object name
		// travels in the filter instead.
		dataSource.put("ObjectName", "$$HierarchyLevels$$");
		dataSource.@remove("InstanceId");
		// PackageName is dropped only when SchemaName is present; without a schema it stays in the
		// data source.
		if (dataSource.has("SchemaName"))
		{
			dataSource.@remove("PackageName");
		}
		dataSource.@remove("Type");
		return dataSource;
	}

	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {12, 102, 113, 103, 109, 109, 114, 146, 112, 108, 178})]
	private global::dramevel.ip.bi.bics.json.api.IJsonObject getDefinition()
	{
		// Keys are added in this order: ReadMode, ResultSetFeatureRequest, DynamicFilter,
		// Dimensions, then Variables only when the view has variables.
		global::dramevel.ip.bi.bics.json.api.IJsonObject definition = global::dramevel.ip.bi.bics.service.connection.ina.impl.JsonService.newJsonObject();
		definition.put("ReadMode", "BookedAndSpaceAndState");
		global::dramevel.ip.bi.bics.json.api.IJsonObject featureRequest = getResultSetFeatureRequestJson();
		// Overrides one flag on the feature request obtained from the base class before attaching
		// it.
		featureRequest.put("UseDefaultAttributeKey", false);
		definition.put("ResultSetFeatureRequest", featureRequest);
		definition.put("DynamicFilter", createFilter());
		definition.put("Dimensions", createDimensions());
		// When the view has no variables, the Variables key is left out rather than sent empty.
		if (queryView.hasVariables())
		{
			global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.variables.INAVariableProcessor variableProcessor = queryView.getVariableProcessorInternal();
			definition.put("Variables", variableProcessor.getJSONObject());
		}
		return definition;
	}

	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[global::IKVM.Attributes.LineNumberTableAttribute((ushort)180)]
	internal override global::dramevel.ip.bi.bics.service.model.impl.request.INARequestType getType()
	{
		// Its getValue() becomes the top-level key of the JSON built in getRequestJson.
		return global::dramevel.ip.bi.bics.service.model.impl.request.INARequestType.ANALYTICS;
	}

	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {41, 134, 134, 134, 113, 102, 135, 114, 103, 127, 1, 48, 169, 143, 122, 135, 114, 103, 115, 143, 184, 120, 117, 159, 3, 120, 152, 109, 141, 173})]
	private global::dramevel.ip.bi.bics.json.api.IJsonObject createFilter()
	{
		// Produces Selection → Operator(Code "And") → SubSelections. Example: names ["H1","H2"], a
		// catalog type other than "INAMODEL" and no SchemaName give three sub-selections: a
		// KeyName SetOperand with two elements, CatalogName and ObjectName. With "INAMODEL" and a
		// SchemaName there are five, with InternalType first.
		global::dramevel.ip.bi.bics.json.api.IJsonObject filter = global::dramevel.ip.bi.bics.service.connection.ina.impl.JsonService.newJsonObject();
		global::dramevel.ip.bi.bics.json.api.IJsonObject selection = global::dramevel.ip.bi.bics.service.connection.ina.impl.JsonService.newJsonObject();
		global::dramevel.ip.bi.bics.json.api.IJsonObject andOperator = global::dramevel.ip.bi.bics.service.connection.ina.impl.JsonService.newJsonObject();
		andOperator.put("Code", "And");
		global::dramevel.ip.bi.bics.json.api.IJsonArray subSelections = global::dramevel.ip.bi.bics.service.connection.ina.impl.JsonService.newJsonArray();
		global::dramevel.ip.bi.bics.json.api.IJsonObject keyNameOperand = global::dramevel.ip.bi.bics.service.connection.ina.impl.JsonService.newJsonObject();
		keyNameOperand.put("FieldName", "KeyName");
		global::dramevel.ip.bi.bics.json.api.IJsonArray keyNameElements = global::dramevel.ip.bi.bics.service.connection.ina.impl.JsonService.newJsonArray();
		global::java.util.Iterator iterator = hierarchyNames.iterator();
		while (iterator.hasNext())
		{
			// Each element is cast to String, so an iterable holding any other type throws
			// InvalidCastException here.
			global::System.String hierarchyName = (global::System.String)iterator.next();
			keyNameElements.put(createOperandElement(hierarchyName));
		}
		keyNameOperand.put("Elements", keyNameElements);
		// The literal is the receiver, so a null catalog type simply compares unequal instead of
		// throwing.
		if (global::java.lang.String.instancehelper_equals("INAMODEL", (object)queryView.getCatalogType()))
		{
			global::dramevel.ip.bi.bics.json.api.IJsonObject internalTypeOperand = global::dramevel.ip.bi.bics.service.connection.ina.impl.JsonService.newJsonObject();
			internalTypeOperand.put("FieldName", "InternalType");
			global::dramevel.ip.bi.bics.json.api.IJsonArray internalTypeElements = global::dramevel.ip.bi.bics.service.connection.ina.impl.JsonService.newJsonArray();
			internalTypeElements.put(createOperandElement("INAMODEL"));
			internalTypeOperand.put("Elements", internalTypeElements);
			subSelections.put(global::dramevel.ip.bi.bics.service.connection.ina.impl.JsonService.newJsonObject().put("SetOperand", internalTypeOperand));
		}
		subSelections.put(global::dramevel.ip.bi.bics.service.connection.ina.impl.JsonService.newJsonObject().put("SetOperand", keyNameOperand));
		// getDataSource() is rebuilt for both the check and the read, and SchemaName comes from
		// the rebuilt data source JSON.
		if (getDataSource().has("SchemaName"))
		{
			subSelections.put(createMemberOperand("SchemaName", getDataSource().getString("SchemaName")));
		}
		subSelections.put(createMemberOperand("CatalogName", packageName));
		subSelections.put(createMemberOperand("ObjectName", viewName));
		andOperator.put("SubSelections", subSelections);
		selection.put("Operator", andOperator);
		filter.put("Selection", selection);
		return filter;
	}

	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {104, 102, 119, 119, 119, 119, 119, 151})]
	private global::dramevel.ip.bi.bics.json.api.IJsonArray createDimensions()
	{
		// Six dimensions in fixed order, each with one attribute; createDimension places all of
		// them on the Rows axis.
		global::dramevel.ip.bi.bics.json.api.IJsonArray dimensions = global::dramevel.ip.bi.bics.service.connection.ina.impl.JsonService.newJsonArray();
		dimensions.put(createDimension("KeyName", "Name"));
		dimensions.put(createDimension("Key$$HierarchyLevel$$", "$$HierarchyLevel$$"));
		dimensions.put(createDimension("Key$$HierarchyLevelName$$", "$$HierarchyLevelName$$"));
		dimensions.put(createDimension("Key$$HierarchyLevelUniqueName$$", "$$HierarchyLevelUniqueName$$"));
		dimensions.put(createDimension("Key$$HierarchyLevelCaption$$", "$$HierarchyLevelCaption$$"));
		dimensions.put(createDimension("Key$$HierarchyLevelType$$", "$$HierarchyLevelType$$"));
		return dimensions;
	}

	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {86, 102, 113, 109, 113})]
	private global::dramevel.ip.bi.bics.json.api.IJsonObject createOperandElement(global::System.String value)
	{
		// Builds one equality element, e.g. for "H1":
		// {"Comparison":"=","Low":"H1","LowIs":"Value"}.
		global::dramevel.ip.bi.bics.json.api.IJsonObject element = global::dramevel.ip.bi.bics.service.connection.ina.impl.JsonService.newJsonObject();
		element.put("Comparison", "=");
		element.put("Low", value);
		element.put("LowIs", "Value");
		return element;
	}

	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {94, 102, 102, 109, 113, 109, 109})]
	private global::dramevel.ip.bi.bics.json.api.IJsonObject createMemberOperand(global::System.String attributeName, global::System.String value)
	{
		// Example: ("CatalogName","pkg") gives
		// {"MemberOperand":{"AttributeName":"CatalogName","Comparison":"=","Value":"pkg"}}, unlike
		// the SetOperand wrappers used for KeyName and InternalType.
		global::dramevel.ip.bi.bics.json.api.IJsonObject operand = global::dramevel.ip.bi.bics.service.connection.ina.impl.JsonService.newJsonObject();
		global::dramevel.ip.bi.bics.json.api.IJsonObject memberOperand = global::dramevel.ip.bi.bics.service.connection.ina.impl.JsonService.newJsonObject();
		memberOperand.put("AttributeName", attributeName);
		memberOperand.put("Comparison", "=");
		memberOperand.put("Value", value);
		operand.put("MemberOperand", memberOperand);
		return operand;
	}

	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {116, 102, 102, 119, 109, 113, 109, 109, 141})]
	private global::dramevel.ip.bi.bics.json.api.IJsonObject createDimension(global::System.String attributeName, global::System.String dimensionName)
	{
		// Example: ("KeyName","Name") gives
		// {"Attributes":[{"Name":"KeyName"}],"Axis":"Rows","Name":"Name","NonEmpty":true,"SortOrder":1}.
		global::dramevel.ip.bi.bics.json.api.IJsonObject dimension = global::dramevel.ip.bi.bics.service.connection.ina.impl.JsonService.newJsonObject();
		global::dramevel.ip.bi.bics.json.api.IJsonArray attributes = global::dramevel.ip.bi.bics.service.connection.ina.impl.JsonService.newJsonArray();
		attributes.put(global::dramevel.ip.bi.bics.service.connection.ina.impl.JsonService.newJsonObject().put("Name", attributeName));
		dimension.put("Attributes", attributes);
		dimension.put("Axis", "Rows");
		dimension.put("Name", dimensionName);
		dimension.put("NonEmpty", true);
		dimension.put("SortOrder", 1);
		return dimension;
	}

	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {159, 173, 116, 103, 103, 113, 113, 122, 145})]
	[global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/INAQueryView;Ljava/lang/Iterable<Ljava/lang/String;>;)V")]
	public HierarchyLevelRequest(global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQueryView selectionObject, global::java.lang.Iterable hierarchyNames) : base(selectionObject.getConnection(), selectionObject.getApplication())
	{
		queryView = selectionObject;
		this.hierarchyNames = hierarchyNames;
		packageName = selectionObject.getInfoProvider().getPackageName();
		viewName = selectionObject.getInfoProvider().getViewName();
		if (global::java.lang.String.instancehelper_equals("INAMODEL", (object)queryView.getCatalogType()))
		{
			// Uses the same "INAMODEL" test as createFilter, so this capability accompanies the
			// InternalType sub-selection.
			capabilities.@add((object)global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.constants.INAServerCapability.CAPABILITY_VIRTUAL_DATA_SOURCE_TYPE_COLUMNS);
		}
	}

	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {159, 185, 102, 134, 114, 114, 146, 115, 119})]
	internal override global::dramevel.ip.bi.bics.json.api.IJsonObject getRequestJson()
	{
		global::dramevel.ip.bi.bics.json.api.IJsonObject request = global::dramevel.ip.bi.bics.service.connection.ina.impl.JsonService.newJsonObject();
		global::dramevel.ip.bi.bics.json.api.IJsonObject body = global::dramevel.ip.bi.bics.service.connection.ina.impl.JsonService.newJsonObject();
		// DataSource, Capabilities and Definition are nested in one body placed under the request
		// type's value.
		body.put("DataSource", getDataSource());
		body.put("Capabilities", getCapabilitiesJson());
		body.put("Definition", getDefinition());
		request.put(getType().getValue(), body);
		// Records the simple name of the runtime class, so a subclass would report its own name
		// here.
		request.put("Description", base.getClass().getSimpleName());
		return request;
	}

	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {7, 103})]
	public override global::dramevel.ip.bi.bics.json.api.IJsonObject getResponseJson()
	{
		// Sends the request through the inherited postRequest and returns only what
		// getRowAxisFromResponseJson extracts from the reply.
		global::dramevel.ip.bi.bics.json.api.IJsonObject response = postRequest();
		return getRowAxisFromResponseJson(response);
	}

	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/INAQueryView;>;")]
	[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {160, 71, 103, 109})]
	internal override global::java.util.List getCancellableInstanceIds()
	{
		// Builds a new single-element list on each call, so changes a caller makes to it do not
		// reach this request.
		global::java.util.ArrayList instances = new global::java.util.ArrayList(1);
		((global::java.util.List)instances).@add((object)queryView);
		return instances;
	}

	[global::IKVM.Attributes.HideFromJavaAttribute]
	static HierarchyLevelRequest() {dramevel.ip.bi.bics.service.model.impl.request.INARequest.pb();}

	#pragma warning restore 1591
} 
}
