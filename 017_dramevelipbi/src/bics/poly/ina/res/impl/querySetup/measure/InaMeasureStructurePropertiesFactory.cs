/*
 * Single-constant enum whose INSTANCE builds measure-structure properties from an INA query-setup
 * JSON response. newMeasureStructureSpecification reads Cube.Dimensions, stops at the first
 * dimension typed ACCOUNT or MEASURE, and builds its attributes and presentations, then its
 * hierarchies from those presentations. It then asks getDefaultAxis for the default axis, which
 * scans the whole dimensions array and looks only at MEASURE dimensions. If no dimension matches,
 * the result is null.
 */
using IKVM.Attributes;
using System;

namespace dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.measure
{
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/ina/res/impl/querySetup/measure/InaMeasureStructurePropertiesFactory;>;")]
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	public sealed class InaMeasureStructurePropertiesFactory : java.lang.Enum
	{
		/// <summary>
		/// The only constant, created in the static initializer and returned by the INSTANCE
		/// property.
		/// </summary>
		internal static InaMeasureStructurePropertiesFactory instance;

		/// <summary>
		/// Backing array for values(); values() hands out a copy, so callers cannot change it.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static InaMeasureStructurePropertiesFactory[] allValues;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void ensureClassInitialized()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(20)]
		private InaMeasureStructurePropertiesFactory(string name, int ordinal)
			: base(name, ordinal)
		{
			System.GC.KeepAlive(this);
		}

		public static InaMeasureStructurePropertiesFactory INSTANCE
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return instance;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 184, 98, 103, 109, 122, 241, 61,
			237, 71
		})]
		public dramevel.ip.bi.bics.poly.api.util.PolyAxis getDefaultAxis(dramevel.ip.bi.bics.json.api.IJsonArray jsonDimensions)
		{
			// Remains null when no dimension is of type MEASURE.
			dramevel.ip.bi.bics.poly.ina.res.impl.type.InaAxisType axisType = null;
			for (int i = 0; i < jsonDimensions.length(); i++)
			{
				dramevel.ip.bi.bics.json.api.IJsonObject dimension = (dramevel.ip.bi.bics.json.api.IJsonObject)jsonDimensions.get(i);
				// Only MEASURE counts here, not ACCOUNT. The loop does not stop, so with two
				// MEASURE dimensions the AxisDefault of the second one wins.
				if (dramevel.ip.bi.bics.poly.ina.res.api.InaDimensionType.of(dimension.getInt("DimensionType")) == dramevel.ip.bi.bics.poly.ina.res.api.InaDimensionType.MEASURE)
				{
					axisType = dramevel.ip.bi.bics.poly.ina.res.impl.type.InaAxisType.of(dimension.getString("AxisDefault"));
				}
			}
			// No MEASURE dimension gives a null axis instead of an exception.
			return (object)axisType == null ? null : axisType.getPolyAxis();
		}

		[LineNumberTable(new byte[]
		{
			159, 163, 48
		})]
		static InaMeasureStructurePropertiesFactory()
		{
			// Ordinal 0, and the only entry in allValues.
			instance = new InaMeasureStructurePropertiesFactory("INSTANCE", 0);
			allValues = new InaMeasureStructurePropertiesFactory[]
			{
				instance
			};
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Signature("<DimensionT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;AttributeT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyAttribute;>(Lcom/sap/ip/bi/bics/json/api/IJsonObject;Lcom/sap/ip/bi/bics/poly/api/factory/IPolyInfoObjectAncillaryFactory;)Lcom/sap/ip/bi/bics/poly/ina/res/impl/querySetup/measure/InaMeasureStructureProperties;")]
		[LineNumberTable(new byte[]
		{
			159, 166, 108, 108, 103, 109, 127, 21,
			110, 125, 254, 59, 240, 76
		})]
		public InaMeasureStructureProperties newMeasureStructureSpecification(dramevel.ip.bi.bics.json.api.IJsonObject querySetupResponse, dramevel.ip.bi.bics.poly.api.factory.IPolyInfoObjectAncillaryFactory ancillaryFactory)
		{
			// Expects a Cube object with a Dimensions array; each dimension supplies an integer
			// DimensionType, a Name and, for measures, an AxisDefault string.
			dramevel.ip.bi.bics.json.api.IJsonObject cube = querySetupResponse.getJSONObject("Cube");
			dramevel.ip.bi.bics.json.api.IJsonArray dimensions = cube.getJSONArray("Dimensions");
			for (int i = 0; i < dimensions.length(); i++)
			{
				dramevel.ip.bi.bics.json.api.IJsonObject dimension = (dramevel.ip.bi.bics.json.api.IJsonObject)dimensions.get(i);
				// The first ACCOUNT or MEASURE dimension ends the scan; any later matching
				// dimension is ignored.
				if (dramevel.ip.bi.bics.poly.ina.res.api.InaDimensionType.of(dimension.getInt("DimensionType")) == dramevel.ip.bi.bics.poly.ina.res.api.InaDimensionType.ACCOUNT || dramevel.ip.bi.bics.poly.ina.res.api.InaDimensionType.of(dimension.getInt("DimensionType")) == dramevel.ip.bi.bics.poly.ina.res.api.InaDimensionType.MEASURE)
				{
					// Built first because the hierarchy factory takes the hierarchy presentations
					// and default hierarchy text presentation from it.
					dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.presentation.InaAttributesAndPresentationsOfDrillable attributesAndPresentations = new dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.presentation.InaAttributesAndPresentationsFactoryForMeasures(dimension, ancillaryFactory).newAttributesAndPresentations();
					dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.hierarchy.InaHierarchiesOfDrillable hierarchies = new dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.hierarchy.InaHierarchyFactory(dimension, true, attributesAndPresentations.getHierarchyPresentations(), attributesAndPresentations.getDefaultHierarchyTextPresentation(), ancillaryFactory).newHierarchies();
					// The axis comes from the whole array, so an ACCOUNT dimension gets the
					// AxisDefault of some MEASURE dimension, or null if there is none.
					return new InaMeasureStructureProperties(dimension.getString("Name"), attributesAndPresentations, hierarchies, getDefaultAxis(dimensions));
				}
			}
			// Also reached for an empty dimensions array.
			return null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		public static InaMeasureStructurePropertiesFactory[] values()
		{
			InaMeasureStructurePropertiesFactory[] source = allValues;
			int length = source.Length;
			InaMeasureStructurePropertiesFactory[] copy = new InaMeasureStructurePropertiesFactory[length];
			java.lang.System2.arraycopy(source, 0, copy, 0, length);
			return copy;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		public static InaMeasureStructurePropertiesFactory valueOf(string s)
		{
			// Only "INSTANCE" resolves; other names make the standard enum lookup throw
			// IllegalArgumentException.
			return (InaMeasureStructurePropertiesFactory)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(InaMeasureStructurePropertiesFactory).TypeHandle), s);
		}

		[Serializable]
		[HideFromJava]
		public enum __Enum
		{
			INSTANCE
		}
	}
}
