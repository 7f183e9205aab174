/*
 * Reads measure members out of an InA cube response for the shared measure-factory logic in its
 * base class. The constructor finds the dimension whose DimensionType maps to MEASURE and keeps
 * that dimension's Members array. Every per-index getter then reads a field from the member at
 * that index. Cube responses carry no hierarchy, so members report no parent indices and a display
 * level of 0.
 */
using System;
using System.Text;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.poly.ina.res.api;

namespace dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.measure
{
public class InaCubeMeasureFactory : AbstractInaMeasureFactory
{
	[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
private IJsonArray members;

[LineNumberTable(new byte[]
	{
		19, 108, 108, 103, 104, 
		122, 226, 61, 237, 70
	})]
[MethodImpl(MethodImplOptions.NoInlining)]
private IJsonObject getMeasureStruct(IJsonObject measureResponse)
{
	// Dimensions are scanned in order and the first measure dimension wins; if there is none, the
	// whole response goes into the IllegalStateException message.
	IJsonObject cube = measureResponse.getJSONObject("Cube");
	IJsonArray dimensions = cube.getJSONArray("Dimensions");
	int i = 0;
	while (i < dimensions.length())
	{
		IJsonObject dim = dimensions.getJSONObject(i);
		if (InaDimensionType.of(dim.getInt("DimensionType")) == InaDimensionType.MEASURE)
		{
			return dim;
		}
		i++;
	}
	throw java.lang.Throwable.__unmap(new java.lang.IllegalStateException(new java.lang.StringBuilder("Could not find the measures structure in the response: ").append(measureResponse).ToString()));
}

[LineNumberTable(new byte[]
	{
		159, 160, 138, 119
	}), MethodImpl(MethodImplOptions.NoInlining)]
public InaCubeMeasureFactory(IInaMeasureStructureProperties measureStructureProperties, IInaMeasurePropertiesCollection measureProperties, IJsonObject measureResponse) : base(measureStructureProperties, measureProperties)
{
	InaCubeMeasureFactory _this = this;
	_this.members = this.getMeasureStruct(measureResponse).getJSONArray("Members");
}

[LineNumberTable(25), MethodImpl(MethodImplOptions.NoInlining)]
internal override string getKey(int idx)
{
	InaCubeMeasureFactory _this = this;
	// Returns null when no key presentation is set; otherwise reads the member field named by that
	// presentation's id. The display key and text getters below follow the same rule with their
	// own presentations.
	return object.Equals(_this.keyPresentation, null) ? null : this.members.getJSONObject(idx).getString(_this.keyPresentation.getId());
}

[LineNumberTable(30), MethodImpl(MethodImplOptions.NoInlining)]
internal override string getDisplayKey(int idx)
{
	InaCubeMeasureFactory _this = this;
	return object.Equals(_this.displayKeyPresentation, null) ? null : this.members.getJSONObject(idx).getString(_this.displayKeyPresentation.getId());
}

[LineNumberTable(35), MethodImpl(MethodImplOptions.NoInlining)]
internal override string getText(int idx)
{
	InaCubeMeasureFactory _this = this;
	return object.Equals(_this.textPresentation, null) ? null : this.members.getJSONObject(idx).getString(_this.textPresentation.getId());
}

[LineNumberTable(40), MethodImpl(MethodImplOptions.NoInlining)]
internal override string getInternalId(IInaMeasureProperties measureProperties, int idx)
{
	// The id comes from the measure properties alone; idx is not used.
	return measureProperties.getInternalId();
}

[LineNumberTable(45), MethodImpl(MethodImplOptions.NoInlining)]
internal override string getMeasurePropertiesKey(string measureId, int idx)
{
	InaCubeMeasureFactory _this = this;
	// Reads an integer field named after the measure structure id: for structure id M it reads
	// M.ID from member idx, so a value of 12 gives the key "12".
	return java.lang.String.valueOf(this.members.getJSONObject(idx).getInt(new java.lang.StringBuilder(java.lang.String.valueOf((object)_this.measureStructureProperties.getId())).append(".ID").ToString()));
}

[LineNumberTable(50), MethodImpl(MethodImplOptions.NoInlining)]
internal override int memberSize()
{
	return this.members.length();
}

internal override bool hasParentIndices()
{
	return false;
}

[LineNumberTable(60), MethodImpl(MethodImplOptions.NoInlining)]
internal override int getParentIndex(int idx)
{
	// Callers must check hasParentIndices, which is false here, before asking for a parent index.
	throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException("Cube response does not contain ParentIndexes values"));
}

internal override int getDisplayLevel(int idx)
{
	return 0;
}
}
}
